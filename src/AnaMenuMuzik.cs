/*
 * Picks one of five clips at random, plays it once, and keeps this object alive across scene loads
 * until scene index 3 loads.
 */
using UnityEngine;

public class AnaMenuMuzik : MonoBehaviour {

	public AudioClip Muzik1;
	public AudioClip Muzik2;
	public AudioClip Muzik3;
	public AudioClip Muzik4;
	public AudioClip Muzik5;

	public static bool Olustu;

	public void Awake () {
		// The static flag lets only the first instance survive; copies created by later scene
		// loads destroy themselves.
		if (!Olustu) {
			DontDestroyOnLoad(transform.gameObject);
			Olustu = true;

			// The int overload of Random.Range excludes 5, so the value is 0 to 4.
			int muzikSecimi=(int)Mathf.Round(Random.Range(0,5));
			switch (muzikSecimi) {
				case 0:
					audio.PlayOneShot(Muzik1);
					break;
				case 1:
					audio.PlayOneShot(Muzik2);
					break;
				case 2:
					audio.PlayOneShot(Muzik3);
					break;
				case 3:
					audio.PlayOneShot(Muzik4);
					break;
				case 4:
					audio.PlayOneShot(Muzik5);
					break;
			}
		     } else {
			Destroy(gameObject);
		     }
	}

	public void OnLevelWasLoaded () {
		if (Application.loadedLevel == 3) {
			Destroy(gameObject);
			Olustu = false;
		}
	}
}
