/*
 * Runs an in-game camera picker built from one script placed on several GUITexture buttons, where
 * each instance's Kimlik string picks the role it plays every frame. The instance with Kimlik
 * "KameraSimgesi" shows the palette background and its eight selector buttons when a touch is
 * released over it. A selector instance acts only while its KameraPaleti is enabled. On release it
 * turns all eight cameras off, hides the palette, enables its own camera, and writes a fixed local
 * rotation and a 60 degree field of view. State shared between instances is the enabled flags of
 * the palette textures and cameras, plus the static KameraKontrol.DokunmaKilidi, which every
 * selection sets true.
 */
using UnityEngine;

[System.Serializable]
public class KameraGecisKontrolleri : MonoBehaviour
{
  /// <summary>
  /// Role selector compared against fixed strings in Update. The comparison is exact and
  /// case-sensitive, and the default "YOK" matches no branch, so an instance left at the default
  /// does nothing per frame. The values that act are "KameraSimgesi", "PaletKokpit",
  /// "PaletPerspektif", "PaletLRear", "PaletRRear", "PaletFollow", "PaletRPassenger",
  /// "PaletLPassenger" and "PaletTopView".
  /// </summary>
  public string Kimlik = "YOK";
  public GUITexture KameraSimgesi;
  /// <summary>
  /// Palette background whose enabled flag is the gate every selector branch checks, so enabling
  /// and disabling it opens and closes the picker.
  /// </summary>
  public GUITexture KameraPaleti;
  /// <summary>
  /// Swapped onto KameraPaleti by the icon instance: KameraPalet while Otobus's world z position is
  /// above zero, and KameraPaletKilit otherwise, the same case in which the PaletRRear selection is
  /// refused.
  /// </summary>
  public Texture2D KameraPalet;
  public Texture2D KameraPaletKilit;
  /// <summary>
  /// Eight selector buttons, shown together by the icon branch and hidden together by
  /// KameraPaletiniGizle; the follow button field is spelled PalaetFolow, while the Kimlik string
  /// its branch tests is "PaletFollow".
  /// </summary>
  public GUITexture PaletKokpit;
  public GUITexture PaletPerspektif;
  public GUITexture PaletLRear;
  public GUITexture PaletRRear;
  public GUITexture PalaetFolow;
  public GUITexture PaletRPassenger;
  public GUITexture PaletLPassenger;
  public GUITexture PaletTopView;
  /// <summary>
  /// One camera per selector. TumKameralariKapat disables all eight, so enabling one right after
  /// leaves it the only one of these eight enabled.
  /// </summary>
  public Camera KameraKokpit;
  public Camera KameraPerspektif;
  public Camera KameraLRear;
  public Camera KameraRRear;
  public Camera KameraFollow;
  public Camera KameraRPassenger;
  public Camera KameraLPassenger;
  public Camera KameraTopView;
  /// <summary>
  /// Its local rotation is reset to (0, 0, 0) by the PaletPerspektif, PaletFollow and PaletTopView
  /// selections and left alone by the others.
  /// </summary>
  public GameObject RotasyonKubu;
  /// <summary>
  /// Only its world z position is read, to choose the palette texture and to allow or refuse the
  /// PaletRRear selection.
  /// </summary>
  public GameObject Otobus;
  /// <summary>
  /// Receives MesajVer and SimgeGoster through SendMessage when the PaletRRear selection is
  /// refused; with default options each name needs a receiver on this object or Unity logs an
  /// error.
  /// </summary>
  public GameObject KontakAnahtari;

