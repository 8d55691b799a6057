/*
 * One script serves two roles chosen by NesneKimligi: as "DireksiyonSimidi" it turns the steering
 * wheel with device tilt and shows money and distance, and as "Korna" it plays the horn when the
 * horn button is clicked in the 3D view.
 */
using UnityEngine;

[System.Serializable]
public class DireksiyonKontolleri : MonoBehaviour {

	public string NesneKimligi;

	public GameObject DireksiyonSimidi;	
	
	public GUIText ToplamParaGUI;
	public GUIText ToplamKmGUI;	
	
	public Camera Kamera;
	public GameObject Korna;
	
	public RaycastHit hit;	
	public bool is3d;	

	public GameObject Tekerlek;	
	public virtual void  Start () {
		
		if (NesneKimligi == "DireksiyonSimidi")
		{	
			// Money defaults to 1000 and distance to 0 when nothing is saved; Update redraws both
			// each frame from AnaMenu.
			AnaMenu.ToplamPara = PlayerPrefs.GetInt ("AnadoluBusSimulatorPara", 1000);
			AnaMenu.ToplamKm = PlayerPrefs.GetInt ("AnadoluBusSimulatorKm", 0);		
						
			ToplamParaGUI.text = AnaMenu.ToplamPara + " TL";
			
			if (AnaMenu.ToplamKm < 1000)
				ToplamKmGUI.text = "0 KM";		
			else								
				ToplamKmGUI.text = AnaMenu.ToplamKm / 1000 + " KM";			
		}
	}
	
	public virtual void Update () {

		if (NesneKimligi =="DireksiyonSimidi")
		{		
			// Sideways tilt divided by 1.2 is written straight into the y component of the local
			// rotation quaternion, keeping x, z and w.
			float DSAci = Input.acceleration.x;			
			DSAci /=1.2f;										
			Quaternion DSRotasyon;								
			DSRotasyon = DireksiyonSimidi.transform.localRotation;												
			DSRotasyon.y = DSAci;												
			DireksiyonSimidi.transform.localRotation = DSRotasyon;						
			
			ToplamParaGUI.text = AnaMenu.ToplamPara + " TL";
			
			if (AnaMenu.ToplamKm < 1000)
				ToplamKmGUI.text = "0 KM";		
			else								
				ToplamKmGUI.text = AnaMenu.ToplamKm / 1000 + " KM";		
		}
		
		if (NesneKimligi == "Korna" && is3d == true && Kamera.enabled == true)
		{
				var ray = Kamera.ScreenPointToRay (Input.mousePosition);			
				if (Physics.Raycast(ray, out hit)  )
				{				
					if(Input.GetMouseButtonDown( 0 ) && hit.collider.name == "KornaBn")
					Korna.audio.Play();					
				}		
		}
	}
}
