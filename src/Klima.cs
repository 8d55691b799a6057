/*
 * Runs the bus climate control: clicks on two in-scene buttons turn the unit on and off and switch
 * it between cooling and heating. Update uses the same single or double click filter as the door
 * buttons, then Algilayici toggles the shared static on and mode state and rotates the button.
 * While the unit is on and the engine runs, FixedUpdate moves the shared air temperature in small
 * steps and shows the rounded value.
 */
using UnityEngine;

public class Klima : MonoBehaviour
{
    /// <summary>
    /// Set to "KlimaAcKapat" for the on/off button or "KlimaSogukSicak" for the mode button. Only
    /// the "KlimaAcKapat" instance changes the temperature.
    /// </summary>
    public string NesneKimligi = "YOK";
    public Camera Kamera;
    public GameObject Dugme;
    public RaycastHit hit;
    public bool is3d = false;
    public static bool KlimaAcikmi;
    public static string KlimaModu;
    public AudioClip DugmeSesi;
    public TextMesh KlimaDerece;
    /// <summary>
    /// Start never resets this static flag, so the comfort message appears only on the first
    /// switch-on while it stays set.
    /// </summary>
    public static bool HicUyariVerdimi;
    private float lastClickTime;
    public float catchTime = 0.5f;

    
    void Start()
    {
        KlimaAcikmi = false;
        // Every instance's Start resets the shared state to off and cooling.
        KlimaModu = "Soguk";
    }

    void Update()
    {
        if (is3d == true && KameraKontrol.DokunmaKilidi != true && Kamera.enabled ==true )
        {
            Ray ray = Kamera.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit) && Input.GetMouseButtonDown(0))
            {
                   // Same timing as the door buttons: a click at least 0.5 s after the previous
                   // one acts when the touch type is 0, and a faster click acts when it is 1.
                   if ((Time.time - lastClickTime) >= catchTime)
                   {
                       if (AnaMenu.DokunmaTipi == 0)
                       {
                           Algilayici();
                       }
                   }
                   else if (AnaMenu.DokunmaTipi == 1)
                   {
                       Algilayici();
                   }
                   lastClickTime = Time.time;
                    
          }

        }
    }

    /// <summary>
    /// Runs once per physics step, so the rate of change depends on the fixed timestep, not on the
    /// frame rate.
    /// </summary>
    void FixedUpdate()
    {
        if (NesneKimligi == "KlimaAcKapat")
        {
            if (KontakAnahtari.MotorCalisiyormu == true && KlimaAcikmi == true)
            {
                if (KlimaModu == "Sicak")
                {
                    // Each step adds 0.001 degrees while the temperature is below 50. At Unity's
                    // default 0.02 s step that is 0.05 degrees per second, so one degree takes 20
                    // s.
                    if (IklimVeKonumlandirma.HavaSicakligi < 50) { IklimVeKonumlandirma.HavaSicakligi = IklimVeKonumlandirma.HavaSicakligi + 0.001f; }
                }
                else
                {
                    // Any mode other than "Sicak" cools the air by 0.001 per step while it is
                    // above 0.
                    if (IklimVeKonumlandirma.HavaSicakligi > 0) { IklimVeKonumlandirma.HavaSicakligi = IklimVeKonumlandirma.HavaSicakligi - 0.001f; }
                    
                }
                // The display shows the nearest whole degree, so 25.4 appears as "25" and 25.6 as
                // "26".
                KlimaDerece.text = Mathf.RoundToInt(IklimVeKonumlandirma.HavaSicakligi).ToString();
            }
        }
       
    }



    /////////////////// ALGILAMA
    public void Algilayici()
    {

        if (hit.collider.name == "KlimaAcKapat" && KontakAnahtari.MotorCalisiyormu == true)
        {
            if (NesneKimligi == "KlimaAcKapat")
            {
                if (KlimaAcikmi == false)
                {
                    KlimaAcikmi = true;
                    Vector3 aci = Dugme.transform.localEulerAngles;
                    aci.y = -70;
                    Dugme.transform.localEulerAngles = aci;
                    audio.PlayOneShot(DugmeSesi);
                    // When the unit turns on, the comfort hint is shown only if it has not been
                    // shown before.
                    if (HicUyariVerdimi == false)
                    {

                        if (AnaMenu.WLanguage == "English")
                        {
                            // SendMessage calls every method named MesajVer on the button object's
                            // components. The message text follows the menu language, and any
                            // value other than "English" gets the Turkish text.
                            Dugme.SendMessage("MesajVer", "Information:\nYou should keep the bus between 25-35 degrees as the\nideal temperature for the comfort of the passengers");
                            Dugme.SendMessage("SimgeGoster", "Bilgi");
                        }
                        else
                        {
                            Dugme.SendMessage("MesajVer", "Bilgi:\nYolcularin rahati icin en ideal sicaklik olarak\nAracinizi 25-35 derece arasinda tutmalisiniz.");
                            Dugme.SendMessage("SimgeGoster", "Bilgi");
                        }
                        HicUyariVerdimi = true;
                    }                                        
                }
                else
                {
                    KlimaAcikmi = false;
                    Vector3 aci = Dugme.transform.localEulerAngles;
                    aci.y = 0;
                    Dugme.transform.localEulerAngles = aci;
                    audio.PlayOneShot(DugmeSesi);    
                }
            }                        
        }

        // The mode button works even while the unit is off, but the mode only affects the
        // temperature while the unit is on.
        if (hit.collider.name == "KlimaSogukSicak" && KontakAnahtari.MotorCalisiyormu == true)
        {
            if (NesneKimligi == "KlimaSogukSicak")
            {
                // Heating rotates the button to -70 degrees on Y and cooling rotates it back to 0,
                // the same angles the on/off button uses.
                if (KlimaModu == "Soguk")
                {
                    KlimaModu = "Sicak";
                    Vector3 aci = Dugme.transform.localEulerAngles;
                    aci.y = -70;
                    Dugme.transform.localEulerAngles = aci;
                    audio.PlayOneShot(DugmeSesi);
                }
                else
                {
                    KlimaModu = "Soguk";
                    Vector3 aci = Dugme.transform.localEulerAngles;
                    aci.y = 0;
                    Dugme.transform.localEulerAngles = aci;
                    audio.PlayOneShot(DugmeSesi);
                } 
            }
        }
    }

}
