/*
 * Lets the player open and close five bus doors by clicking in-scene buttons, each with its own
 * sound and animation. Update casts a ray from the camera on each mouse press, filters the press
 * as a single or double click, and hands the hit to Algilayici. Algilayici matches the hit
 * collider's name and this instance's NesneKimligi to one door, flips that door's static open
 * flag, tilts the button and starts the matching coroutine. Each coroutine waits, plays sounds and
 * runs the door's animation clip forwards to open or backwards to close. The open flags are
 * static, so all instances of the class share them.
 */
using UnityEngine;
using System.Collections;

public class Kapilar : MonoBehaviour
{
    /// <summary>
    /// Decides which door this instance controls: Algilayici acts only when this equals that door's
    /// identity string, and the default "YOK" matches none, so the instance does nothing until it
    /// is set.
    /// </summary>
    public string NesneKimligi = "YOK";
    public Camera Kamera;
    public GameObject Dugme;
    /// <summary>
    /// Filled by the raycast in Update and read by Algilayici in the same frame to learn which
    /// collider was clicked.
    /// </summary>
    public RaycastHit hit;
    public bool is3d = false;
    /// <summary>
    /// One flag per door, shared by every instance. It flips as soon as the button is clicked,
    /// about three seconds before the door animation starts.
    /// </summary>
    public static bool SolOnKapiAcikmi;
    public static bool SolBagajKapiAcikmi;
    public static bool SagOnKapiAcikmi;
    public static bool SagBagajKapiAcikmi;
    public static bool SagArkaKapiAcikmi;

    public GameObject SolOnKapi;
    public GameObject SolBagajKapi;
    public GameObject SagOnKapi;
    public GameObject SagBagajKapi;
    public GameObject SagArkaKapi;

    public AudioClip KapiKapanmaSesi;
    public AudioClip DugmeSesi;
    public AudioClip KapiFis;


    /// <summary>
    /// Time of the last click that hit a collider; Update compares the next click against it.
    /// </summary>
    private float lastClickTime;
    /// <summary>
    /// Clicks closer together than this many seconds count as a double click.
    /// </summary>
    public float catchTime = 0.5f;

    /// <summary>
    /// Every instance's Start sets all five shared flags to closed, not just the flag for its own
    /// door.
    /// </summary>
    void Start()
    {
        SolOnKapiAcikmi = false;
        SolBagajKapiAcikmi = false;
        SagOnKapiAcikmi = false;
        SagBagajKapiAcikmi = false;        
        SagArkaKapiAcikmi = false;
      
    }

    void Update()
    {
        // Input is read only in 3D mode, while the camera's touch lock is off and this instance's
        // camera is enabled.
        if (is3d == true && KameraKontrol.DokunmaKilidi != true && Kamera.enabled ==true)
        {
            Ray ray = Kamera.ScreenPointToRay(Input.mousePosition);

            // Any collider counts here; Algilayici checks which one was hit. A click that hits
            // nothing does not update lastClickTime.
            if (Physics.Raycast(ray, out hit) && Input.GetMouseButtonDown(0))
            {
                // With the last click at 2.0 s, a click at 3.0 s gives 1.0 >= 0.5, a single click
                // that acts only when the touch type is 0. A click at 2.3 s gives 0.3, a double
                // click that acts only when the touch type is 1.
                if ((Time.time - lastClickTime) >= catchTime) 
                {
                    if(AnaMenu.DokunmaTipi == 0) 
                    {
                        Algilayici();
                    }
                }
                else
                {
                    if(AnaMenu.DokunmaTipi == 1) 
                    {
                       Algilayici();
                    }
                }
                // Set after every click that hits a collider, so each fast click in a burst is
                // measured against the one before it.
                lastClickTime = Time.time;
            }            
            
        }
    }

 

  

    // Kapı Acma Kapama

	IEnumerator SolOnKapiAc() 
	{
	    // Opening waits 2 s, plays the first sound, waits 1 s, then plays the clip forwards at
	    // half speed along with the second sound. The door starts moving 3 s after the press.
	    yield return new WaitForSeconds(2);
        audio.PlayOneShot(KapiKapanmaSesi);
		yield return new WaitForSeconds(1);
		SolOnKapi.animation["SolOnKapi"].speed = 0.5f;
		SolOnKapi.animation.CrossFade("SolOnKapi");
        audio.PlayOneShot(KapiFis);
        
    }

	IEnumerator SolOnKapiKapat() 
	{
	    yield return new WaitForSeconds(2);
        audio.PlayOneShot(KapiKapanmaSesi);
		yield return new WaitForSeconds(1);
		// Closing starts the clip at 80% and plays it backwards at half speed. For a 2 s clip, the
		// 1.6 s of clip left to rewind takes 3.2 s.
		SolOnKapi.animation["SolOnKapi"].normalizedTime = 0.8f;
		SolOnKapi.animation["SolOnKapi"].speed = -0.5f;
		SolOnKapi.animation.CrossFade("SolOnKapi");
        audio.PlayOneShot(KapiFis);
		
	}

