/*
 * Extends an endless road one segment at a time. The first time the bus enters a segment's
 * trigger, the shared YolOlusturucu1 marker is pushed 1014.825 units along z,
 * AnaMenu.YapilanMesafe is counted up and AnaMenu.GecerliYol takes this segment's YolAdi. A new
 * segment is then placed at the marker: PlakaFinal when the count equals LevelSelect.SeciliMesafe,
 * otherwise a random Plaka piece. YolSil destroys clones named in GecerliYol.
 */
using System;
using UnityEngine;

[Serializable]
public class YolOlusturucu : MonoBehaviour
{
    public string YolAdi = "YOK";
    /// <summary>
    /// TemasEttimi is set on the first bus entry so a segment advances the road only once; each new
    /// clone starts false.
    /// </summary>
    public bool TemasEttimi;
    public GameObject YolKapatimObjesi;
    public GameObject YolOlusturucu1;
    public GameObject Plaka2;
    public GameObject Plaka3;
    public GameObject Plaka4;
    public GameObject Plaka5;
    public GameObject Plaka6;
    public GameObject PlakaFinal;


    public virtual void Start()
    {
        YolOlusturucu1 = GameObject.Find("YolOlusturucu1");
    }

    public virtual void OnTriggerEnter(Collider Nesne)
    {
        if (Nesne.tag == "Otobus" && !TemasEttimi)
        {
            TemasEttimi = true;
            Vector3 YoluOlusturanKutucukAxis = YolOlusturucu1.transform.position;
            YoluOlusturanKutucukAxis.z += 1014.825f;
            YolOlusturucu1.transform.position = YoluOlusturanKutucukAxis;
            AnaMenu.YapilanMesafe++;
            // Equality is tested, so with SeciliMesafe 3 the third entered segment places
            // PlakaFinal, and any entry that counts past it falls through to random pieces.
            if (LevelSelect.SeciliMesafe == AnaMenu.YapilanMesafe)
            {
                AnaMenu.GecerliYol = YolAdi;
                Vector3 KapatimKonumu = YolKapatimObjesi.transform.localPosition;
                KapatimKonumu.z = -1.6f;
                YolKapatimObjesi.transform.localPosition = KapatimKonumu;
                Instantiate(PlakaFinal, YolOlusturucu1.transform.position, YolOlusturucu1.transform.rotation);
            }
            else
            {
                AnaMenu.GecerliYol = YolAdi;
                YolOlustur();
            }
            // This runs after the next piece is placed; GameObject.Find returns one active match,
            // so only one "Baslangic(Clone)" is removed.
            if (AnaMenu.GecerliYol == "Baslangic")
                Destroy(GameObject.Find("Baslangic(Clone)"));
        }
    }

    public virtual void YolSil()
    {
        // Contains means a GecerliYol holding several names removes one clone for each name found.
        if (AnaMenu.GecerliYol.Contains("Plaka2"))
            Destroy(GameObject.Find("Plaka2(Clone)"));
        if (AnaMenu.GecerliYol.Contains("Plaka3"))
            Destroy(GameObject.Find("Plaka3(Clone)"));
        if (AnaMenu.GecerliYol.Contains("Plaka4"))
            Destroy(GameObject.Find("Plaka4(Clone)"));
        if (AnaMenu.GecerliYol.Contains("Plaka5"))
            Destroy(GameObject.Find("Plaka5(Clone)"));
        if (AnaMenu.GecerliYol.Contains("Plaka6"))
            Destroy(GameObject.Find("Plaka6(Clone)"));
    }

    public virtual void YolOlustur()
    {
        Vector3 YolumUzunluguItegen = YolKapatimObjesi.transform.localPosition;
        YolumUzunluguItegen.z = -1.6f;
        YolKapatimObjesi.transform.localPosition = YolumUzunluguItegen;
        // Range(0, 5) yields 0 to 4. A pick equal to YolAdi calls YolOlustur again to draw anew,
        // so a piece never follows a copy of itself; when YolAdi is one of the five names, each
        // draw repeats with a chance of one in five.
        int RastgeleSayi = (int) Mathf.Round(UnityEngine.Random.Range(0, 5));
        switch (RastgeleSayi)
        {
            case 0:
                if (YolAdi != "Plaka2")
                    Instantiate(Plaka2, YolOlusturucu1.transform.position, YolOlusturucu1.transform.rotation); else YolOlustur();
                break;
            case 1:
                if (YolAdi != "Plaka3")
                    Instantiate(Plaka3, YolOlusturucu1.transform.position, YolOlusturucu1.transform.rotation); else YolOlustur();
                break;
            case 2:
                if (YolAdi != "Plaka4")
                    Instantiate(Plaka4, YolOlusturucu1.transform.position, YolOlusturucu1.transform.rotation); else YolOlustur();
                break;
            case 3:
                if (YolAdi != "Plaka5")
                    Instantiate(Plaka5, YolOlusturucu1.transform.position, YolOlusturucu1.transform.rotation); else YolOlustur();
                break;
            case 4:
                if (YolAdi != "Plaka6")
                    Instantiate(Plaka6, YolOlusturucu1.transform.position, YolOlusturucu1.transform.rotation); else YolOlustur();
                break;
        }
    }
}
