/*
 * Drives an in-vehicle media unit: each instance is one clickable button, picked out by
 * NesneKimligi, and every instance shares the static mode, channel and flag fields. Update casts a
 * ray from Kamera through the mouse position and, on a click that fits the single- or double-click
 * setting in AnaMenu.DokunmaTipi, calls Algilayici. Algilayici matches the hit collider name and
 * this instance's role, then switches between off, radio and TV. It also steps the shared channel
 * and repositions the three button models. RadyoSec and TvSec then show the current channel on the
 * text display, the audio source or the TV material.
 */
using UnityEngine;

[System.Serializable]
public class Teyp : MonoBehaviour {
	
	/// <summary>
	/// Role of this button instance ("TeypKapat", "TeypFM", "TeypTV", "TeypNext" or "TeypPrev");
	/// Algilayici acts only when both this role and the hit collider name match the same branch.
	/// </summary>
	public string NesneKimligi = "YOK";
	public GameObject TeypGovde;
	public Material TeypMateryal;
	public Material TVMateryal;
	public TextMesh TeypYazi;
	public Camera Kamera;
	public GameObject Dugme;
	public GameObject Diger1;
	public GameObject Diger2;
	public AudioClip DugmeSesi;
	/// <summary>
	/// Kept as a field so Algilayici can read the collider that the last raycast in Update hit.
	/// </summary>
	public RaycastHit hit;
	public bool is3d;
	[System.NonSerialized]
	public static string TeypMode;
	[System.NonSerialized]
	public static int KanalNo;
	[System.NonSerialized]public static bool TvHicAcildimi;
	private float lastClickTime;
	/// <summary>
	/// Seconds within which a second press counts as a double click.
	/// </summary>
	public float catchTime = 0.5f;
	
	public virtual void  Start (){
		TeypMode = "OFF";
		TeypYazi.renderer.enabled = false;
		TvHicAcildimi = false;
		TeypMateryal.SetTexture("_MainTex", (Texture) Resources.Load("Teyp0", typeof(Texture))); 
		TVMateryal.SetTexture("_MainTex", (Texture) Resources.Load("Ekran0", typeof(Texture)));
		
		// Channel is read from PlayerPrefs, defaulting to 1 when the key is absent.
		KanalNo = PlayerPrefs.GetInt("IntercityBusSimulatorKanal", 1);
	}
	
