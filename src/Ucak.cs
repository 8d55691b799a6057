/*
 * Spawns an aircraft that crosses the scene in a straight line once the static KalkisIzni becomes
 * true. Start keeps only one spawner in four and picks a side. On its first run after permission,
 * Update places the object at that side's start point and instantiates one of three models as its
 * child. From then on it moves a fixed step per frame until it passes its end x, then destroys
 * itself along with the child.
 */
using System;
using UnityEngine;

[Serializable]
public class Ucak : MonoBehaviour
{
    public int Olsunmu;
    public GameObject UcakMD11;
    public GameObject Ucak737;
    public GameObject Ucak747;
    public int KalkisYonu;
    /// <summary>
    /// KalkisIzni is static, so every instance shares it, and each instance's Start sets it back to
    /// false.
    /// </summary>
    [NonSerialized] public static bool KalkisIzni;
    public bool Konumlandir;

    public bool Olustur;

    public virtual void Start()
    {
        KalkisIzni = false;
        Konumlandir = false;
        Olustur = false;
        KalkisYonu = (int) Mathf.Round(UnityEngine.Random.Range(0, 2));
        // Range(0, 4) yields 0 to 3, so three spawners in four are destroyed at once.
        Olsunmu = (int) Mathf.Round(UnityEngine.Random.Range(0, 4));
        if (Olsunmu != 0)
            Destroy(gameObject);
    }

    public virtual void Update()
    {
        if (KalkisIzni == true)
        {
            if (!Konumlandir)
            {
                if (KalkisYonu == 0)
                {
                    transform.position = new Vector3(-579.4f, -0.6f, 507.5f);
                    transform.localEulerAngles = new Vector3(354, 90, 0);
                }
                else
                {
                    transform.position = new Vector3(757, 118, 507);
                    transform.localEulerAngles = new Vector3(354, 270, 0);
                }
                Konumlandir = true;
            }
            if (!Olustur)
            {
                int RastgeleSayi = (int) Mathf.Round(UnityEngine.Random.Range(0, 3));
                GameObject YeniUcak;
                switch (RastgeleSayi)
                {
                    case 0:
                        YeniUcak = Instantiate(UcakMD11, transform.position, transform.rotation) as GameObject;
                        YeniUcak.transform.parent = gameObject.transform;
                        break;
                    case 1:
                        YeniUcak = Instantiate(Ucak737, transform.position, transform.rotation) as GameObject;
                        YeniUcak.transform.parent = gameObject.transform;
                        break;
                    case 2:
                        YeniUcak = Instantiate(Ucak747, transform.position, transform.rotation) as GameObject;
                        YeniUcak.transform.parent = gameObject.transform;
                        break;
                }
                Olustur = true;
            }
            // In direction 0, starting from x -579.4 at 0.5 per frame, the object needs about 4159
            // frames to pass 1500 and climbs about 208 in y. In direction 1 it needs about 3514
            // frames from 757 to pass -1000 and drops about 141.
            if (KalkisYonu == 0)
            {
                transform.position = new Vector3(transform.position.x + 0.5f, transform.position.y + 0.05f, transform.position.z);
                if (transform.position.x > 1500)
                    Destroy(gameObject);
            }
            if (KalkisYonu == 1)
            {
                transform.position = new Vector3(transform.position.x - 0.5f, transform.position.y - 0.04f, transform.position.z);
                if (transform.position.x < -1000)
                    Destroy(gameObject);
            }
        }
    }
}
