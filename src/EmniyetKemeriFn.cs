/*
 * Fastens and unfastens the seat belt by clicks in the 3D view, with the same single or double tap
 * timing as the handbrake. NesneKimligi picks the role, "Duvar" fastening from the wall belt and
 * "Klips" unfastening at the clip; both share the static EmniyetKemeriTakilimi, so each acts only
 * in the state the other leaves.
 */
using UnityEngine;

[System.Serializable]
public class EmniyetKemeriFn : MonoBehaviour {
		
	public string NesneKimligi = "YOK";
	
	public static bool EmniyetKemeriTakilimi;
	
	public GameObject EmniyetKemeriSimgesi;

	public GameObject EmniyetKemeriDuvardaki; 	
	public GameObject EmniyetKemeriYerdeki; 		
	
	public Camera Kamera;
	
	public RaycastHit hit;
	
	public bool is3d;	
	
	public AudioClip KlipsSesi;
	
	private float lastClickTime = 0;
	public float catchTime = 0.5f;
	
	public virtual void  Start () {
	
		EmniyetKemeriTakilimi = false;
	}
		
	public virtual void  Update () {
	
		if (is3d==true)
		{	
			var ray = Kamera.ScreenPointToRay (Input.mousePosition);	
						
			if (Physics.Raycast(ray, out hit)  )
			{	
				if(Input.GetMouseButtonDown(0)) 
				{				
					if ((Time.time - lastClickTime) >= catchTime)
					{
						if (AnaMenu.DokunmaTipi == 0)
						Algilayici();							
					}
					else
					{					
						if (AnaMenu.DokunmaTipi == 1)
						Algilayici();
					}					
					lastClickTime = Time.time;
				}
			}
		}	
	}	
		
	public virtual void Algilayici ()  
	{	
			
		// Fastening hides the warning icon and the belt on the wall and shows the other belt
		// model.
		if (hit.collider.name =="EmniyetKemeriDuvar" && NesneKimligi == "Duvar" && EmniyetKemeriTakilimi == false)
		{				
			EmniyetKemeriTakilimi = true;							
			EmniyetKemeriSimgesi.renderer.enabled = false;						
			EmniyetKemeriDuvardaki.renderer.enabled = false;
			EmniyetKemeriYerdeki.renderer.enabled = true;				
			audio.PlayOneShot(KlipsSesi);			
		}
			
		if (hit.collider.name == "EmniyetKemeriKlips" && NesneKimligi == "Klips" && EmniyetKemeriTakilimi == true)
		{				
			EmniyetKemeriTakilimi = false;							
			
			// Unfastening brings the warning icon back only while the engine runs.
			if (KontakAnahtari.MotorCalisiyormu==true)
				EmniyetKemeriSimgesi.renderer.enabled = true;												
					
			EmniyetKemeriDuvardaki.renderer.enabled = true;		
			EmniyetKemeriYerdeki.renderer.enabled = false;		
			
			audio.PlayOneShot(KlipsSesi);
		}	
	}	
}
