/*
 * Drives a wheel-collider vehicle and handles its crashes and its start-up placement. Start lowers
 * the centre of mass, applies the chosen body texture, shows damage, puts the vehicle at a random
 * spawn point and may start recording after a second. Each frame, Update derives engine rpm from
 * the front-left wheel, lets ShiftGears pick CurrentGear, and sets front-wheel torque and steering
 * from static direction and gear values and from tilt input. Trigger contacts update the shared
 * damage count, money and distance in AnaMenu, save the first two to PlayerPrefs, and play crash
 * sounds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlayerCar_Script : MonoBehaviour
{
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    /// <summary>
    /// Indexed by CurrentGear for engine rpm and by MotorGecerliVites for torque, so both indices
    /// must stay inside this array.
    /// </summary>
    public float[] GearRatio;
    public int CurrentGear;
    public float EngineTorque;
    public float MaxEngineRPM;
    public float MinEngineRPM;
    private float EngineRPM = 0;
    /// <summary>
    /// Multiplies the drive torque in Update; Start resets it to 0, so there is no drive torque
    /// until it is changed.
    /// </summary>
    [NonSerialized]
    public static int IleriGeriYonu;
    /// <summary>
    /// Gear index used only for torque, separate from the CurrentGear that ShiftGears picks; Start
    /// resets it to 0.
    /// </summary>
    [NonSerialized]
    public static int MotorGecerliVites;
    /// <summary>
    /// Holds the front-left wheel rpm, copied at the end of every Update.
    /// </summary>
    [NonSerialized]
    public static float AracHizi;
    public GameObject Korna;
    public GameObject AnahtarModeli;
    public AudioClip KazaSesi0;
    public AudioClip KazaSesi1;
    public AudioClip KazaSesi2;
    public AudioClip KazaSesi3;
    public AudioClip KazaSesi4;
    public AudioClip KasaSesi;
    public GameObject HasarliParca1;
    public GameObject HasarliParca2;
    public GameObject HasarliParca3;
    public Material OtobusMateryali;
    public GameObject KayitDugmesiDortlulerde;
    public PlayerCar_Script()
    {
        EngineTorque = 230;
        MaxEngineRPM = 2500;
        MinEngineRPM = 1000;
    }


    public virtual IEnumerator Start()
    {
        IleriGeriYonu = 0;
        MotorGecerliVites = 0;
        // Both front wheels get a small brake torque from the start.
        FrontLeftWheel.brakeTorque = 10;
        FrontRightWheel.brakeTorque = 10;
        // centerOfMass is in the body's local space, so this moves it 0.75 down and 0.25 forward
        // from its current point.
        this.GetComponent<Rigidbody>().centerOfMass = this.GetComponent<Rigidbody>().centerOfMass + new Vector3(0, -0.75f, 0.25f);
        // The texture name comes from AnaMenu and is loaded from a Resources folder.
        OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
        HasarKontrol();
        OtobusuKonumlandir();
        // Recording is requested only after a one-second wait.
        yield return new WaitForSeconds(1);
        if (AnaMenu.VideoKayit == 1)
            KayitDugmesiDortlulerde.SendMessage("Kaydet");
    }


    public virtual void HasarKontrol()
    {
        // Renderers are only switched on here, never off, so once shown the damaged parts stay
        // visible for the rest of the scene.
        if (AnaMenu.HasarSayisi >= 5)
        {
            HasarliParca1.GetComponent<Renderer>().enabled = true;
            HasarliParca2.GetComponent<Renderer>().enabled = true;
            HasarliParca3.GetComponent<Renderer>().enabled = true;
        }
    }


    public virtual void Update()
    {
        // Engine rpm is wheel rpm times the current gear's ratio; 600 wheel rpm with a ratio of 4
        // gives 2400, just under the default 2500 maximum.
        EngineRPM = FrontLeftWheel.rpm * GearRatio[CurrentGear];
        ShiftGears();
        // Caps the engine sound pitch at 2.
        if (!(this.GetComponent<AudioSource>().pitch <= 2f))
            this.GetComponent<AudioSource>().pitch = 2f;
        if (VitesGecisi.GecerliVites != "N" || VitesGecisi.GecerliVites != "R")
        {
            FrontLeftWheel.motorTorque = EngineTorque / GearRatio[MotorGecerliVites] * IleriGeriYonu;
            FrontRightWheel.motorTorque = EngineTorque / GearRatio[MotorGecerliVites] * IleriGeriYonu;
        }
        // In reverse, the torque just set is overwritten with its sign flipped, so the same
        // IleriGeriYonu drives backwards; 230 / ratio 2 * direction 1 gives 115, and in R it
        // becomes -115.
        if (VitesGecisi.GecerliVites == "R")
        {
            FrontLeftWheel.motorTorque = EngineTorque / GearRatio[MotorGecerliVites] * -IleriGeriYonu;
            FrontRightWheel.motorTorque = EngineTorque / GearRatio[MotorGecerliVites] * -IleriGeriYonu;
        }
        // Tilt steering uses 20 * 2.5, which is 50 degrees per unit of sideways acceleration, so a
        // reading of 0.4 steers both wheels 20 degrees; no clamp is applied here.
        FrontLeftWheel.steerAngle = 20 * Input.acceleration.x * 2.5f;
        FrontRightWheel.steerAngle = 20 * Input.acceleration.x * 2.5f;
        AracHizi = FrontLeftWheel.rpm;
    }


    /// <summary>
    /// Shifts only at the ends of the RPM band, where EngineRPM is the wheel rpm times the current
    /// gear's ratio. Upshifting takes the lowest index whose wheel rpm
    /// times ratio falls below MaxEngineRPM; downshifting takes the highest index above
    /// MinEngineRPM. If no gear fits, CurrentGear stays as it is.
    /// </summary>
    public virtual void ShiftGears()
    {
        // Both checks compare the EngineRPM that Update set before this call, so a shift in the
        // first block does not change the second test. Example: wheel rpm 700 with ratios 4, 3, 2
        // in gear 0 gives 2800, so the scan stops at index 1 (2100 < 2500).
        int AppliedGear;
        if (EngineRPM >= MaxEngineRPM)
        {
            AppliedGear = CurrentGear;
            for (int i = 0; i < GearRatio.Length; i++)
            {
                if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
                {
                    AppliedGear = i;
                    break;
                }
            }
            CurrentGear = AppliedGear;
        }
        if (EngineRPM <= MinEngineRPM)
        {
            AppliedGear = CurrentGear;
            for (int j = GearRatio.Length - 1; j >= 0; j--)
            {
                if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM)
                {
                    AppliedGear = j;
                    break;
                }
            }
            CurrentGear = AppliedGear;
        }
    }


    public virtual void OnTriggerEnter(Collider Nesne)
    {
        // The two tag checks and the name check are separate ifs, so one collider can match more
        // than one of them.
        if (Nesne.tag == "Arabalar")
        {
            // The int overload of Random.Range excludes its upper bound, so the cost is a whole
            // number from 101 to 199.
            int HasarMasrafi = (int)Mathf.Round(UnityEngine.Random.Range(101, 200));
            if (AnaMenu.WLanguage == "English")
            {
                AnahtarModeli.SendMessage("MesajVer", "Accident:\nYou had a traffic accident and a total of " + HasarMasrafi + " TL cost\nwas charged to you. Be more careful.");
                AnahtarModeli.SendMessage("SimgeGoster", "Kaza");
            }
            else
            {
                AnahtarModeli.SendMessage("MesajVer", "Kaza:\nTrafik kazasi yaptiniz ve toplam " + HasarMasrafi + " TL masraf\nsizden tahsil edilmiştir. Daha dikkatli olun.");
                AnahtarModeli.SendMessage("SimgeGoster", "Kaza");
            }
            // A vehicle crash adds to the crash count and subtracts the fine; both are saved.
            AnaMenu.HasarSayisi = AnaMenu.HasarSayisi + 1;
            PlayerPrefs.SetInt("AnadoluBusSimulatorHasar", AnaMenu.HasarSayisi);
            // Money is reduced with no lower limit, so the total can go below zero.
            AnaMenu.ToplamPara = AnaMenu.ToplamPara - HasarMasrafi;
            PlayerPrefs.SetInt("AnadoluBusSimulatorPara", AnaMenu.ToplamPara);
            StartCoroutine(KazaSesi());
            HasarKontrol();
        }
        // Wall hits count as damage but cost no money.
        if (Nesne.tag == "Duvar")
        {
            AnaMenu.HasarSayisi = AnaMenu.HasarSayisi + 1;
            PlayerPrefs.SetInt("AnadoluBusSimulatorHasar", AnaMenu.HasarSayisi);
            StartCoroutine(KazaSesi());
            HasarKontrol();
        }
        // The distance total grows by 2 per counter trigger and is not written to PlayerPrefs
        // here.
        if (Nesne.name == "YolSayaci")
            AnaMenu.ToplamKm = AnaMenu.ToplamKm + 2;
    }


    public virtual IEnumerator KazaSesi()
    {
        // Range(0, 5) on ints yields 0 to 4, one value for each crash clip.
        int KazaRnd = (int)Mathf.Round(UnityEngine.Random.Range(0, 5));
        if (KazaRnd == 0)
            Korna.GetComponent<AudioSource>().PlayOneShot(KazaSesi0);
        else if (KazaRnd == 1)
            Korna.GetComponent<AudioSource>().PlayOneShot(KazaSesi1);
        else if (KazaRnd == 2)
            Korna.GetComponent<AudioSource>().PlayOneShot(KazaSesi2);
        else if (KazaRnd == 3)
            Korna.GetComponent<AudioSource>().PlayOneShot(KazaSesi3);
        else if (KazaRnd == 4)
            Korna.GetComponent<AudioSource>().PlayOneShot(KazaSesi4);
        // The second sound plays on the same horn source one second after the crash clip.
        yield return new WaitForSeconds(1);
        Korna.GetComponent<AudioSource>().PlayOneShot(KasaSesi);
    }


    public virtual void OtobusuKonumlandir()
    {
        // Picks one of seven spawn points (0 to 6) and, separately, a yaw of 0 or 180 degrees.
        int OtobusPozisyonu = (int)Mathf.Round(UnityEngine.Random.Range(0, 7));
        int OtobusAcisi = (int)Mathf.Round(UnityEngine.Random.Range(0, 2));
        float OtobusGiris;
        if (OtobusAcisi == 0)
            OtobusGiris = 0;
        else
            OtobusGiris = 180;
        float GirisNoktaX;
        float GirisNoktaZ;
        // Points 0 to 3 share one z row and points 4 to 6 share another; the default case leaves
        // the transform untouched.
        switch (OtobusPozisyonu)
        {
            case 0:
                GirisNoktaX = 383.1f;
                GirisNoktaZ = -456.13f;
                break;
            case 1:
                GirisNoktaX = 392.13f;
                GirisNoktaZ = -456.13f;
                break;
            case 2:
                GirisNoktaX = 398.96f;
                GirisNoktaZ = -456.13f;
                break;
            case 3:
                GirisNoktaX = 406.39f;
                GirisNoktaZ = -456.13f;
                break;
            case 4:
                GirisNoktaX = 406.42f;
                GirisNoktaZ = -481.35f;
                break;
            case 5:
                GirisNoktaX = 393.83f;
                GirisNoktaZ = -481.35f;
                break;
            case 6:
                GirisNoktaX = 381.57f;
                GirisNoktaZ = -481.35f;
                break;
            default:
                return;
        }
        // Only x and z are replaced, so the vehicle keeps its current height.
        Vector3 OtobusKonumu = this.transform.position;
        OtobusKonumu.x = GirisNoktaX;
        this.transform.position = OtobusKonumu;
        OtobusKonumu = this.transform.position;
        OtobusKonumu.z = GirisNoktaZ;
        this.transform.position = OtobusKonumu;
        // Only the yaw is set; pitch and roll are kept.
        Vector3 OtobusYonu = this.transform.eulerAngles;
        OtobusYonu.y = OtobusGiris;
        this.transform.eulerAngles = OtobusYonu;
    }
}