	/// <summary>
	/// Same open sequence as the left front door, applied to the left luggage door and its own
	/// clip.
	/// </summary>
	IEnumerator SolBagajAc() 
	{
	    yield return new WaitForSeconds(2);
        audio.PlayOneShot(KapiKapanmaSesi); 
		yield return new WaitForSeconds(1);
		SolBagajKapi.animation["SolBagajKapi"].speed = 0.5f;
		SolBagajKapi.animation.CrossFade("SolBagajKapi");
        audio.PlayOneShot(KapiFis);
	}

	/// <summary>
	/// Same close sequence, rewinding the left luggage door's clip from 80%.
	/// </summary>
	IEnumerator SolBagajKapat() 
	{
	    yield return new WaitForSeconds(2);
        audio.PlayOneShot(KapiKapanmaSesi); 
		yield return new WaitForSeconds(1);
		SolBagajKapi.animation["SolBagajKapi"].normalizedTime = 0.8f;
		SolBagajKapi.animation["SolBagajKapi"].speed = -0.5f;
		SolBagajKapi.animation.CrossFade("SolBagajKapi");
        audio.PlayOneShot(KapiFis);
		
	}

    // Sağ Kapılar // 

    IEnumerator SagOnKapiAc()
    {
        // Right front door open sequence; the timing and half-speed playback match the left doors.
        yield return new WaitForSeconds(2); 
        audio.PlayOneShot(KapiKapanmaSesi);
        yield return new WaitForSeconds(1);
        SagOnKapi.animation["SagOnKapi"].speed = 0.5f;
        SagOnKapi.animation.CrossFade("SagOnKapi");
        audio.PlayOneShot(KapiFis);
    }

    IEnumerator SagOnKapiKapat()
    {
        // Right front door close sequence, played backwards from 80% of its clip.
        yield return new WaitForSeconds(2); 
        audio.PlayOneShot(KapiKapanmaSesi);
        yield return new WaitForSeconds(1);
        SagOnKapi.animation["SagOnKapi"].normalizedTime = 0.8f;
        SagOnKapi.animation["SagOnKapi"].speed = -0.5f;
        SagOnKapi.animation.CrossFade("SagOnKapi");
        audio.PlayOneShot(KapiFis);

    }

    IEnumerator SagBagajAc()
    {
        // Right luggage door open sequence.
        yield return new WaitForSeconds(2);
        audio.PlayOneShot(KapiKapanmaSesi);
        yield return new WaitForSeconds(1);
        SagBagajKapi.animation["SagBagajKapi"].speed = 0.5f;
        SagBagajKapi.animation.CrossFade("SagBagajKapi");
        audio.PlayOneShot(KapiFis);
    }

    IEnumerator SagBagajKapat()
    {
        // Right luggage door close sequence.
        yield return new WaitForSeconds(2); 
        audio.PlayOneShot(KapiKapanmaSesi);
        yield return new WaitForSeconds(1);
        SagBagajKapi.animation["SagBagajKapi"].normalizedTime = 0.8f;
        SagBagajKapi.animation["SagBagajKapi"].speed = -0.5f;
        SagBagajKapi.animation.CrossFade("SagBagajKapi");
        audio.PlayOneShot(KapiFis);

    }

    IEnumerator SagOrtaKapiAc()
    {
        yield return new WaitForSeconds(2); 
        audio.PlayOneShot(KapiKapanmaSesi);
        yield return new WaitForSeconds(1);
        // The rear door object plays the clip "SagOrtaKapiX". It is driven by the "SagOrtaKapiBn"
        // collider and tracked by the flag SagArkaKapiAcikmi.
        SagArkaKapi.animation["SagOrtaKapiX"].speed = 0.5f;
        SagArkaKapi.animation.CrossFade("SagOrtaKapiX");
        audio.PlayOneShot(KapiFis);
    }

