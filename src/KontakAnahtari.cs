/*
 * Runs the bus ignition: a click or double tap on the key starts or stops the engine. Each physics
 * step burns fuel, moves the fuel and heat needles, and stops the engine when the tank is empty.
 * The static MotorCalisiyormu flag holds the engine state and is also read by Mikrofon. The start
 * and stop coroutines flip it at once, then apply the sound and dashboard changes after delays.
 * Update also stalls the engine in gear, and fuel and money changes are saved to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KontakAnahtari : MonoBehaviour
{
    public Camera Kamera;
    public Material DereceMateryal;
    public TextMesh DereceYazi;
    public GameObject AnahtarModeli;
    /// <summary>
    /// Filled by Update's raycast whenever the cursor is over any collider; Algilayici reads it, so
    /// Algilayici is only called after a hit.
    /// </summary>
    public RaycastHit hit;
    public bool is3d;

    public AudioClip KontakSesi;
    public AudioClip KontakKapatSesi;
    public AudioClip TisSesi;
    /// <summary>
    /// Static, so every instance shares it and it outlives a scene load; Start resets it to false.
    /// </summary>
    public static bool MotorCalisiyormu;

    public GameObject ElFreniSimgesi;
    public GameObject EmniyetKemeriSimgesi;

    public GameObject BenzinIbresi;
    public GameObject HararetIbresi;
    public GameObject YagIbresi;

    public WheelCollider FrontLeftWheel;

    public GameObject OtobusModel;

    /// <summary>
    /// A press within catchTime seconds of the previous press counts as a double tap; with the
    /// default 0.5, presses at 10.0 s and 10.3 s form one.
    /// </summary>
    private float lastClickTime = 0;
    public float catchTime = 0.5f;

    void Start()
    {
        MotorCalisiyormu = false;
        // The dashboard starts in the engine-off color, the same one KontakKapatBekleme restores.
        DereceMateryal.color = new Color(0.011f, 0.301f, 0);

        // Random.Range with two ints excludes the upper bound, so the oil needle gets a whole
        // angle from 300 to 358; Mathf.Round leaves it unchanged.
        float RastgeleYagIbres = Mathf.Round(Random.Range(300, 359));
        Vector3 YagIcon = YagIbresi.transform.localEulerAngles;
        YagIcon.y = RastgeleYagIbres;
        YagIbresi.transform.localEulerAngles = YagIcon;

        // With 1 L or less on load, the player gets 10 L for 40 money, and both totals are saved
        // at once; e.g. 0.5 L and 100 money become 10.5 L and 60.
        if (AnaMenu.ToplamBenzinMiktari <= 1)
        {
            if (AnaMenu.WLanguage == "English")
            {
                SendMessage("MesajVer", "Information: There was no fuel on your bus, your\ndriver friend gave you 10 liters of gasoline for 40 TL.\nFill the fuel tank by going to the nearest gas station");
                SendMessage("SimgeGoster", "Yakit");
            }
            else
            {
                SendMessage("MesajVer", "Bilgi: Aracinizda hic yakit yoktu, Sofor arkadasiniz\n40 TL karsiliginda size 10 Litre benzin verdi.\nEn yakin benzinciye giderek depoyu doldurun.");
                SendMessage("SimgeGoster", "Yakit");
            }
            AnaMenu.ToplamBenzinMiktari = AnaMenu.ToplamBenzinMiktari + 10;
            AnaMenu.ToplamPara = AnaMenu.ToplamPara - 40;
            PlayerPrefs.SetInt("AnadoluBusSimulatorPara", AnaMenu.ToplamPara);
            PlayerPrefs.SetFloat("AnadoluBusSimulatorBenzin", AnaMenu.ToplamBenzinMiktari);
        }
    }

    void Update()
    {
        if (is3d == true && KameraKontrol.DokunmaKilidi == false)
        {
            Ray ray = Kamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (Input.GetMouseButtonDown(0))
                {
                    // DokunmaTipi picks the gesture: 1 acts only on a second press within
                    // catchTime, and 0 only on a press after a longer gap, so in mode 0 a quick
                    // second press is ignored. lastClickTime is updated on every press that hits a
                    // collider, in either mode.
                    if ((Time.time - lastClickTime) < catchTime)
                    {
                        if (AnaMenu.DokunmaTipi == 1)
                        {
                            Algilayici();
                        }
                    }
                    else
                    {
                        if (AnaMenu.DokunmaTipi == 0)
                        {
                            Algilayici();
                        }
                    }
                    lastClickTime = Time.time;
                }
            }
        }

        // Stall check: engine on, manual gearbox in gear, neither gas nor clutch pressed, and the
        // front left wheel turning between 1 and 4 rpm exclusive. KontakKapatBekleme clears
        // MotorCalisiyormu before its first yield, so this fires once rather than every frame.
        if (MotorCalisiyormu == true && FrontLeftWheel.rpm > 1 && FrontLeftWheel.rpm < 4 && GazPedal.GazBasikmi == false && DebriyajPedal.DebriyajBasikmi == false && VitesGecisi.GecerliVites != "N" && AnaMenu.VitesTipi == "Man")
        {
            if (AnaMenu.WLanguage == "English")
            {
                SendMessage("MesajVer", "Error:\nThe bus stopped because the engine rpm dropped.\nTake the gearbox to 'N' and restart the engine.");
                SendMessage("SimgeGoster", "Motor");
            }
            else
            {
                SendMessage("MesajVer", "Hata: Aracin motor devri dustugunden motor durdu.\nVitesi bosa alip motoru tekrar calistirin.");
                SendMessage("SimgeGoster", "Motor");
            }
            StartCoroutine(KontakKapatBekleme());
        }
    }

    public void Algilayici()
    {
        // Update raycasts against any collider, so only a hit on the object named KontakAnahtari
        // turns the key; any other hit does nothing.
        if (hit.collider.name == "KontakAnahtari")
        {
            if (MotorCalisiyormu == false)
            {
                // The angles are read back after each assignment, so the second write keeps the x
                // set by the first; z = 90 is the on position and z = 0 the off position.
                Vector3 XCon = AnahtarModeli.transform.localEulerAngles;
                XCon.x = 40;
                AnahtarModeli.transform.localEulerAngles = XCon;

                Vector3 ZCon = AnahtarModeli.transform.localEulerAngles;
                ZCon.z = 90;
                AnahtarModeli.transform.localEulerAngles = ZCon;

                AnahtarModeli.audio.volume = 1;
                audio.PlayOneShot(KontakSesi);

                StartCoroutine(KontakAcBekleme());
            }
            else
            {
                Vector3 XCon = AnahtarModeli.transform.localEulerAngles;
                XCon.x = 40;
                AnahtarModeli.transform.localEulerAngles = XCon;

                Vector3 ZCon = AnahtarModeli.transform.localEulerAngles;
                ZCon.z = 0;
                AnahtarModeli.transform.localEulerAngles = ZCon;

                // Raising minDistance to 20 keeps the engine sound at full strength within 20
                // units while KontakKapatBekleme lowers its volume.
                AnahtarModeli.audio.minDistance = 20;
                audio.PlayOneShot(KontakKapatSesi);

                StartCoroutine(KontakKapatBekleme());
            }
        }
    }

    public IEnumerator KontakAcBekleme()
    {
        // The flag is set before the 2 s crank delay, so FixedUpdate burns fuel and the stall and
        // empty-tank checks apply from the moment of the click.
        MotorCalisiyormu = true;
        // Timeline from the click: the engine loop starts at 2 s, its volume steps to 0.5, 0.7 and
        // 1 at 2.2, 2.4 and 2.6 s, and only then does the dashboard light up.
        yield return new WaitForSeconds(2);
        AnahtarModeli.audio.Play();
        AnahtarModeli.audio.minDistance = 0.5f;
        yield return new WaitForSeconds(0.2f);
        AnahtarModeli.audio.volume = 0.5f;
        yield return new WaitForSeconds(0.2f);
        AnahtarModeli.audio.volume = 0.7f;
        yield return new WaitForSeconds(0.2f);
        AnahtarModeli.audio.volume = 1;
        DereceMateryal.color = new Color(0.035f, 1, 0);
        DereceYazi.renderer.enabled = true;
        // The hand brake icon mirrors ElFreni.ElFreniDurumu and the belt icon shows while the belt
        // is off; both are read once, at this moment.
        if (ElFreni.ElFreniDurumu == true)
            ElFreniSimgesi.renderer.enabled = true;
        else
            ElFreniSimgesi.renderer.enabled = false;
        if (EmniyetKemeriFn.EmniyetKemeriTakilimi == false)
            EmniyetKemeriSimgesi.renderer.enabled = true;
        else
            EmniyetKemeriSimgesi.renderer.enabled = false;
        // Starting in gear on a manual gearbox is refused only after the whole start sequence: the
        // key turns back, the stop coroutine runs and an error is shown.
        if (VitesGecisi.GecerliVites != "N" && AnaMenu.VitesTipi == "Man")
        {
            Vector3 XCon = AnahtarModeli.transform.localEulerAngles;
            XCon.x = 40;
            AnahtarModeli.transform.localEulerAngles = XCon;

            Vector3 ZCon = AnahtarModeli.transform.localEulerAngles;
            ZCon.z = 0;
            AnahtarModeli.transform.localEulerAngles = ZCon;

            AnahtarModeli.audio.minDistance = 20;
            audio.PlayOneShot(KontakKapatSesi);

            StartCoroutine(KontakKapatBekleme());
            if (AnaMenu.WLanguage == "English")
            {
                SendMessage("MesajVer", "Error:\nYou can only operate the bus while 'N' is selected.\nTake the gearbox to 'N' and restart the engine.");
                SendMessage("SimgeGoster", "Vites");
            }
            else
            {
                SendMessage("MesajVer", "Hata: Araci vites takili durumda calistiramazsiniz.\nVitesi bosa alip tekrar calistirin.");
                SendMessage("SimgeGoster", "Vites");
            }
        }
    }

    /// <summary>
    /// The engine stops at once, but its sound plays 3 s more and fades to 0.2 before the hiss. An
    /// engine started again meanwhile keeps its sound and display.
    /// </summary>
    public IEnumerator KontakKapatBekleme()
    {
        // Resetting the key here means every stop path, including stalls and an empty tank, leaves
        // the key in the off position.
        Vector3 XCon = AnahtarModeli.transform.localEulerAngles;
        XCon.x = 40;
        AnahtarModeli.transform.localEulerAngles = XCon;

        Vector3 ZCon = AnahtarModeli.transform.localEulerAngles;
        ZCon.z = 0;
        AnahtarModeli.transform.localEulerAngles = ZCon;

        MotorCalisiyormu = false;
        yield return new WaitForSeconds(3);
        AnahtarModeli.audio.volume = 0.5f;
        yield return new WaitForSeconds(0.2f);
        AnahtarModeli.audio.volume = 0.3f;
        yield return new WaitForSeconds(0.2f);
        // Checked only after the waits, so a restart at any point in the first 3.4 s is caught,
        // though the volume has already been lowered to 0.3 by then.
        if (MotorCalisiyormu == true)
            yield break;
        AnahtarModeli.audio.volume = 0.2f;
        AnahtarModeli.audio.Stop();
        AnahtarModeli.audio.minDistance = 20;
        audio.PlayOneShot(TisSesi);
        DereceMateryal.color = new Color(0.011f, 0.301f, 0);
        DereceYazi.renderer.enabled = false;
        // The hand brake icon is hidden only while the brake is on; when the brake is off the icon
        // is left as it is. The belt icon is always hidden.
        if (ElFreni.ElFreniDurumu == true)
            ElFreniSimgesi.renderer.enabled = false;
        EmniyetKemeriSimgesi.renderer.enabled = false;
        // The empty-tank warning follows the fade whatever stopped the engine, as long as fuel is
        // at or below 0.
        if (AnaMenu.ToplamBenzinMiktari <= 0)
            if (AnaMenu.WLanguage == "English")
            {
                SendMessage("MesajVer", "Warning:\nYour bus fuel is completely out. If you want you \ncan call a towing service and leave the task.");
                SendMessage("SimgeGoster", "Yakit");
            }
            else
            {
                SendMessage("MesajVer", "Uyari:\nAracinizin yakiti tamamen bitti, isterseniz bir\nCekici cagirip gorevi birakabilirsiniz.");
                SendMessage("SimgeGoster", "Yakit");
            }
    }

    void FixedUpdate()
    {
        // Fuel falls per physics step, 0.0002 with the gas pressed and 0.0001 otherwise; at 50
        // steps a second that is 0.6 or 0.3 per minute. The >= 0 guard lets one step take the
        // total just below zero.
        if (MotorCalisiyormu == true && AnaMenu.ToplamBenzinMiktari >= 0)
            if (GazPedal.GazBasikmi == true)
            {
                AnaMenu.ToplamBenzinMiktari = AnaMenu.ToplamBenzinMiktari - 0.0002f;
            }
            else
                AnaMenu.ToplamBenzinMiktari = AnaMenu.ToplamBenzinMiktari - 0.0001f;



        // The needle angle is fuel minus 100 degrees, so 100 L sits at 0 and 60 L at -40, which
        // reads back as 320.
        Vector3 BenzinIcon = BenzinIbresi.transform.localEulerAngles;
        BenzinIcon.y = AnaMenu.ToplamBenzinMiktari - 100;
        BenzinIbresi.transform.localEulerAngles = BenzinIcon;

        // An empty tank gets the same key reset and stop sound as a manual stop; the flag is
        // cleared at once, so this does not repeat on the next step.
        if (MotorCalisiyormu == true && AnaMenu.ToplamBenzinMiktari <= 0)
        {
            Vector3 XCon = AnahtarModeli.transform.localEulerAngles;
            XCon.x = 40;
            AnahtarModeli.transform.localEulerAngles = XCon;

            Vector3 ZCon = AnahtarModeli.transform.localEulerAngles;
            ZCon.z = 0;
            AnahtarModeli.transform.localEulerAngles = ZCon;

            AnahtarModeli.audio.minDistance = 20;
            audio.PlayOneShot(KontakKapatSesi);

            StartCoroutine(KontakKapatBekleme());
        }

        // The bus model's sound gets a minDistance of 30 while the engine runs and 0 when it is
        // off.
        if (MotorCalisiyormu == true)
        {
            OtobusModel.audio.minDistance = 30;
            // The heat needle moves 0.0001 degrees per step, up while running and down while off,
            // but only inside the wrapped band above 295 or below 60 degrees; once it crosses
            // either edge it is no longer moved.
            if (HararetIbresi.transform.localEulerAngles.y > 295 || HararetIbresi.transform.localEulerAngles.y < 60)
            {
                Vector3 Hararetler = HararetIbresi.transform.localEulerAngles;
                Hararetler.y += 0.0001f;
                HararetIbresi.transform.localEulerAngles = Hararetler;
            }

        }
        else
        {
            if (HararetIbresi.transform.localEulerAngles.y > 295 || HararetIbresi.transform.localEulerAngles.y < 60)
            {
                Vector3 Hararetler = HararetIbresi.transform.localEulerAngles;
                Hararetler.y -= 0.0001f;
                HararetIbresi.transform.localEulerAngles = Hararetler;
            }
            OtobusModel.audio.minDistance = 0;
        }
    }
}
