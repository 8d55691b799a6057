/*
 * Picks the shared pump slot, a random 0 to 4, at start.
 */
using System;
using UnityEngine;

[Serializable]
public class ShellGovde : MonoBehaviour
{
	public virtual void Start()
	{
		ShellKlonlayici.BenzinYeri = (int)Mathf.Round(UnityEngine.Random.Range(0, 5));
	}
}
