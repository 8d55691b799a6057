/*
 * Spawns one random vehicle at this point at start. It may first alter its own rotation, then
 * picks one of thirteen prefabs and waits a second. It then clones that prefab at its own position
 * and rotation as a child, so the vehicle follows the spawner.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class OtoyolParakKlonOlusturucu : MonoBehaviour
{
	public GameObject Ambulans;

	public GameObject As950;

	public GameObject Forklift;

	public GameObject KamyonX;

	public GameObject Loader;

	public GameObject Traktor;

	public GameObject OtobusIETT;

	public GameObject ServisMinibus;

	public GameObject TirDorseli;

	public GameObject TirNakliye;

	public GameObject Toros;

	public GameObject YakitTankeri;

	public GameObject YemekServisi;

	public int KlonTipi;

	public virtual IEnumerator Start()
	{
		// Integer bounds exclude the top value, so sans is 0 or 1, and the rotation change happens
		// in half the spawns.
		int sans = (int)Mathf.Round(UnityEngine.Random.Range(0, 2));
		if (sans == 1)
		{
			Quaternion rotation = transform.rotation;
			// This sets the quaternion's y component directly. The clone later takes this rotation
			// because Instantiate uses transform.rotation.
			rotation.y = 108f;
			transform.rotation = rotation;
		}
		// Draws 0 to 12, one value for each case in KlonOlustur, so every prefab is equally
		// likely.
		KlonTipi = (int)Mathf.Round(UnityEngine.Random.Range(0, 13));
		// KlonOlustur runs once, after this wait; calling it again would add another vehicle.
		yield return new UnityEngine.WaitForSeconds(1);
		KlonOlustur();
	}

	public virtual void KlonOlustur()
	{
		// A value outside 0 to 12 matches no case and spawns nothing. If the prefab for the chosen
		// case is unassigned, Instantiate fails.
		switch(KlonTipi)
		{
			case 0:
			{
				GameObject Arac = (GameObject)Instantiate(Ambulans, transform.position, transform.rotation);
				// Parenting ties the vehicle to the spawner, so moving or destroying the spawner
				// moves or destroys the vehicle too.
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 1:
			{
				GameObject Arac = (GameObject)Instantiate(As950, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 2:
			{
				GameObject Arac = (GameObject)Instantiate(Forklift, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 3:
			{
				GameObject Arac = (GameObject)Instantiate(KamyonX, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 4:
			{
				GameObject Arac = (GameObject)Instantiate(Loader, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 5:
			{
				GameObject Arac = (GameObject)Instantiate(Traktor, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 6:
			{
				GameObject Arac = (GameObject)Instantiate(OtobusIETT, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 7:
			{
				GameObject Arac = (GameObject)Instantiate(ServisMinibus, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 8:
			{
				GameObject Arac = (GameObject)Instantiate(TirDorseli, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 9:
			{
				GameObject Arac = (GameObject)Instantiate(TirNakliye, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 10:
			{
				GameObject Arac = (GameObject)Instantiate(Toros, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 11:
			{
				GameObject Arac = (GameObject)Instantiate(YakitTankeri, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
			case 12:
			{
				GameObject Arac = (GameObject)Instantiate(YemekServisi, transform.position, transform.rotation);
				Arac.transform.parent = gameObject.transform;
				break;
			}
		}
	}
}
