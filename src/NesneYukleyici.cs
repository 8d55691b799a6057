/*
 * Start runs as a coroutine that reads NesneKimligi and either waits and then spawns a building,
 * person or car prefab as this object's child, or destroys this placeholder when the matching
 * AnaMenu detail setting is not 1.
 */
using UnityEngine;
using System.Collections;

public class NesneYukleyici : MonoBehaviour {

	public string NesneKimligi = "YOK";
	public GameObject Arabams;
	public GameObject Insans;
	public GameObject Binas;

	/// <summary>
	/// Delays differ by kind (buildings 1 s, cars 2 s, people 3 s); the default "YOK" matches no
	/// case, so nothing spawns and the object stays.
	/// </summary>
	public IEnumerator Start () {
		switch (NesneKimligi) {
		   case "Bina":
			if (AnaMenu.DetayBinalar == 1) {
				yield return new WaitForSeconds(1);
				GameObject Bna;
				Bna = (GameObject) Instantiate(Binas, transform.position, transform.rotation);
				Bna.transform.parent = gameObject.transform;
			} else {
				Destroy(gameObject);
			}
			break;
		   case "Insan":
			if (AnaMenu.DetayInsanlar == 1) {
				yield return new WaitForSeconds(3);
				GameObject Ins;
				Ins = (GameObject) Instantiate(Insans, transform.position, transform.rotation);
				Ins.transform.parent = gameObject.transform;
			} else {
				Destroy(gameObject);
			}
			break;
		   case "Araba":
			if (AnaMenu.DetayArabalar == 1) {
				yield return new WaitForSeconds(2);
				GameObject Crs;
				Crs = (GameObject) Instantiate(Arabams, transform.position, transform.rotation);
				Crs.transform.parent = gameObject.transform;
			} else {
				Destroy(gameObject);
			}
			break;
		  }
	}
}
