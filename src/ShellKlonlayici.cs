/*
 * Fills one slot per instance after a one-second delay. The slot whose KlonYeri equals the shared
 * BenzinYeri gets the pump prefab, and every other slot gets the vehicle prefab picked by its own
 * random KlonTipi. Start draws KlonTipi, waits so that ShellGovde.Start can set BenzinYeri, then
 * either instantiates the pump or calls KlonOlustur. Each spawned object takes the spawner's
 * position and rotation and is parented to it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ShellKlonlayici : MonoBehaviour
{
	/// <summary>
	/// Prefab placed at the one slot chosen by BenzinYeri.
	/// </summary>
	public GameObject Pompa;

	/// <summary>
	/// Vehicle prefabs; KlonOlustur maps KlonTipi 0 to 12 onto them in the order they are declared
	/// here.
	/// </summary>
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

	/// <summary>
	/// Set by ShellGovde.Start to a value from 0 to 4 and read by every spawner.
	/// </summary>
	[NonSerialized]
	public static int BenzinYeri;

	/// <summary>
	/// Slot index for this spawner, compared with BenzinYeri.
	/// </summary>
	public int KlonYeri;

	public int KlonTipi;

	public virtual IEnumerator Start()
	{
		// The integer overload of Random.Range excludes its maximum, so KlonTipi is 0 to 24. Only
		// 0 to 12 have a prefab, so a draw such as 17 leaves the slot empty, about 12 times in 25.
		KlonTipi = (int)Mathf.Round(UnityEngine.Random.Range(0, 25));
		// The delay gives ShellGovde.Start time to set BenzinYeri, because Unity does not fix the
		// order of Start calls between objects.
		yield return new WaitForSeconds(1f);
		// BenzinYeri is static and shared, so exactly one spawner whose KlonYeri matches gets the
		// pump. This holds only when the KlonYeri values 0 to 4 are each used once.
		// Any BenzinYeri outside 0 to 4 spawns nothing at all, not even a vehicle.
		if (BenzinYeri == 0)
		{
			if (KlonYeri == 0)
			{
				// Parenting keeps the pump with the spawner, and its instance name ends in
				// (Clone), which is what ShellDialogum.Start finds after its longer wait.
				GameObject klon = (GameObject)UnityEngine.Object.Instantiate(Pompa, transform.position, transform.rotation);
				klon.transform.parent = gameObject.transform;
			}
			else
			{
				// Slots without the pump get a random vehicle, or none.
				KlonOlustur();
			}
		}
		else if (BenzinYeri == 1)
		{
			if (KlonYeri == 1)
			{
				GameObject klon = (GameObject)UnityEngine.Object.Instantiate(Pompa, transform.position, transform.rotation);
				klon.transform.parent = gameObject.transform;
			}
			else
			{
				KlonOlustur();
			}
		}
		else if (BenzinYeri == 2)
		{
			if (KlonYeri == 2)
			{
				GameObject klon = (GameObject)UnityEngine.Object.Instantiate(Pompa, transform.position, transform.rotation);
				klon.transform.parent = gameObject.transform;
			}
			else
			{
				KlonOlustur();
			}
		}
		else if (BenzinYeri == 3)
		{
			if (KlonYeri == 3)
			{
				GameObject klon = (GameObject)UnityEngine.Object.Instantiate(Pompa, transform.position, transform.rotation);
				klon.transform.parent = gameObject.transform;
			}
			else
			{
				KlonOlustur();
			}
		}
		else if (BenzinYeri == 4)
		{
			if (KlonYeri == 4)
			{
				GameObject klon = (GameObject)UnityEngine.Object.Instantiate(Pompa, transform.position, transform.rotation);
				klon.transform.parent = gameObject.transform;
			}
			else
			{
				KlonOlustur();
			}
		}
	}

	/// <summary>
	/// Turns KlonTipi into one instantiated vehicle; values above 12 fall through every branch and
	/// create nothing.
	/// </summary>
	public virtual void KlonOlustur()
	{
		if (KlonTipi == 0)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(Ambulans, transform.position, transform.rotation);
			// Parenting ties the vehicle's transform and lifetime to the spawner.
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 1)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(As950, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 2)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(Forklift, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 3)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(KamyonX, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 4)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(Loader, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 5)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(Otobus, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 6)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(OtobusIETT, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 7)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(ServisMinibus, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 8)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(TirDorseli, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 9)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(TirNakliye, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 10)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(Toros, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 11)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(YakitTankeri, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
		else if (KlonTipi == 12)
		{
			GameObject klon = (GameObject)UnityEngine.Object.Instantiate(YemekServisi, transform.position, transform.rotation);
			klon.transform.parent = gameObject.transform;
		}
	}
}
