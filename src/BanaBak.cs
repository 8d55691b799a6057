/*
 * Turns this object to face the bus each frame, unless it was removed at start.
 */
using System;
using UnityEngine;

[Serializable]
public class BanaBak : MonoBehaviour
{
	public GameObject Otobus;

	public bool YokOlabilir;

	public virtual void Start()
	{
		if (AnaMenu.LokasyonSimgeleri == 0 && YokOlabilir == true)
		{
			Destroy(gameObject);
		}
	}

	public virtual void Update()
	{
		// Using its own y keeps it upright, so it turns only about the vertical axis.
		transform.LookAt(new Vector3(Otobus.transform.position.x, transform.position.y, Otobus.transform.position.z));
	}
}
