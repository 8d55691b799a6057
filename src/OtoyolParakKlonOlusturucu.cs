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

	public OtoyolParakKlonOlusturucu()
	{
	}

	/// <summary>
	/// Roughly half the time the rotation is changed before the vehicle is spawned. Random.Range(0,
	/// 2) gives 0 or 1.
	/// </summary>
	public virtual IEnumerator Start()
	{
		int x = (int)Mathf.Round(UnityEngine.Random.Range(0, 2));
		if (x == 1)
		{
			Quaternion rotation = transform.rotation;
			rotation.y = 108f;
			transform.rotation = rotation;
		}
		// Random.Range(0, 13) gives 0..12, which matches the 13 cases, so a vehicle is always
		// spawned.
		KlonTipi = (int)Mathf.Round(UnityEngine.Random.Range(0, 13));
		// Spawning waits a second after Start, so the rotation above is already applied to the
		// copy.
		yield return new UnityEngine.WaitForSeconds(1);
		KlonOlustur();
	}

	/// <summary>
	/// Spawns the chosen vehicle at this spot with its rotation and parents it here, so it moves
	/// and is removed along with the spot.
	/// </summary>
	public virtual void KlonOlustur()
	{
		switch(KlonTipi)
		{
			case 0:
			{
				GameObject Bna = (GameObject)Instantiate(Ambulans, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 1:
			{
				GameObject Bna = (GameObject)Instantiate(As950, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 2:
			{
				GameObject Bna = (GameObject)Instantiate(Forklift, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 3:
			{
				GameObject Bna = (GameObject)Instantiate(KamyonX, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 4:
			{
				GameObject Bna = (GameObject)Instantiate(Loader, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 5:
			{
				GameObject Bna = (GameObject)Instantiate(Traktor, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 6:
			{
				GameObject Bna = (GameObject)Instantiate(OtobusIETT, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 7:
			{
				GameObject Bna = (GameObject)Instantiate(ServisMinibus, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 8:
			{
				GameObject Bna = (GameObject)Instantiate(TirDorseli, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 9:
			{
				GameObject Bna = (GameObject)Instantiate(TirNakliye, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 10:
			{
				GameObject Bna = (GameObject)Instantiate(Toros, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 11:
			{
				GameObject Bna = (GameObject)Instantiate(YakitTankeri, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
			case 12:
			{
				GameObject Bna = (GameObject)Instantiate(YemekServisi, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
				break;
			}
		}
	}

	public virtual void Main()
	{
	}
}
