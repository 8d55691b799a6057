/*
 * Fines the bus 50 each time it enters this off-road trigger. It shows a message in English when
 * WLanguage is "English" and in Turkish otherwise, together with the "YolHata" icon, then saves
 * the balance and plays KasaSesi on KontakAnahtari.
 */
using System;
using UnityEngine;

[Serializable]
public class YoldanCikma : MonoBehaviour
{
    public GameObject KontakAnahtari;

    public GameObject SesCalici;

    public AudioClip KasaSesi;

    public virtual void OnTriggerEnter(Collider Nesne)
    {
        if (Nesne.tag == "Otobus")
        {
            if (AnaMenu.WLanguage == "English")
            {
                KontakAnahtari.SendMessage("MesajVer", "Penalty:\nAlways drive your car on the road. Do not Get out of \nthe way. You were fined 50 Turkish Liras.");
                KontakAnahtari.SendMessage("SimgeGoster", "YolHata");
            }
            else
            {
                KontakAnahtari.SendMessage("MesajVer", "Ceza:\nAracinizi sadece yolda surun, Yoldan disari cıkmayin.\nSizden 50 TL ceza ucreti tahsil edildi.");
                KontakAnahtari.SendMessage("SimgeGoster", "YolHata");
            }
            // Nothing here stops the balance going below zero.
            AnaMenu.ToplamPara -= 50;
            PlayerPrefs.SetInt("AnadoluBusSimulatorPara", AnaMenu.ToplamPara);
            KontakAnahtari.audio.PlayOneShot(KasaSesi);
        }
    }
}
