/*
 * Spawns one randomly chosen traffic vehicle prefab as a child of this spawner point, or removes
 * the spawner when AnaMenu.ShowTraffic is 0. Start checks the setting and then calls ArabaOlustur,
 * which draws an index from 0 to 19 and instantiates the matching prefab at the spawner's position
 * and rotation.
 */
using UnityEngine;

public class TrafikAraci : MonoBehaviour {

	/// <summary>
	/// Twenty vehicle prefabs; ArabaOlustur uses each field exactly once, so every prefab has the
	/// same one-in-twenty chance.
	/// </summary>
	public GameObject Araba01;
	public GameObject Araba02;
	public GameObject Araba03;
	public GameObject Araba04;
	public GameObject Araba05;
	public GameObject Araba06;
	public GameObject Araba07;
	public GameObject Araba08;
	public GameObject Araba09;
	public GameObject Araba10;
	public GameObject Araba11;
	public GameObject Araba12;
	public GameObject Araba13;
	public GameObject Araba14;
	public GameObject Araba15;
	public GameObject Araba16;
	public GameObject Araba17;
	public GameObject Araba18;
	public GameObject Araba19;
	public GameObject Araba20;
	public bool UzunAracCiksin;

	public void Start () {
		// A ShowTraffic value of 0 removes the spawner before anything is created; any other value
		// spawns one vehicle.
		if (AnaMenu.ShowTraffic == 0) {
			Destroy(gameObject);
		} else {
			ArabaOlustur();
		}
	}

	/// <summary>
	/// Each call adds another vehicle under the same spawner, since nothing already spawned is
	/// cleared first.
	/// </summary>
	public void ArabaOlustur () {
		// The int overload of Random.Range excludes its max, so the index runs 0 to 19 and
		// Mathf.Round leaves it unchanged; every value has a case.
		int AracNumarasi = (int)Mathf.Round(Random.Range(0,20));
		switch (AracNumarasi) {
			case 0:
				GameObject Otto;
				Otto = (GameObject) Instantiate(Araba01, transform.position, transform.rotation);
				// Parenting to the spawner means the vehicle moves with it and is destroyed along
				// with it.
				Otto.transform.parent = gameObject.transform;
				break;
			case 1:
				GameObject Otto2;
				Otto2 = (GameObject) Instantiate(Araba02, transform.position, transform.rotation);
				Otto2.transform.parent = gameObject.transform;
				break;
			case 2:
				GameObject Otto3;
				Otto3 = (GameObject) Instantiate(Araba03, transform.position, transform.rotation);
				Otto3.transform.parent = gameObject.transform;
				break;
			case 3:
				GameObject Otto4;
				Otto4 = (GameObject) Instantiate(Araba04, transform.position, transform.rotation);
				Otto4.transform.parent = gameObject.transform;
				break;
			case 4:
				GameObject Otto5;
				Otto5 = (GameObject) Instantiate(Araba05, transform.position, transform.rotation);
				Otto5.transform.parent = gameObject.transform;
				break;
			case 5:
				GameObject Otto6;
				Otto6 = (GameObject) Instantiate(Araba06, transform.position, transform.rotation);
				Otto6.transform.parent = gameObject.transform;
				break;
			case 6:
				GameObject Otto7;
				Otto7 = (GameObject) Instantiate(Araba07, transform.position, transform.rotation);
				Otto7.transform.parent = gameObject.transform;
				break;
			case 7:
				GameObject Otto8;
				Otto8 = (GameObject) Instantiate(Araba08, transform.position, transform.rotation);
				Otto8.transform.parent = gameObject.transform;
				break;
			case 8:
				GameObject Otto9;
				Otto9 = (GameObject) Instantiate(Araba09, transform.position, transform.rotation);
				Otto9.transform.parent = gameObject.transform;
				break;
			// Case numbers do not follow field numbers from here on: case 9 uses Araba18, 15 uses
			// Araba19, 17 uses Araba10 and 18 uses Araba16, which still covers all twenty fields
			// once.
			case 9:
				GameObject Otto10;
				Otto10 = (GameObject) Instantiate(Araba18, transform.position, transform.rotation);
				Otto10.transform.parent = gameObject.transform;
				break;
			case 10:
				GameObject Otto11;
				Otto11 = (GameObject) Instantiate(Araba11, transform.position, transform.rotation);
				Otto11.transform.parent = gameObject.transform;
				break;
			case 11:
				GameObject Otto12;
				Otto12 = (GameObject) Instantiate(Araba12, transform.position, transform.rotation);
				Otto12.transform.parent = gameObject.transform;
				break;
			case 12:
				GameObject Otto13;
				Otto13 = (GameObject) Instantiate(Araba13, transform.position, transform.rotation);
				Otto13.transform.parent = gameObject.transform;
				break;
			case 13:
				GameObject Otto14;
				Otto14 = (GameObject) Instantiate(Araba14, transform.position, transform.rotation);
				Otto14.transform.parent = gameObject.transform;
				break;
			case 14:
				GameObject Otto15;
				Otto15 = (GameObject) Instantiate(Araba15, transform.position, transform.rotation);
				Otto15.transform.parent = gameObject.transform;
				break;
			case 15:
				GameObject Otto16;
				Otto16 = (GameObject) Instantiate(Araba19, transform.position, transform.rotation);
				Otto16.transform.parent = gameObject.transform;
				break;
			case 16:
				GameObject Otto17;
				Otto17 = (GameObject) Instantiate(Araba17, transform.position, transform.rotation);
				Otto17.transform.parent = gameObject.transform;
				break;
			case 17:
				GameObject Otto18;
				Otto18 = (GameObject) Instantiate(Araba10, transform.position, transform.rotation);
				Otto18.transform.parent = gameObject.transform;
				break;
			case 18:
				GameObject Otto19;
				Otto19 = (GameObject) Instantiate(Araba16, transform.position, transform.rotation);
				Otto19.transform.parent = gameObject.transform;
				break;
			// Case 19 is the top of the range, so no default branch is reached.
			case 19:
				GameObject Otto20;
				Otto20 = (GameObject) Instantiate(Araba20, transform.position, transform.rotation);
				Otto20.transform.parent = gameObject.transform;
				break;
		}
	}
}
