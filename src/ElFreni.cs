/*
 * Toggles the handbrake when its lever is clicked in the 3D view, if the bus is nearly stopped.
 * The shared static ElFreniDurumu, true while the brake is on, is read by the clutch pedal to
 * decide a stall.
 */
using UnityEngine;

[System.Serializable]
public class ElFreni : MonoBehaviour {
		
	public static bool ElFreniDurumu;
	
	public Camera Kamera;	
	public GameObject ElFreniModeli;
	
	public RaycastHit hit;	
	public bool is3d;
	
	public AudioClip ElfreniSesi;
	public AudioClip ElfreniIndirSesi;
	
	public GameObject ElFreniSimgesi;
	public GameObject AnahtarModeli;
	
	private float lastClickTime = 0;
	public float catchTime = 0.5f;
	
	public virtual void  Start () {
	
		ElFreniDurumu = true;
	}
		
	public virtual void  Update () {
	
		if (is3d==true)
		{	
			var ray = Kamera.ScreenPointToRay (Input.mousePosition);	
						
			if (Physics.Raycast(ray, out hit)  )
			{	
				if(Input.GetMouseButtonDown(0)) 
				{				
										
					// Click timing picks the input mode: with DokunmaTipi 0 a click acts only if
					// at least catchTime has passed since the previous one, with 1 only if it came
					// sooner, as a double tap. With catchTime 0.5, clicks at 1.0 and 1.3 s are 0.3
					// apart, so only mode 1 acts on the second.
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
		// Uses the hit stored by the last raycast in Update.
		if (hit.collider.name == "ElFreniModel")
		{
			if (PlayerCar_Script.AracHizi < 3)
			{	
				if (ElFreniDurumu == true)
				{
					ElFreniDurumu = false;				
				
					audio.PlayOneShot(ElfreniIndirSesi);
														
					Vector3 aci = ElFreniModeli.transform.localEulerAngles;
					aci.x = 34;
					ElFreniModeli.transform.localEulerAngles = aci;
										
					// The handbrake icon is switched only while the engine runs.
					if (KontakAnahtari.MotorCalisiyormu==true)
						ElFreniSimgesi.renderer.enabled = false;	
				}
				else
				{
					ElFreniDurumu = true;
					
					audio.PlayOneShot(ElfreniSesi);
					
					Vector3 aci = ElFreniModeli.transform.localEulerAngles;
					aci.x = 0;
					ElFreniModeli.transform.localEulerAngles = aci;
										
					if (KontakAnahtari.MotorCalisiyormu==true)					
						ElFreniSimgesi.renderer.enabled = true;
				}
			}
			else
			{
				if (AnaMenu.WLanguage == "English")
				{
					AnahtarModeli.SendMessage("MesajVer", "Information:\nYou can not use the hand brake on the move.\nYou must stop the vehicle first");
					AnahtarModeli.SendMessage("SimgeGoster","ElFreni");				
				}
				else
				{
					AnahtarModeli.SendMessage("MesajVer", "Bilgi:\nHareket halindeyken el frenini kullanamzsiniz\nOncelikle araci durdurmalisiniz.");			
					AnahtarModeli.SendMessage("SimgeGoster","ElFreni");
				}
			}
		}
	}	
}
