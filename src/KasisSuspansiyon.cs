/*
 * Plays suspension sounds as the bus's left wheels cross this bump. The front wheel adds a second
 * clip 0.2 seconds later, and other colliders are ignored.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class KasisSuspansiyon : MonoBehaviour
{
	public AudioClip Fis;

	public AudioClip Suspansiyon;

	public virtual IEnumerator OnTriggerEnter(Collider Nesne)
	{
		if (Nesne.name == "SolOnTeker")
		{
			audio.PlayOneShot(Suspansiyon);
			yield return new UnityEngine.WaitForSeconds(0.2f);
			audio.PlayOneShot(Fis);
		}
		if (Nesne.name == "SolArkaTeker")
		{
			audio.PlayOneShot(Suspansiyon);
		}
	}
}
