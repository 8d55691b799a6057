/*
 * Thins out scenery at start. An object flagged as a person, building or car is removed when that
 * detail is off, and otherwise it is kept only by chance.
 */
using System;
using UnityEngine;

[Serializable]
public class GorunmeOlasiligi : MonoBehaviour
{
	public int Olasilik;

	public bool Insan;

	public bool Bina;

	public bool Araba;

	public virtual void Start()
	{
		if (Insan == true)
		{
			if (AnaMenu.DetayInsanlar == 1)
			{
				// With Olasilik 4 the draw is 0 to 3, and the object is kept only on 0, one chance
				// in four.
				int sansInsan = (int)Mathf.Round(UnityEngine.Random.Range(0, Olasilik));
				if (sansInsan != 0)
				{
					Destroy(gameObject);
				}
			}
			else
			{
				Destroy(gameObject);
			}
		}
		if (Bina == true)
		{
			if (AnaMenu.DetayBinalar == 1)
			{
				int sansBina = (int)Mathf.Round(UnityEngine.Random.Range(0, Olasilik));
				if (sansBina != 0)
				{
					Destroy(gameObject);
				}
			}
			else
			{
				Destroy(gameObject);
			}
		}
		if (Araba == true)
		{
			if (AnaMenu.DetayArabalar == 1)
			{
				int sansAraba = (int)Mathf.Round(UnityEngine.Random.Range(0, Olasilik));
				if (sansAraba != 0)
				{
					Destroy(gameObject);
				}
			}
			else
			{
				Destroy(gameObject);
			}
		}
	}
}
