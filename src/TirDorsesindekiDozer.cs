/*
 * Removes this object at start on half the spawns (a roll of 0).
 */
using System;
using UnityEngine;

[Serializable]
public class TirDorsesindekiDozer : MonoBehaviour
{
	public virtual void Start()
	{
		int sans = (int)Mathf.Round(UnityEngine.Random.Range(0, 2));
		if (sans == 0)
		{
			Destroy(gameObject);
		}
	}
}
