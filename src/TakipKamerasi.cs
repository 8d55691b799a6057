using UnityEngine;

public class TakipKamerasi : MonoBehaviour {

	public GameObject Otobus;

	public void Update () {
		// Jumps only once the bus is more than 30 units ahead in z.
		if (!(Otobus.transform.position.z <= transform.position.z+30)) {
			float z = Otobus.transform.position.z+30;
			Vector3 vector1 =transform.position;
			vector1.z = z;
			transform.position = vector1;
			float x = Mathf.Round(Random.Range(Otobus.transform.position.x-30,Otobus.transform.position.x+30));
			Vector3 vector2 = transform.position;
			vector2.x = x;
			transform.position = vector2;
			// Rounding a 1.5..10 pick gives whole heights from 2 to 10.
			float y = Mathf.Round(Random.Range(1.5f,10));
			Vector3 vector3 = transform.position;
			vector3.y = y;
			transform.position = vector3;
		}
		// Runs every frame, so the camera turns to follow the bus between jumps.
		transform.LookAt(Otobus.transform);
	}
}