  /// <summary>
  /// Each branch walks all current touches and fires for a touch that has ended or been canceled
  /// over this object's own guiTexture, so actions happen on release, not on press. Only one branch
  /// can match since Kimlik holds one value, but a branch can run more than once in a frame if
  /// several touches end over the button together.
  /// </summary>
  public virtual void Update()
  {
    if (this.Kimlik == "KameraSimgesi")
    {
      int index = 0;
      while (index < Input.touchCount)
      {
        Touch touch = Input.GetTouch(index);
        // Sits inside the touch loop, so the palette texture is refreshed only on frames with at
        // least one touch, whether or not that touch is over the icon.
        if (this.Otobus.transform.position.z > 0)
          this.KameraPaleti.texture = this.KameraPalet;
        else
          this.KameraPaleti.texture = this.KameraPaletKilit;
        // && binds tighter than ||, so this reads (Ended and hit) or (Canceled and hit).
        if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position) || touch.phase == TouchPhase.Canceled && this.guiTexture.HitTest(touch.position))
        {
          // Enabling KameraPaleti also opens the gate all selector branches test, so selections
          // only work after the icon has been tapped.
          this.KameraPaleti.enabled = true;
          this.PaletKokpit.enabled = true;
          this.PaletPerspektif.enabled = true;
          this.PaletLRear.enabled = true;
          this.PaletRRear.enabled = true;
          this.PalaetFolow.enabled = true;
          this.PaletRPassenger.enabled = true;
          this.PaletLPassenger.enabled = true;
          this.PaletTopView.enabled = true;
        }
        ++index;
      }
    }
    // The gate is read once before the loop; hiding the palette inside the loop does not stop a
    // later touch in the same loop from running the branch again.
    if (this.Kimlik == "PaletKokpit" && this.KameraPaleti.enabled)
    {
      int index = 0;
      while (index < Input.touchCount)
      {
        Touch touch = Input.GetTouch(index);
        if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position) || touch.phase == TouchPhase.Canceled && this.guiTexture.HitTest(touch.position))
        {
          // Order matters: switching every camera off and then enabling one leaves exactly this
          // camera on. Hiding the palette closes the gate, so selector instances that reference
          // the same palette skip their branches for the rest of the frame.
          this.TumKameralariKapat();
          this.KameraPaletiniGizle();
          this.KameraKokpit.enabled = true;
          // Every successful selection sets this static flag to true, and nothing in this class
          // sets it back.
          KameraKontrol.DokunmaKilidi = true;
          // Three read-modify-write steps, one per axis, each writing the whole vector back;
          // together they leave the local rotation at (16.00002, 0, 0), whatever it was before.
          Vector3 aciX = this.KameraKokpit.transform.localEulerAngles;
          aciX.x = 16.00002f;
          this.KameraKokpit.transform.localEulerAngles = aciX;
          Vector3 aciY = this.KameraKokpit.transform.localEulerAngles;
          aciY.y = 0.0f;
          this.KameraKokpit.transform.localEulerAngles = aciY;
          Vector3 aciZ = this.KameraKokpit.transform.localEulerAngles;
          aciZ.z = 0.0f;
          this.KameraKokpit.transform.localEulerAngles = aciZ;
          // Unity's fieldOfView is the vertical angle in degrees; every selection writes 60 to its
          // camera.
          this.KameraKokpit.fieldOfView = 60f;
        }
        ++index;
      }
    }
    if (this.Kimlik == "PaletPerspektif" && this.KameraPaleti.enabled)
    {
      int index = 0;
      while (index < Input.touchCount)
      {
        Touch touch = Input.GetTouch(index);
        if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position) || touch.phase == TouchPhase.Canceled && this.guiTexture.HitTest(touch.position))
        {
          this.TumKameralariKapat();
          this.KameraPaletiniGizle();
          this.KameraPerspektif.enabled = true;
          KameraKontrol.DokunmaKilidi = true;
          Vector3 aciX = this.KameraPerspektif.transform.localEulerAngles;
          aciX.x = 0.0f;
          this.KameraPerspektif.transform.localEulerAngles = aciX;
          Vector3 aciY = this.KameraPerspektif.transform.localEulerAngles;
          aciY.y = 0.0f;
          this.KameraPerspektif.transform.localEulerAngles = aciY;
          Vector3 aciZ = this.KameraPerspektif.transform.localEulerAngles;
          aciZ.z = 0.0f;
          this.KameraPerspektif.transform.localEulerAngles = aciZ;
          this.KameraPerspektif.fieldOfView = 60f;
          // The rotation cube's local rotation is reset axis by axis in the same way, ending at
          // (0, 0, 0).
          Vector3 kupAciX = this.RotasyonKubu.transform.localEulerAngles;
          kupAciX.x = 0.0f;
          this.RotasyonKubu.transform.localEulerAngles = kupAciX;
          Vector3 kupAciY = this.RotasyonKubu.transform.localEulerAngles;
          kupAciY.y = 0.0f;
          this.RotasyonKubu.transform.localEulerAngles = kupAciY;
          Vector3 kupAciZ = this.RotasyonKubu.transform.localEulerAngles;
          kupAciZ.z = 0.0f;
          this.RotasyonKubu.transform.localEulerAngles = kupAciZ;
          this.KameraKokpit.fieldOfView = 60f;
        }
        ++index;
      }
    }
    if (this.Kimlik == "PaletLRear" && this.KameraPaleti.enabled)
    {
      int index = 0;
      while (index < Input.touchCount)
      {
        Touch touch = Input.GetTouch(index);
        if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position) || touch.phase == TouchPhase.Canceled && this.guiTexture.HitTest(touch.position))
        {
          this.TumKameralariKapat();
          this.KameraPaletiniGizle();
          this.KameraLRear.enabled = true;
          KameraKontrol.DokunmaKilidi = true;
          // Local rotation ends at (11.21539, 168.8271, 357.8); the PaletRRear branch uses y
          // 191.1729, and 168.8271 + 191.1729 = 360, with z 2.200012 against 357.8 = 360 - 2.2.
          Vector3 aciX = this.KameraLRear.transform.localEulerAngles;
          aciX.x = 11.21539f;
          this.KameraLRear.transform.localEulerAngles = aciX;
          Vector3 aciY = this.KameraLRear.transform.localEulerAngles;
          aciY.y = 168.8271f;
          this.KameraLRear.transform.localEulerAngles = aciY;
          Vector3 aciZ = this.KameraLRear.transform.localEulerAngles;
          aciZ.z = 357.8f;
          this.KameraLRear.transform.localEulerAngles = aciZ;
          this.KameraLRear.fieldOfView = 60f;
          this.KameraKokpit.fieldOfView = 60f;
        }
        ++index;
      }
    }
    if (this.Kimlik == "PaletRRear" && this.KameraPaleti.enabled)
    {
      int index = 0;
      while (index < Input.touchCount)
      {
        Touch touch = Input.GetTouch(index);
        if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position) || touch.phase == TouchPhase.Canceled && this.guiTexture.HitTest(touch.position))
        {
          // Otobus's world z decides the outcome: above zero the rear-right camera is selected
          // like the others; at zero or below only the palette is hidden and a message is sent,
          // and the current camera stays on.
          if (this.Otobus.transform.position.z > 0)
          {
            this.TumKameralariKapat();
            this.KameraPaletiniGizle();
            this.KameraRRear.enabled = true;
            KameraKontrol.DokunmaKilidi = true;
            Vector3 aciX = this.KameraRRear.transform.localEulerAngles;
            aciX.x = 11.21539f;
            this.KameraRRear.transform.localEulerAngles = aciX;
            Vector3 aciY = this.KameraRRear.transform.localEulerAngles;
            aciY.y = 191.1729f;
            this.KameraRRear.transform.localEulerAngles = aciY;
            Vector3 aciZ = this.KameraRRear.transform.localEulerAngles;
            aciZ.z = 2.200012f;
            this.KameraRRear.transform.localEulerAngles = aciZ;
            this.KameraRRear.fieldOfView = 60f;
            this.KameraKokpit.fieldOfView = 60f;
          }
          else
          {
            this.KameraPaletiniGizle();
            // Only an exact "English" picks the English text; any other value falls back to the
            // Turkish one. Both paths send the same SimgeGoster argument.
            if (AnaMenu.WLanguage == "English")
            {
              this.KontakAnahtari.SendMessage("MesajVer", "Information:\nFollow-up camera only works on highway");
              this.KontakAnahtari.SendMessage("SimgeGoster", "Bilgi");
            }
            else
            {
              this.KontakAnahtari.SendMessage("MesajVer", "Bilgi:\nTakip kamerasi sadece otoyolda calisir");
              this.KontakAnahtari.SendMessage("SimgeGoster", "Bilgi");
            }
          }
        }
        ++index;
      }
    }
    if (this.Kimlik == "PaletFollow" && this.KameraPaleti.enabled)
    {
      int index = 0;
      while (index < Input.touchCount)
      {
        Touch touch = Input.GetTouch(index);
        if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position) || touch.phase == TouchPhase.Canceled && this.guiTexture.HitTest(touch.position))
        {
          this.TumKameralariKapat();
          this.KameraPaletiniGizle();
          this.KameraFollow.enabled = true;
          KameraKontrol.DokunmaKilidi = true;
          // Follows the same steps as the perspective branch, with x set to 25 degrees instead of
          // 0, and also resets the rotation cube.
          Vector3 aciX = this.KameraFollow.transform.localEulerAngles;
          aciX.x = 25f;
          this.KameraFollow.transform.localEulerAngles = aciX;
          Vector3 aciY = this.KameraFollow.transform.localEulerAngles;
          aciY.y = 0.0f;
          this.KameraFollow.transform.localEulerAngles = aciY;
          Vector3 aciZ = this.KameraFollow.transform.localEulerAngles;
          aciZ.z = 0.0f;
          this.KameraFollow.transform.localEulerAngles = aciZ;
          this.KameraFollow.fieldOfView = 60f;
          Vector3 kupAciX = this.RotasyonKubu.transform.localEulerAngles;
          kupAciX.x = 0.0f;
          this.RotasyonKubu.transform.localEulerAngles = kupAciX;
          Vector3 kupAciY = this.RotasyonKubu.transform.localEulerAngles;
          kupAciY.y = 0.0f;
          this.RotasyonKubu.transform.localEulerAngles = kupAciY;
          Vector3 kupAciZ = this.RotasyonKubu.transform.localEulerAngles;
          kupAciZ.z = 0.0f;
          this.RotasyonKubu.transform.localEulerAngles = kupAciZ;
          this.KameraKokpit.fieldOfView = 60f;
        }
        ++index;
      }
    }
    if (this.Kimlik == "PaletRPassenger" && this.KameraPaleti.enabled)
    {
      int index = 0;
      while (index < Input.touchCount)
      {
        Touch touch = Input.GetTouch(index);
        if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position) || touch.phase == TouchPhase.Canceled && this.guiTexture.HitTest(touch.position))
        {
          this.TumKameralariKapat();
          this.KameraPaletiniGizle();
          this.KameraRPassenger.enabled = true;
          KameraKontrol.DokunmaKilidi = true;
          // An all-zero local rotation makes this camera face the same way as its parent
          // transform; the left passenger branch below does the same.
          Vector3 aciX = this.KameraRPassenger.transform.localEulerAngles;
          aciX.x = 0.0f;
          this.KameraRPassenger.transform.localEulerAngles = aciX;
          Vector3 aciY = this.KameraRPassenger.transform.localEulerAngles;
          aciY.y = 0.0f;
          this.KameraRPassenger.transform.localEulerAngles = aciY;
          Vector3 aciZ = this.KameraRPassenger.transform.localEulerAngles;
          aciZ.z = 0.0f;
          this.KameraRPassenger.transform.localEulerAngles = aciZ;
          this.KameraRPassenger.fieldOfView = 60f;
          this.KameraKokpit.fieldOfView = 60f;
        }
        ++index;
      }
    }
    if (this.Kimlik == "PaletLPassenger" && this.KameraPaleti.enabled)
    {
      int index = 0;
      while (index < Input.touchCount)
      {
        Touch touch = Input.GetTouch(index);
        if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position) || touch.phase == TouchPhase.Canceled && this.guiTexture.HitTest(touch.position))
        {
          this.TumKameralariKapat();
          this.KameraPaletiniGizle();
          this.KameraLPassenger.enabled = true;
          KameraKontrol.DokunmaKilidi = true;
          Vector3 aciX = this.KameraLPassenger.transform.localEulerAngles;
          aciX.x = 0.0f;
          this.KameraLPassenger.transform.localEulerAngles = aciX;
          Vector3 aciY = this.KameraLPassenger.transform.localEulerAngles;
          aciY.y = 0.0f;
          this.KameraLPassenger.transform.localEulerAngles = aciY;
          Vector3 aciZ = this.KameraLPassenger.transform.localEulerAngles;
          aciZ.z = 0.0f;
          this.KameraLPassenger.transform.localEulerAngles = aciZ;
          this.KameraLPassenger.fieldOfView = 60f;
          this.KameraKokpit.fieldOfView = 60f;
        }
        ++index;
      }
    }
    if (this.Kimlik == "PaletTopView" && this.KameraPaleti.enabled)
    {
      int index = 0;
      while (index < Input.touchCount)
      {
        Touch touch = Input.GetTouch(index);
        if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position) || touch.phase == TouchPhase.Canceled && this.guiTexture.HitTest(touch.position))
        {
          this.TumKameralariKapat();
          this.KameraPaletiniGizle();
          this.KameraTopView.enabled = true;
          KameraKontrol.DokunmaKilidi = true;
          Vector3 aciX = this.KameraTopView.transform.localEulerAngles;
          // An x angle of 90 degrees turns the camera's forward axis straight down relative to its
          // parent.
          aciX.x = 90f;
          this.KameraTopView.transform.localEulerAngles = aciX;
          Vector3 aciY = this.KameraTopView.transform.localEulerAngles;
          aciY.y = 0.0f;
          this.KameraTopView.transform.localEulerAngles = aciY;
          Vector3 aciZ = this.KameraTopView.transform.localEulerAngles;
          aciZ.z = 0.0f;
          this.KameraTopView.transform.localEulerAngles = aciZ;
          this.KameraTopView.fieldOfView = 60f;
          Vector3 kupAciX = this.RotasyonKubu.transform.localEulerAngles;
          kupAciX.x = 0.0f;
          this.RotasyonKubu.transform.localEulerAngles = kupAciX;
          Vector3 kupAciY = this.RotasyonKubu.transform.localEulerAngles;
          kupAciY.y = 0.0f;
          this.RotasyonKubu.transform.localEulerAngles = kupAciY;
          Vector3 kupAciZ = this.RotasyonKubu.transform.localEulerAngles;
          kupAciZ.z = 0.0f;
          this.RotasyonKubu.transform.localEulerAngles = kupAciZ;
          this.KameraKokpit.fieldOfView = 60f;
        }
        ++index;
      }
    }
  }

  /// <summary>
  /// Only the Camera components' enabled flags change; the GameObjects stay active. Every selection
  /// calls this before enabling its own camera, since on its own it leaves none of the eight
  /// enabled.
  /// </summary>
  public virtual void TumKameralariKapat()
  {
    this.KameraKokpit.enabled = false;
    this.KameraPerspektif.enabled = false;
    this.KameraLRear.enabled = false;
    this.KameraRRear.enabled = false;
    this.KameraFollow.enabled = false;
    this.KameraRPassenger.enabled = false;
    this.KameraLPassenger.enabled = false;
    this.KameraTopView.enabled = false;
  }

  /// <summary>
  /// Disables the palette background and all eight selector buttons, which closes the gate for
  /// every selector branch. Called after every selection and on the refused PaletRRear path.
  /// </summary>
  public virtual void KameraPaletiniGizle()
  {
    this.KameraPaleti.enabled = false;
    this.PaletKokpit.enabled = false;
    this.PaletPerspektif.enabled = false;
    this.PaletLRear.enabled = false;
    this.PaletRRear.enabled = false;
    this.PalaetFolow.enabled = false;
    this.PaletRPassenger.enabled = false;
    this.PaletLPassenger.enabled = false;
    this.PaletTopView.enabled = false;
  }
}
