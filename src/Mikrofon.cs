/*
 * Drives the driver's microphone menu: clicking the 3D microphone with the engine running opens a
 * GUI dialog. Clicks on the dialog's entries play a passenger announcement or start food service,
 * each once, and raise the satisfaction score. Instances are told apart by NesneKimligi: the one
 * set to Mikrofon3D handles the raycast click, while those set to Kapat, Bilgi or Yemek react
 * through OnMouseDown. The static DuyuruIzni, YemekIzni and UzunYolaCikildimi flags are shared by
 * all instances and reset in Start, and player messages go to AnahtarModel via SendMessage.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Mikrofon : MonoBehaviour
{
    /// <summary>
    /// The default YOK matches no case here or in Algilayici, so an instance left at it does
    /// nothing on click.
    /// </summary>
    public string NesneKimligi = "YOK";
    public RaycastHit hit;
    public bool is3d;
    public Camera Kamera;
    public GameObject AnahtarModel;
    public GameObject VitesKolu;
    public GameObject gb;
    public GUITexture DiyalogMikrofon;
    public GUIText DiyalogBaslik;
    public GUIText DiyalogBilgi;
    public GUIText DiyalogYemek;
    public GUIText DiyalogKapat;
    /// <summary>
    /// Each is true until its action is used once; Start sets both back, so each action is
    /// available once per scene load.
    /// </summary>
    public static bool DuyuruIzni;
    public static bool YemekIzni;
    /// <summary>
    /// Food service is refused until this turns true; Start sets it false.
    /// </summary>
    public static bool UzunYolaCikildimi;
    public AudioClip BilgiTR;
    public AudioClip YemekTR;
    public AudioClip BilgiEN;
    public AudioClip YemekEN;

    private float lastClickTime = 0;
    public float catchTime = 0.5f;

    void Start()
    {
        DuyuruIzni = true;
        YemekIzni = true;
        UzunYolaCikildimi = false;
    }
	
	void Update ()
    {
        // Clicks are read only through an enabled Kamera; the tap timing works as in
        // KontakAnahtari, with DokunmaTipi 1 needing a second press within catchTime and 0 a press
        // after a longer gap.
        if (is3d == true && KameraKontrol.DokunmaKilidi == false && Kamera.enabled == true)
        {
            Ray ray = Kamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (Input.GetMouseButtonDown(0))
                {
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
	}

    /// <summary>
    /// Unity calls OnMouseDown when this object is clicked, and because it returns IEnumerator it
    /// runs as a coroutine, so the 10 s waits below do not stall the frame.
    /// </summary>
    IEnumerator OnMouseDown()
    {
        switch (NesneKimligi)
        {
            // Close hides all five dialog parts and changes no flag.
            case "Kapat":
                DiyalogMikrofon.enabled = false;
                DiyalogBaslik.enabled = false;
                DiyalogBilgi.enabled = false;
                DiyalogYemek.enabled = false;
                DiyalogKapat.enabled = false;
                break;
            case "Bilgi":
                // With no passengers, each entry refuses, shows a message and closes the dialog;
                // yield break ends the coroutine here.
                if (AnaMenu.YolcuSayisi < 1)
                {
                    if (AnaMenu.WLanguage == "English")
                    {
                        AnahtarModel.SendMessage("MesajVer", "Information:\nNo passengers yet in the bus\nGo to the bus station and take the passengers");
                        AnahtarModel.SendMessage("SimgeGoster", "Mikrofon");
                    }
                    else
                    {
                        AnahtarModel.SendMessage("MesajVer", "Bilgi:\nHenuz otobuste hic yolcu yok\nOtogara gidip yolculari alin.");
                        AnahtarModel.SendMessage("SimgeGoster", "Mikrofon");
                    }
                    DiyalogMikrofon.enabled = false;
                    DiyalogBaslik.enabled = false;
                    DiyalogBilgi.enabled = false;
                    DiyalogYemek.enabled = false;
                    DiyalogKapat.enabled = false;
                    yield break;
                }
                // DuyuruIzni is spent before the 10 s wait, so a second click in that time does
                // nothing, and gb's renderer is re-enabled after the wait. When the flag is
                // already false, the click leaves the dialog open and changes nothing.
                if (DuyuruIzni == true)
                {
                    gb.renderer.enabled = false;
                    if (AnaMenu.WLanguage == "English") VitesKolu.audio.PlayOneShot(BilgiEN); else VitesKolu.audio.PlayOneShot(BilgiTR);
                    DuyuruIzni = false;
                    DiyalogMikrofon.enabled = false;
                    DiyalogBaslik.enabled = false;
                    DiyalogBilgi.enabled = false;
                    DiyalogYemek.enabled = false;
                    DiyalogKapat.enabled = false;
                    AnaMenu.MemnuniyetPuani = AnaMenu.MemnuniyetPuani + 5;
                    yield return new WaitForSeconds(10);
                    gb.renderer.enabled = true;
                }
                break;
            case "Yemek":
                if (AnaMenu.YolcuSayisi < 1)
                {
                    if (AnaMenu.WLanguage == "English")
                    {
                        AnahtarModel.SendMessage("MesajVer", "Information:\nNo passengers yet in the bus\nGo to the bus station and take the passengers");
                        AnahtarModel.SendMessage("SimgeGoster", "Yemek");
                    }
                    else
                    {
                        AnahtarModel.SendMessage("MesajVer", "Bilgi:\nHenuz otobuste hic yolcu yok\nOtogara gidip yolculari alin.");
                        AnahtarModel.SendMessage("SimgeGoster", "Yemek");
                    }
                    DiyalogMikrofon.enabled = false;
                    DiyalogBaslik.enabled = false;
                    DiyalogBilgi.enabled = false;
                    DiyalogYemek.enabled = false;
                    DiyalogKapat.enabled = false;
                    yield break;
                }
                // Checks run in order: UzunYolaCikildimi, then a stock of one serving per
                // passenger, then YemekIzni. Only the too-early and no-passenger refusals close
                // the dialog; the not-enough message leaves it open.
                if (UzunYolaCikildimi == true)
                {
                    if (AnaMenu.IkramSayisi >= AnaMenu.YolcuSayisi)
                    {
                        // As with the announcement, YemekIzni is cleared before the wait, so the
                        // service runs once.
                        if (YemekIzni == true)
                        {
                            gb.renderer.enabled = false;
                            if (AnaMenu.WLanguage == "English") VitesKolu.audio.PlayOneShot(YemekEN); else VitesKolu.audio.PlayOneShot(YemekTR);
                            YemekIzni = false;
                            DiyalogMikrofon.enabled = false;
                            DiyalogBaslik.enabled = false;
                            DiyalogBilgi.enabled = false;
                            DiyalogYemek.enabled = false;
                            DiyalogKapat.enabled = false;
                            // Stock falls by one per passenger and is saved, and satisfaction
                            // gains 10 plus the passenger count; e.g. 30 servings and 25
                            // passengers leave 5 and add 35.
                            AnaMenu.IkramSayisi = AnaMenu.IkramSayisi - AnaMenu.YolcuSayisi;
                            PlayerPrefs.SetInt("AnadoluBusSimulatorIkramSayisi", AnaMenu.IkramSayisi);
                            AnaMenu.MemnuniyetPuani = AnaMenu.MemnuniyetPuani + 10;
                            AnaMenu.MemnuniyetPuani = AnaMenu.MemnuniyetPuani + AnaMenu.YolcuSayisi;
                            yield return new WaitForSeconds(10);
                            gb.renderer.enabled = true;
                        }
                    }
                    else
                        if (AnaMenu.WLanguage == "English")
                        {
                            AnahtarModel.SendMessage("MesajVer", "Information:\nNot enough catering materials for Food Service");
                            AnahtarModel.SendMessage("SimgeGoster", "Yemek");
                        }
                        else
                        {
                            AnahtarModel.SendMessage("MesajVer", "Bilgi:\nYeterli Yiyecek-Icecek Ikram Malzemeniz Yok");
                            AnahtarModel.SendMessage("SimgeGoster", "Yemek");
                        }
                }
                else
                {
                    if (AnaMenu.WLanguage == "English")
                    {
                        AnahtarModel.SendMessage("MesajVer", "Information:\nToo Early For Food Service");
                        AnahtarModel.SendMessage("SimgeGoster", "Yemek");
                    }
                    else
                    {
                        AnahtarModel.SendMessage("MesajVer", "Bilgi:\nYemek Servisi Icin Cok Erken !");
                        AnahtarModel.SendMessage("SimgeGoster", "Yemek");
                    }
                    DiyalogMikrofon.enabled = false;
                    DiyalogBaslik.enabled = false;
                    DiyalogBilgi.enabled = false;
                    DiyalogYemek.enabled = false;
                    DiyalogKapat.enabled = false;
                }
                break;
        }        
    }

    public void Algilayici()
    {
        // Only the instance whose NesneKimligi is Mikrofon3D opens the dialog, only for a hit on
        // the collider of that name, and only with the engine running, so a click with the engine
        // off does nothing.
        if (hit.collider.name == "Mikrofon3D" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "Mikrofon3D")
        {
            DiyalogMikrofon.enabled = true;
            DiyalogBaslik.enabled = true;
            DiyalogKapat.enabled = true;
            // Each entry shows only while its flag is true, so a used action is missing the next
            // time the dialog opens; any WLanguage other than English gets the Turkish texts.
            if (AnaMenu.WLanguage == "English")
            {
                DiyalogBaslik.text = "Information";
                DiyalogKapat.text = "Close";
                if (DuyuruIzni == true)
                {
                    DiyalogBilgi.text = "Inform Passengers";
                    DiyalogBilgi.enabled = true;
                }
                else
                    DiyalogBilgi.enabled = false;
                if (YemekIzni == true)
                {
                    DiyalogYemek.text = "Start Food Service";
                    DiyalogYemek.enabled = true;
                }
                else
                    DiyalogYemek.enabled = false;
            }
            else
            {
                DiyalogBaslik.text = "Bilgilendirme";
                DiyalogKapat.text = "Kapat";
                if (DuyuruIzni == true)
                {
                    DiyalogBilgi.text = "Yolculari Bilgilendir";
                    DiyalogBilgi.enabled = true;
                }
                else
                    DiyalogBilgi.enabled = false;
                if (YemekIzni == true)
                {
                    DiyalogYemek.text = "Yemek Servisini Baslat";
                    DiyalogYemek.enabled = true;
                }
                else
                    DiyalogYemek.enabled = false;
            }
        }
    }
}