    IEnumerator SagOrtaKapiKapat()
    {
        yield return new WaitForSeconds(2); 
        audio.PlayOneShot(KapiKapanmaSesi);
        yield return new WaitForSeconds(1);
        // Rear door close sequence, rewinding "SagOrtaKapiX" from 80%.
        SagArkaKapi.animation["SagOrtaKapiX"].normalizedTime = 0.8f;
        SagArkaKapi.animation["SagOrtaKapiX"].speed = -0.5f;
        SagArkaKapi.animation.CrossFade("SagOrtaKapiX");
        audio.PlayOneShot(KapiFis);

    }
    /////////////////// ALGILAMA
    public void Algilayici()
    {

       
        // A door toggles only when the clicked collider is its button, the engine-running flag is
        // true and this instance is configured for that door. The button names and identity
        // strings must match the scene objects exactly.
        if (hit.collider.name == "SolOnKapiBn" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "SolOnKapi")
        {        
            if (SolOnKapiAcikmi == false)
            {
                SolOnKapiAcikmi = true;
                // The button is tilted to 18.5 degrees on X while its door is open and returned to
                // 0 when it is closed, so its tilt shows the flag's state.
                Vector3 aci = Dugme.transform.localEulerAngles;
                aci.x = 18.5f;
                Dugme.transform.localEulerAngles = aci;
                audio.PlayOneShot(DugmeSesi);
                // The coroutine is started by its method name, so the string must match that
                // method's name exactly.
                StartCoroutine("SolOnKapiAc");            
            }
            else
            {
                SolOnKapiAcikmi = false;
                Vector3 aci = Dugme.transform.localEulerAngles;
                aci.x = 0;
                Dugme.transform.localEulerAngles = aci;
                audio.PlayOneShot(DugmeSesi);
                StartCoroutine("SolOnKapiKapat");            
            
            }        
        
        
        }

        // Left luggage door: the same toggle, checked against "SolBagajBn" and the identity
        // "SolBagajKapi".
        if (hit.collider.name == "SolBagajBn" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "SolBagajKapi")
        {       
            if (SolBagajKapiAcikmi == false)
            {
                SolBagajKapiAcikmi = true;
                Vector3 aci = Dugme.transform.localEulerAngles;
                aci.x = 18.5f;
                Dugme.transform.localEulerAngles = aci;
                audio.PlayOneShot(DugmeSesi);            
                StartCoroutine("SolBagajAc");
            }
            else
            {
                SolBagajKapiAcikmi = false;
                Vector3 aci = Dugme.transform.localEulerAngles;
                aci.x = 0;
                Dugme.transform.localEulerAngles = aci;
                audio.PlayOneShot(DugmeSesi);          
                StartCoroutine("SolBagajKapat");            
            }       
        }


        // Right front door toggle, using "SagOnKapiBn" and the identity "SagOnKapi".
        if (hit.collider.name == "SagOnKapiBn" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "SagOnKapi")
        {        
            if (SagOnKapiAcikmi == false)
            {
                SagOnKapiAcikmi = true;
                Vector3 aci = Dugme.transform.localEulerAngles;
                aci.x = 18.5f;
                Dugme.transform.localEulerAngles = aci;
                audio.PlayOneShot(DugmeSesi);
                StartCoroutine("SagOnKapiAc");
            }
            else
            {
                SagOnKapiAcikmi = false;
                Vector3 aci = Dugme.transform.localEulerAngles;
                aci.x = 0;
                Dugme.transform.localEulerAngles = aci;
                audio.PlayOneShot(DugmeSesi);            
                StartCoroutine("SagOnKapiKapat");            
            
            }        
        
        
        }

        // Right luggage door toggle, using "SagBagajBn" and the identity "SagBagajKapi".
        if (hit.collider.name == "SagBagajBn" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "SagBagajKapi")
        {            
            if (SagBagajKapiAcikmi == false)
            {
                SagBagajKapiAcikmi = true;
                Vector3 aci = Dugme.transform.localEulerAngles;
                aci.x = 18.5f;
                Dugme.transform.localEulerAngles = aci;
                audio.PlayOneShot(DugmeSesi);             
                StartCoroutine("SagBagajAc");
            }
            else
            {
                SagBagajKapiAcikmi = false;
                Vector3 aci = Dugme.transform.localEulerAngles;
                aci.x = 0;
                Dugme.transform.localEulerAngles = aci;
                audio.PlayOneShot(DugmeSesi);            
                StartCoroutine("SagBagajKapat");            
            }       
        }

        // The rear door uses the "SagOrtaKapiBn" collider and the identity "SagOrtaKapi", and it
        // stores its state in SagArkaKapiAcikmi.
        if (hit.collider.name == "SagOrtaKapiBn" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "SagOrtaKapi")
        {        
            if (SagArkaKapiAcikmi == false)
            {
                SagArkaKapiAcikmi = true;
                Vector3 aci = Dugme.transform.localEulerAngles;
                aci.x = 18.5f;
                Dugme.transform.localEulerAngles = aci;
                audio.PlayOneShot( DugmeSesi);
                
                StartCoroutine("SagOrtaKapiAc");
            }
            else
            {
                SagArkaKapiAcikmi = false;
                Vector3 aci = Dugme.transform.localEulerAngles;
                aci.x = 0;
                Dugme.transform.localEulerAngles = aci;
                audio.PlayOneShot(DugmeSesi);
              
                StartCoroutine("SagOrtaKapiKapat");
            }        
        
        }
    }

}
