/*
 * Removes this object at start when the menu's detail setting for its category (buildings, people
 * or cars, chosen by NesneKimligi) is 0.
 */
using System;
using UnityEngine;

[Serializable]
public class DetaySilen : MonoBehaviour
{
	public string NesneKimligi;

	public DetaySilen()
	{
		NesneKimligi = "YOK";
	}

	public virtual void Start()
	{
		// Any other identifier, including the default "YOK", keeps the object.
		switch(NesneKimligi)
		{
			case "Binalar":
			{
				if (AnaMenu.DetayBinalar == 0)
				{
					Destroy(gameObject);
				}
				break;
			}
			case "Insanlar":
			{
				if (AnaMenu.DetayInsanlar == 0)
				{
					Destroy(gameObject);
				}
				break;
			}
			case "Arabalar":
			{
				if (AnaMenu.DetayArabalar == 0)
				{
					Destroy(gameObject);
				}
				break;
			}
		}
	}
}
