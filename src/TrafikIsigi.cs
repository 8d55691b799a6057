/*
 * Runs a timed lamp cycle on a two-headed traffic light and fines a bus that enters its trigger
 * while YananIsik is "Kirmizi". Say is called once a second and advances Kontur, wrapping it.
 * FixedUpdate turns the current count into a phase, stores it in YananIsik and swaps the materials
 * on all six lamps. OnTriggerEnter then reads YananIsik to decide on the fine, and
 * BaslangicLambasi only chooses whether the cycle opens on Kirmizi or on Yesil.
 */
using System;
using UnityEngine;

[Serializable]
public class TrafikIsigi : MonoBehaviour
{
    public Material KirmiziMatA;

    public Material KirmiziMatK;

    public Material SariMatA;

    public Material SariMatK;

    public Material YesilMatA;

    public Material YesilMatK;

    public GameObject KirmiziLamba1;

    public GameObject SariLamba1;

    public GameObject YesilLamba1;

    public GameObject KirmiziLamba2;

    public GameObject SariLamba2;

    public GameObject YesilLamba2;

    public int Kontur;

    public string YananIsik;

    public string BaslangicLambasi;

    public AudioClip KasaSesi;

    public GameObject KontakAnahtari;

    /// <summary>
    /// Say first runs one second after Start and then every second, so each Kontur value lasts
    /// about a second; KontakAnahtari is found by name here, replacing any Inspector value.
    /// </summary>
    public virtual void Start()
    {
        InvokeRepeating("Say", 1f, 1f);
        KontakAnahtari = GameObject.Find("KontakAnahtari");
    }

    /// <summary>
    /// Kontur is reset on reaching 30, so FixedUpdate sees only 0 to 29 and a full cycle takes 30
    /// seconds.
    /// </summary>
    public virtual void Say()
    {
        Kontur++;
        if (Kontur >= 30)
            Kontur = 0;
    }

    /// <summary>
    /// Entering on Sari or Yesil costs nothing, while each new entry on Kirmizi fines again.
    /// </summary>
    public virtual void OnTriggerEnter(Collider Nesne)
    {
        if (Nesne.tag == "Otobus" && YananIsik == "Kirmizi")
        {
            if (AnaMenu.WLanguage == "English")
            {
                KontakAnahtari.SendMessage("MesajVer", "Penalty:\nYou did not stop in the red light.\nYou were fined 50 Turkish Liras.");
                KontakAnahtari.SendMessage("SimgeGoster", "Isik");
            }
            else
            {
                KontakAnahtari.SendMessage("MesajVer", "Ceza:\nKirmizi isikda gecis yaptiniz.\nSizden 50 TL ceza ucreti tahsil edildi.");
                KontakAnahtari.SendMessage("SimgeGoster", "Isik");
            }
            // The balance is saved to PlayerPrefs at once, and the sound plays through
            // KontakAnahtari's AudioSource.
            AnaMenu.ToplamPara -= 50;
            PlayerPrefs.SetInt("AnadoluBusSimulatorPara", AnaMenu.ToplamPara);
            KontakAnahtari.audio.PlayOneShot(KasaSesi);
        }
    }

