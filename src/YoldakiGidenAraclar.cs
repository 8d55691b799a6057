/*
 * Once the bus enters the trigger, Ben is marked static, and this coroutine waits five seconds
 * before destroying Ben.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class YoldakiGidenAraclar : MonoBehaviour
{
    public GameObject Ben;

    public IEnumerator OnTriggerEnter(Collider Nesne)
    {
        if (Nesne.tag == "Otobus")
        {
            Ben.isStatic = true;
            yield return new WaitForSeconds(5);
            Destroy(Ben);
        }
    }
}