	public virtual void  Update (){
		// Clicks are ignored while KameraKontrol.DokunmaKilidi is set or this camera is disabled.
		if(is3d == true && KameraKontrol.DokunmaKilidi == false && Kamera.enabled == true)
		{
			var ray = Kamera.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit))
			{
				if (Input.GetMouseButtonDown(0))  
				{
					// With DokunmaTipi 1 only a quick second press acts: presses at 10.0 and 10.3
					// give 0.3 < 0.5, so Algilayici runs. With DokunmaTipi 0 only presses at least
					// 0.5 s apart act.
					if (Time.time - lastClickTime < catchTime)
					{
						if(AnaMenu.DokunmaTipi == 1) Algilayici();
					}
					else{
						if(AnaMenu.DokunmaTipi == 0) Algilayici();
					}
					// Updated only when the ray hit some collider, so a press on empty space does
					// not start the double-click window.
					lastClickTime = Time.time;
				}
			}
		}
	}
	
	public virtual void RadyoSec(){
		if(KanalNo == 1)
		{
			TeypYazi.text = "FM - RADIO\nFREE MUSIC";
			// The int overload of Random.Range gives 1 to 3299, so Round changes nothing, and each
			// tune-in starts the clip at a random second.
			TeypGovde.audio.time = Mathf.Round(Random.Range(1, 3300));
			TeypGovde.audio.Play();
		}
		else if(KanalNo == 2)
		{
			TeypYazi.text = "FM - RADIO\nBEST FM";
			TeypGovde.audio.time = Mathf.Round(Random.Range(1, 3300));
			TeypGovde.audio.Play();
		}
		else if(KanalNo == 3)
		{
			TeypYazi.text = "FM - RADIO\nSHOW RADIO";
			TeypGovde.audio.time = Mathf.Round(Random.Range(1, 3300));
			TeypGovde.audio.Play();
		}
		else if(KanalNo == 4)
		{
			TeypYazi.text = "FM - RADIO\nROCKBAND FM";
			TeypGovde.audio.time = Mathf.Round(Random.Range(1, 3300));
			TeypGovde.audio.Play();
		}
		else if(KanalNo == 5)
		{
			TeypYazi.text = "FM - RADIO\nMUSIC TUNNEL";
			TeypGovde.audio.time = Mathf.Round(Random.Range(1, 3300));
			TeypGovde.audio.Play();
		}
	}
	
	public virtual void TvSec(){
		if(KanalNo == 1)
		{
			TeypYazi.text = "TV - MODE\nTRT HABER - NEWS";
			TVMateryal.SetTexture("_MainTex", (Texture) Resources.Load("TV1", typeof(Texture))); 
		}
		else if(KanalNo == 2)
		{
			TeypYazi.text = "TV - MODE\nLALEGUL TV";
			TVMateryal.SetTexture("_MainTex", (Texture) Resources.Load("TV2", typeof(Texture))); 
		}
		else if(KanalNo == 3)
		{
			TeypYazi.text = "TV - MODE\nBELGESEL TV";
			TVMateryal.SetTexture("_MainTex", (Texture) Resources.Load("TV3", typeof(Texture))); 
		}
		else if(KanalNo == 4)
		{
			TeypYazi.text = "TV - MODE\nKRAL TV";
			TVMateryal.SetTexture("_MainTex", (Texture) Resources.Load("TV4", typeof(Texture))); 
		}
		else if(KanalNo == 5)
		{
			TeypYazi.text = "TV - MODE\nNTV SPOR";
			TVMateryal.SetTexture("_MainTex", (Texture) Resources.Load("TV5", typeof(Texture))); 
		}
	}
	
	public virtual void  Algilayici (){
		// The branches are separate ifs, but each tests a different collider name, so one click
		// runs at most one branch; all of them require the engine to be running.
		if(hit.collider.name == "MedyaKapaliDugme" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "TeypKapat" && TeypMode != "OFF")
		{
			TeypMode = "OFF";
			TeypGovde.audio.Stop();
			var konum1 = Dugme.transform.localPosition;
			konum1.y = 0.0003f;
			Dugme.transform.localPosition = konum1;
			
			var konum2 = Diger1.transform.localPosition;
			konum2.y = 0.00046f;
			Diger1.transform.localPosition = konum2;
			
			var konum3 = Diger2.transform.localPosition;
			konum3.y = 0.00046f;
			Diger2.transform.localPosition = konum3;
			TeypYazi.renderer.enabled = false;
			TeypMateryal.SetTexture("_MainTex", (Texture) Resources.Load("Teyp0", typeof(Texture))); 
			TVMateryal.SetTexture("_MainTex", (Texture) Resources.Load("Ekran0", typeof(Texture))); 
			TeypGovde.audio.PlayOneShot(DugmeSesi);
		}
		// The radio branch does not stop the audio itself, because RadyoSec seeks and calls Play;
		// it blanks the TV screen back to Ekran0.
		if(hit.collider.name == "MedyaFM" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "TeypFM" && TeypMode != "RADIO")
		{
			TeypMode = "RADIO";
			TvHicAcildimi = true;
			var konum1 = Dugme.transform.localPosition;
			konum1.y = 0.00025f;
			Dugme.transform.localPosition = konum1;
			
			var konum2 = Diger1.transform.localPosition;
			konum2.y = 0.00045f;
			Diger1.transform.localPosition = konum2;
			
			var konum3 = Diger2.transform.localPosition;
			konum3.y = 0.00046f;
			Diger2.transform.localPosition = konum3;
			TeypYazi.renderer.enabled = true;
			TeypMateryal.SetTexture("_MainTex", (Texture) Resources.Load("Teyp1", typeof(Texture))); 
			TVMateryal.SetTexture("_MainTex", (Texture) Resources.Load("Ekran0", typeof(Texture))); 
			TeypGovde.audio.PlayOneShot(DugmeSesi);
			
			RadyoSec();
		}
		if(hit.collider.name == "MedyaTV" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "TeypTV" && TeypMode != "TV")
		{
			TeypMode = "TV";
			TvHicAcildimi = true;
			// Stops the radio audio before TvSec swaps the screen texture.
			TeypGovde.audio.Stop();
			var konum1 = Dugme.transform.localPosition;
			konum1.y = 0.00025f;
			Dugme.transform.localPosition = konum1;
			
			var konum2 = Diger1.transform.localPosition;
			konum2.y = 0.00045f;
			Diger1.transform.localPosition = konum2;
			
			var konum3 = Diger2.transform.localPosition;
			konum3.y = 0.00046f;
			Diger2.transform.localPosition = konum3;
			TeypYazi.renderer.enabled = true;
			TeypMateryal.SetTexture("_MainTex", (Texture) Resources.Load("Teyp1", typeof(Texture))); 
			TeypGovde.audio.PlayOneShot(DugmeSesi);
			
			TvSec();
		}
		if(hit.collider.name == "MedyaNext" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "TeypNext")
		{
			// In "OFF" mode neither inner branch runs, so Next and Prev do nothing while the unit
			// is off.
			if(TeypMode == "RADIO")
			{
				// Wraps forward: channel 5 becomes 1, and in radio mode that shows "FREE MUSIC".
				if(KanalNo != 5) KanalNo = KanalNo + 1;
				else KanalNo = 1;
				TeypGovde.audio.PlayOneShot(DugmeSesi);
				RadyoSec();
			}
			if(TeypMode == "TV")
			{
				if(KanalNo != 5) KanalNo = KanalNo + 1;
				else KanalNo = 1;
				TeypGovde.audio.PlayOneShot(DugmeSesi);
				TvSec();
			}
		}
		if(hit.collider.name == "MedyaPrev" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "TeypPrev")
		{
			if(TeypMode == "RADIO")
			{
				// Wraps backward: channel 1 becomes 5.
				if(KanalNo != 1) KanalNo = KanalNo - 1;
				else KanalNo = 5;
				TeypGovde.audio.PlayOneShot(DugmeSesi);
				RadyoSec();
			}
			if(TeypMode == "TV")
			{
				if(KanalNo != 1) KanalNo = KanalNo - 1;
				else KanalNo = 5;
				TeypGovde.audio.PlayOneShot(DugmeSesi);
				TvSec();
			}
		}
	}
}
