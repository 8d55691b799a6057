/*
 * Runs the hazard lights and the left and right turn signals of a vehicle from clicks on 3D
 * buttons. Update records a press, and FixedUpdate raycasts from the camera, applies the same
 * single or double tap rule by touch mode, and calls Algilayici, which toggles the shared static
 * flags. FixedUpdate then blinks the dashboard icons and the four lamps by counting physics steps
 * in the shared Sayac, with hazards taking precedence over the turn signals. Turning any of them
 * off clears every lamp at once.
 */
using System;
using UnityEngine;

[Serializable]
public class Sinyaller : MonoBehaviour
{
    /// <summary>
    /// Algilayici matches this against "Dortluler", "SolaSinyal" or "SagaSinyal", so each instance
    /// serves one button.
    /// </summary>
    public string NesneKimligi;
    public Camera Kamera;
    public GameObject Dugme;
    public RaycastHit hit;
    public bool is3d;
    public GameObject SolSinyalSimgesi;
    public GameObject SagSinyalSimgesi;
    public Light SolOnSinyalLambasi;
    public Light SagOnSinyalLambasi;
    public Light SolArkaSinyalLambasi;
    public Light SagArkaSinyalLambasi;
    public AudioClip SinyalSesi;
    public AudioClip DugmeSesi;
    [NonSerialized]
    public static int Sayac;
    [NonSerialized]
    public static bool DortlulerAcikmi;
    [NonSerialized]
    public static bool SolaSinyal;
    [NonSerialized]
    public static bool SagaSinyal;
    private float lastClickTime;
    /// <summary>
    /// Presses closer together than this many seconds count as a double tap.
    /// </summary>
    public float catchTime;
    /// <summary>
    /// A click seen in Update, used by the next physics step, so that none is missed or seen twice.
    /// </summary>
    private bool Tiklandi;
    public Sinyaller()
    {
        NesneKimligi = "YOK";
        catchTime = 0.5f;
    }


    /// <summary>
    /// The statics are reset here so a new scene starts with all signals off.
    /// </summary>
    public virtual void Start()
    {
        DortlulerAcikmi = false;
        SolaSinyal = false;
        SagaSinyal = false;
        Sayac = 0;
    }


