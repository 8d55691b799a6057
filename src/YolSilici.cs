using System;
using UnityEngine;

/// <summary>
/// Follows the bus 1100 units behind it and destroys any segment clone it touches.
/// </summary>
[Serializable]
public class YolSilici : MonoBehaviour
{
    public GameObject Otobus;

    public virtual void OnTriggerEnter(Collider Nesne)
    {
        // The segment is looked up by name rather than destroyed through Nesne. Find returns the
        // first object with that name, so this relies on only one clone of each type being near.
        if (Nesne.name == "Baslangic(Clone)")
            Destroy(GameObject.Find("Baslangic(Clone)"));
        if (Nesne.name == "Plaka2(Clone)")
            Destroy(GameObject.Find("Plaka2(Clone)"));
        if (Nesne.name == "Plaka3(Clone)")
            Destroy(GameObject.Find("Plaka3(Clone)"));
        if (Nesne.name == "Plaka4(Clone)")
            Destroy(GameObject.Find("Plaka4(Clone)"));
        if (Nesne.name == "Plaka5(Clone)")
            Destroy(GameObject.Find("Plaka5(Clone)"));
        if (Nesne.name == "Plaka6(Clone)")
            Destroy(GameObject.Find("Plaka6(Clone)"));
    }

    public virtual void Update()
    {
        Vector3 SiliciKonumu = transform.position;
        // Only z is copied, so the x and y of the remover stay fixed.
        SiliciKonumu.z = Otobus.transform.position.z - 1100;
        transform.position = SiliciKonumu;
    }
}
