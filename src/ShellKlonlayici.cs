using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ShellKlonlayici : MonoBehaviour
{
	public GameObject Pompa;

	public GameObject Ambulans;

	public GameObject As950;

	public GameObject Forklift;

	public GameObject KamyonX;

	public GameObject Loader;

	public GameObject Otobus;

	public GameObject OtobusIETT;

	public GameObject ServisMinibus;

	public GameObject TirDorseli;

	public GameObject TirNakliye;

	public GameObject Toros;

	public GameObject YakitTankeri;

	public GameObject YemekServisi;

	[NonSerialized]
	public static int BenzinYeri;

	public int KlonYeri;

	public int KlonTipi;

	public virtual IEnumerator Start()
	{
		// The value runs from 0 to 24, but KlonOlustur only spawns for 0 to 12, so roughly half of
		// the spots that get no pump stay empty.
		KlonTipi = (int)Mathf.Round(UnityEngine.Random.Range(0, 25));
		// The wait gives ShellGovde.Start time to pick BenzinYeri, because a value read before
		// that may still be the default 0.
		yield return new WaitForSeconds(1f);
		// BenzinYeri is static and shared, so exactly one spawner whose KlonYeri matches gets the
		// pump. This holds only when the KlonYeri values 0 to 4 are each used once.
		int benzinYeri = BenzinYeri;
		// Any BenzinYeri outside 0 to 4 spawns nothing at all, not even a vehicle.
		if (benzinYeri == 0)
		{
			if (KlonYeri == 0)
			{
				// The clone is parented to this spawner and gets the name "Pompa(Clone)", which
				// ShellDialogum searches for.
				GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Pompa, transform.position, transform.rotation);
				gameObject.transform.parent = base.gameObject.transform;
			}
			else
			{
				KlonOlustur();
			}
		}
		else if (benzinYeri == 1)
		{
			if (KlonYeri == 1)
			{
				GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(Pompa, transform.position, transform.rotation);
				gameObject2.transform.parent = base.gameObject.transform;
			}
			else
			{
				KlonOlustur();
			}
		}
		else if (benzinYeri == 2)
		{
			if (KlonYeri == 2)
			{
				GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(Pompa, transform.position, transform.rotation);
				gameObject3.transform.parent = base.gameObject.transform;
			}
			else
			{
				KlonOlustur();
			}
		}
		else if (benzinYeri == 3)
		{
			if (KlonYeri == 3)
			{
				GameObject gameObject4 = (GameObject)UnityEngine.Object.Instantiate(Pompa, transform.position, transform.rotation);
				gameObject4.transform.parent = base.gameObject.transform;
			}
			else
			{
				KlonOlustur();
			}
		}
		else if (benzinYeri == 4)
		{
			if (KlonYeri == 4)
			{
				GameObject gameObject5 = (GameObject)UnityEngine.Object.Instantiate(Pompa, transform.position, transform.rotation);
				gameObject5.transform.parent = base.gameObject.transform;
			}
			else
			{
				KlonOlustur();
			}
		}
	}

	/// <summary>
	/// This spawns the prefab matching KlonTipi at this spawner's pose and parents it here. Values
	/// above 12 leave the spot empty.
	/// </summary>
	public virtual void KlonOlustur()
	{
		int klonTipi = KlonTipi;
		if (klonTipi == 0)
		{
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Ambulans, transform.position, transform.rotation);
			gameObject.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 1)
		{
			GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(As950, transform.position, transform.rotation);
			gameObject2.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 2)
		{
			GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(Forklift, transform.position, transform.rotation);
			gameObject3.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 3)
		{
			GameObject gameObject4 = (GameObject)UnityEngine.Object.Instantiate(KamyonX, transform.position, transform.rotation);
			gameObject4.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 4)
		{
			GameObject gameObject5 = (GameObject)UnityEngine.Object.Instantiate(Loader, transform.position, transform.rotation);
			gameObject5.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 5)
		{
			GameObject gameObject6 = (GameObject)UnityEngine.Object.Instantiate(Otobus, transform.position, transform.rotation);
			gameObject6.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 6)
		{
			GameObject gameObject7 = (GameObject)UnityEngine.Object.Instantiate(OtobusIETT, transform.position, transform.rotation);
			gameObject7.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 7)
		{
			GameObject gameObject8 = (GameObject)UnityEngine.Object.Instantiate(ServisMinibus, transform.position, transform.rotation);
			gameObject8.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 8)
		{
			GameObject gameObject9 = (GameObject)UnityEngine.Object.Instantiate(TirDorseli, transform.position, transform.rotation);
			gameObject9.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 9)
		{
			GameObject gameObject10 = (GameObject)UnityEngine.Object.Instantiate(TirNakliye, transform.position, transform.rotation);
			gameObject10.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 10)
		{
			GameObject gameObject11 = (GameObject)UnityEngine.Object.Instantiate(Toros, transform.position, transform.rotation);
			gameObject11.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 11)
		{
			GameObject gameObject12 = (GameObject)UnityEngine.Object.Instantiate(YakitTankeri, transform.position, transform.rotation);
			gameObject12.transform.parent = base.gameObject.transform;
		}
		else if (klonTipi == 12)
		{
			GameObject gameObject13 = (GameObject)UnityEngine.Object.Instantiate(YemekServisi, transform.position, transform.rotation);
			gameObject13.transform.parent = base.gameObject.transform;
		}
	}
}