    public virtual void FixedUpdate()
    {
        if (is3d == true && Kamera.enabled == true)
        {
            Ray ray = Kamera.ScreenPointToRay(Input.mousePosition);
            // The click is the one Update kept since the last physics step.
            if (Physics.Raycast(ray, out hit) && Tiklandi)
            {
                // A press 0.5 s or more after the previous one acts in touch mode 0, and a quicker
                // one acts in mode 1.
                if (Time.time - lastClickTime >= catchTime)
                {
                    if (AnaMenu.DokunmaTipi == 0)
                        Algilayici();
                }
                else
                {
                    if (AnaMenu.DokunmaTipi == 1)
                        Algilayici();
                }
                lastClickTime = Time.time;
            }
        }
        // Cleared on every step, whether or not the press was used, so a press is handled at most
        // once.
        Tiklandi = false;
        // One cycle is 81 steps: 80 increments to reach 80, then one step that wraps to 0 and
        // plays the tick. Lights are on for Sayac 41 to 79 and off for 1 to 39, and at 0, 40 and
        // 80 they keep their last state. With Unity's default 0.02 s fixed step, a cycle lasts
        // about 1.6 s.
        if (DortlulerAcikmi == true)
        {
            if (Sayac < 80)
                Sayac++;
            else
            {
                Sayac = 0;
                this.GetComponent<AudioSource>().PlayOneShot(SinyalSesi);
            }
            if (Sayac > 40 && Sayac < 80)
            {
                SolSinyalSimgesi.GetComponent<Renderer>().enabled = true;
                SagSinyalSimgesi.GetComponent<Renderer>().enabled = true;
                SolOnSinyalLambasi.enabled = true;
                SagOnSinyalLambasi.enabled = true;
                SolArkaSinyalLambasi.enabled = true;
                SagArkaSinyalLambasi.enabled = true;
            }
            if (Sayac > 0 && Sayac < 40)
            {
                SolSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SagSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SolOnSinyalLambasi.enabled = false;
                SagOnSinyalLambasi.enabled = false;
                SolArkaSinyalLambasi.enabled = false;
                SagArkaSinyalLambasi.enabled = false;
            }
        }
        // Runs only without hazards, so Sayac advances once per step even if a turn signal was
        // left on; switching hazards off lets that signal resume.
        if (SolaSinyal == true && DortlulerAcikmi == false)
        {
            if (Sayac < 80)
                Sayac++;
            else
            {
                Sayac = 0;
                this.GetComponent<AudioSource>().PlayOneShot(SinyalSesi);
            }
            if (Sayac > 40 && Sayac < 80)
            {
                SolSinyalSimgesi.GetComponent<Renderer>().enabled = true;
                // The other side's icon and lamps are kept off during the on phase.
                SagSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SolOnSinyalLambasi.enabled = true;
                SagOnSinyalLambasi.enabled = false;
                SolArkaSinyalLambasi.enabled = true;
                SagArkaSinyalLambasi.enabled = false;
            }
            if (Sayac > 0 && Sayac < 40)
            {
                SolSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SagSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SolOnSinyalLambasi.enabled = false;
                SagOnSinyalLambasi.enabled = false;
                SolArkaSinyalLambasi.enabled = false;
                SagArkaSinyalLambasi.enabled = false;
            }
        }
        // Same cycle as the left signal, with the sides swapped.
        if (SagaSinyal == true && DortlulerAcikmi == false)
        {
            if (Sayac < 80)
                Sayac++;
            else
            {
                Sayac = 0;
                this.GetComponent<AudioSource>().PlayOneShot(SinyalSesi);
            }
            if (Sayac > 40 && Sayac < 80)
            {
                SolSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SagSinyalSimgesi.GetComponent<Renderer>().enabled = true;
                SolOnSinyalLambasi.enabled = false;
                SagOnSinyalLambasi.enabled = true;
                SolArkaSinyalLambasi.enabled = false;
                SagArkaSinyalLambasi.enabled = true;
            }
            if (Sayac > 0 && Sayac < 40)
            {
                SolSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SagSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SolOnSinyalLambasi.enabled = false;
                SagOnSinyalLambasi.enabled = false;
                SolArkaSinyalLambasi.enabled = false;
                SagArkaSinyalLambasi.enabled = false;
            }
        }
    }


    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
            Tiklandi = true;
    }


    public virtual void Algilayici()
    {
        // The hazard button also requires KameraKontrol's touch lock to be off, which the turn
        // signal buttons do not check.
        if (hit.collider.name == "DortlulerDugmesi" && KontakAnahtari.MotorCalisiyormu == true && KameraKontrol.DokunmaKilidi == false && NesneKimligi == "Dortluler")
        {
            if (DortlulerAcikmi == false)
            {
                DortlulerAcikmi = true;
                // The button is shown pressed by setting its local y to 0, and raised again at
                // 0.004.
                Vector3 DugmeKonumu = Dugme.transform.localPosition;
                DugmeKonumu.y = 0;
                Dugme.transform.localPosition = DugmeKonumu;
                this.GetComponent<AudioSource>().PlayOneShot(DugmeSesi);
                // Restarting from 0 means the lamps first light at step 41.
                Sayac = 0;
            }
            else
            {
                DortlulerAcikmi = false;
                Vector3 DugmeKonumu = Dugme.transform.localPosition;
                DugmeKonumu.y = 0.004f;
                Dugme.transform.localPosition = DugmeKonumu;
                this.GetComponent<AudioSource>().PlayOneShot(DugmeSesi);
                Sayac = 0;
                // Lamps are cleared here because FixedUpdate stops touching them once the flag is
                // off.
                SolSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SagSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SolOnSinyalLambasi.enabled = false;
                SagOnSinyalLambasi.enabled = false;
                SolArkaSinyalLambasi.enabled = false;
                SagArkaSinyalLambasi.enabled = false;
            }
        }
        if (hit.collider.name == "SolSinyalDugmesi" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "SolaSinyal")
        {
            if (SolaSinyal == false)
            {
                // Switching the left signal on switches the right one off.
                SolaSinyal = true;
                SagaSinyal = false;
                this.GetComponent<AudioSource>().PlayOneShot(DugmeSesi);
                Sayac = 0;
            }
            else
            {
                // Turning off also clears all lamps, including any that the hazard cycle had lit;
                // hazards relight them in their next on phase.
                SolaSinyal = false;
                SagaSinyal = false;
                this.GetComponent<AudioSource>().PlayOneShot(DugmeSesi);
                Sayac = 0;
                SolSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SagSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SolOnSinyalLambasi.enabled = false;
                SagOnSinyalLambasi.enabled = false;
                SolArkaSinyalLambasi.enabled = false;
                SagArkaSinyalLambasi.enabled = false;
            }
        }
        // Mirrors the left signal button.
        if (hit.collider.name == "SagSinyalDugmesi" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "SagaSinyal")
        {
            if (SagaSinyal == false)
            {
                SagaSinyal = true;
                SolaSinyal = false;
                this.GetComponent<AudioSource>().PlayOneShot(DugmeSesi);
                Sayac = 0;
            }
            else
            {
                SagaSinyal = false;
                SolaSinyal = false;
                this.GetComponent<AudioSource>().PlayOneShot(DugmeSesi);
                Sayac = 0;
                SolSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SagSinyalSimgesi.GetComponent<Renderer>().enabled = false;
                SolOnSinyalLambasi.enabled = false;
                SagOnSinyalLambasi.enabled = false;
                SolArkaSinyalLambasi.enabled = false;
                SagArkaSinyalLambasi.enabled = false;
            }
        }
    }
}
