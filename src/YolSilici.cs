/*
 * Drags a trigger 1100 units behind the bus along z and destroys each road segment clone that
 * touches it, matched by exact clone name.
 */
using System;
using UnityEngine;

[Serializable]
public class YolSilici : MonoBehaviour
{
    public GameObject Otobus;

    public virtual void OnTriggerEnter(Collider Nesne)
    {
        // The segment touched is the one destroyed, even when another of its type lies ahead.
        if (Nesne.name == "Baslangic(Clone)")
            Destroy(Nesne.gameObject);
        if (Nesne.name == "Plaka2(Clone)")
            Destroy(Nesne.gameObject);
        if (Nesne.name == "Plaka3(Clone)")
            Destroy(Nesne.gameObject);
        if (Nesne.name == "Plaka4(Clone)")
            Destroy(Nesne.gameObject);
        if (Nesne.name == "Plaka5(Clone)")
            Destroy(Nesne.gameObject);
        if (Nesne.name == "Plaka6(Clone)")
            Destroy(Nesne.gameObject);
    }

    /// <summary>
    /// Only z is replaced, so x and y keep whatever the scene gave; with the bus at z 5000 the
    /// remover sits at 3900.
    /// </summary>
    public virtual void Update()
    {
        Vector3 SiliciKonumu = transform.position;
        SiliciKonumu.z = Otobus.transform.position.z - 1100;
        transform.position = SiliciKonumu;
    }
}