    /// <summary>
    /// The checks run in order and neighbouring ranges share their end values, so at 15, 20 and 25
    /// the later phase is the one left applied: Kirmizi for 0 to 14, Sari for 15 to 19, Yesil for
    /// 20 to 24 and Sari for 25 to 29. Inside a phase the YananIsik tests skip the material writes.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (BaslangicLambasi == "Kirmizi")
        {
            if (Kontur >= 0 && Kontur <= 15 && YananIsik != "Kirmizi")
            {
                // The lamp pair named like YananIsik gets its A material, every other lamp gets
                // its K material, and heads 1 and 2 always match.
                YananIsik = "Kirmizi";
                KirmiziLamba1.renderer.material = KirmiziMatA;
                KirmiziLamba2.renderer.material = KirmiziMatA;
                SariLamba1.renderer.material = SariMatK;
                SariLamba2.renderer.material = SariMatK;
                YesilLamba1.renderer.material = YesilMatK;
                YesilLamba2.renderer.material = YesilMatK;
            }
            if (Kontur >= 15 && Kontur <= 20 && YananIsik != "Sari")
            {
                YananIsik = "Sari";
                KirmiziLamba1.renderer.material = KirmiziMatK;
                KirmiziLamba2.renderer.material = KirmiziMatK;
                SariLamba1.renderer.material = SariMatA;
                SariLamba2.renderer.material = SariMatA;
                YesilLamba1.renderer.material = YesilMatK;
                YesilLamba2.renderer.material = YesilMatK;
            }
            if (Kontur >= 20 && Kontur <= 25 && YananIsik != "Yesil")
            {
                YananIsik = "Yesil";
                KirmiziLamba1.renderer.material = KirmiziMatK;
                KirmiziLamba2.renderer.material = KirmiziMatK;
                SariLamba1.renderer.material = SariMatK;
                SariLamba2.renderer.material = SariMatK;
                YesilLamba1.renderer.material = YesilMatA;
                YesilLamba2.renderer.material = YesilMatA;
            }
            if (Kontur >= 25 && Kontur <= 30 && YananIsik != "Sari")
            {
                YananIsik = "Sari";
                KirmiziLamba1.renderer.material = KirmiziMatK;
                KirmiziLamba2.renderer.material = KirmiziMatK;
                SariLamba1.renderer.material = SariMatA;
                SariLamba2.renderer.material = SariMatA;
                YesilLamba1.renderer.material = YesilMatK;
                YesilLamba2.renderer.material = YesilMatK;
            }
        }
        else
        {
            // Any other BaslangicLambasi, null included, lands here with Kirmizi and Yesil
            // swapped: Yesil for 0 to 14 and Kirmizi for 20 to 24.
            if (Kontur >= 0 && Kontur <= 15 && YananIsik != "Yesil")
            {
                YananIsik = "Yesil";
                KirmiziLamba1.renderer.material = KirmiziMatK;
                KirmiziLamba2.renderer.material = KirmiziMatK;
                SariLamba1.renderer.material = SariMatK;
                SariLamba2.renderer.material = SariMatK;
                YesilLamba1.renderer.material = YesilMatA;
                YesilLamba2.renderer.material = YesilMatA;
            }
            if (Kontur >= 15 && Kontur <= 20 && YananIsik != "Sari")
            {
                YananIsik = "Sari";
                KirmiziLamba1.renderer.material = KirmiziMatK;
                KirmiziLamba2.renderer.material = KirmiziMatK;
                SariLamba1.renderer.material = SariMatA;
                SariLamba2.renderer.material = SariMatA;
                YesilLamba1.renderer.material = YesilMatK;
                YesilLamba2.renderer.material = YesilMatK;
            }
            if (Kontur >= 20 && Kontur <= 25 && YananIsik != "Kirmizi")
            {
                YananIsik = "Kirmizi";
                KirmiziLamba1.renderer.material = KirmiziMatA;
                KirmiziLamba2.renderer.material = KirmiziMatA;
                SariLamba1.renderer.material = SariMatK;
                SariLamba2.renderer.material = SariMatK;
                YesilLamba1.renderer.material = YesilMatK;
                YesilLamba2.renderer.material = YesilMatK;
            }
            if (Kontur >= 25 && Kontur <= 30 && YananIsik != "Sari")
            {
                YananIsik = "Sari";
                KirmiziLamba1.renderer.material = KirmiziMatK;
                KirmiziLamba2.renderer.material = KirmiziMatK;
                SariLamba1.renderer.material = SariMatA;
                SariLamba2.renderer.material = SariMatA;
                YesilLamba1.renderer.material = YesilMatK;
                YesilLamba2.renderer.material = YesilMatK;
            }
        }
    }
}
