/*
 * Keeps the camera aimed at Otobus; once the bus passes 30 units beyond the camera on z, the
 * camera jumps to bus z+30, a random rounded x within 30 of the bus, and a rounded y from 2 to 10.
 */
using UnityEngine;

public class TakipKamerasi : MonoBehaviour {

	public GameObject Otobus;

	public void Update () {
		if (!(Otobus.transform.position.z <= transform.position.z+30)) {
			Vector3 konumZ = transform.position;
			konumZ.z = Otobus.transform.position.z+30;
			transform.position = konumZ;
			Vector3 konumX = transform.position;
			konumX.x = Mathf.Round(Random.Range(Otobus.transform.position.x-30,Otobus.transform.position.x+30));
			transform.position = konumX;
			Vector3 konumY = transform.position;
			konumY.y = Mathf.Round(Random.Range(1.5f,10));
			transform.position = konumY;
		}
		transform.LookAt(Otobus.transform);
	}
}
