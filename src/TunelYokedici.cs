/*
 * Decides at scene start which objects survive: a "TunelKodu" object is removed in "Yagmur" or
 * "Kar" weather, a "BinaYokedici" object is removed when DetayBinalar is 0, and any other
 * NesneKimligi is left alone.
 */
using System; using UnityEngine;[Serializable]
public class TunelYokedici : MonoBehaviour
{
    public string NesneKimligi = "YOK";

    public GameObject Binalar;

    public virtual void Start()
    {
        if (NesneKimligi == "TunelKodu")
            if (LevelSelect.HavaDurumu == "Yagmur" || LevelSelect.HavaDurumu == "Kar") Destroy(gameObject); else {
            // Range(0, 8) yields 0 to 7, so the tunnel stays and Binalar goes only on a 4, one
            // chance in eight.
            int RndTunelKap = (int) Mathf.Round(UnityEngine.Random.Range(0, 8));
            if (RndTunelKap != 4)
                Destroy(gameObject); else Destroy(Binalar);
            }
        if (NesneKimligi == "BinaYokedici")
            if (AnaMenu.DetayBinalar == 0)
                Destroy(gameObject);
    }
}
