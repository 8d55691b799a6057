/*
 * Shows the end-of-trip result panel and pays out the trip. When an object tagged "Otobus" enters
 * this trigger, the game pauses and DilAyarla fills the labels from LevelSelect's selected city,
 * distance and fee, with AnaMenu.MemnuniyetPuani as a bonus. All twelve GUI elements are then
 * shown. Clicking the instance whose NesneKimligi is "KapatButonu" adds fee plus bonus to the
 * money, saves money, distance and fuel, and reloads scene 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SonucDialog : MonoBehaviour
{
	public string NesneKimligi = "YOK";
	public GUITexture gr;
	public GUIText Baslik,HedefSehir,TotalKmYol,Kazanc,Bahsis,HedefSehirSonuc;
	public GUIText TotalKmYolSonuc,KazancSonuc,BahsisSonuc,ToplamKazanilanPara,OkDugmesi;
	public GameObject DortlulerDugmesiKayit;
	
	public void Start()
	{
		// These lookups by exact scene object name replace any inspector assignment; if an object
		// is renamed, Find returns null and the GetComponent call on it throws.
		gr = GameObject.Find("ResultDialog").GetComponent(typeof(GUITexture)) as GUITexture;
		Baslik = GameObject.Find("Result_Baslik_Yazi").GetComponent(typeof(GUIText)) as GUIText;
		HedefSehir = GameObject.Find("Result_Destination_Yazi").GetComponent(typeof(GUIText)) as GUIText;
		TotalKmYol = GameObject.Find("Result_TotalDistance_Yazi").GetComponent(typeof(GUIText)) as GUIText;
		Kazanc = GameObject.Find("Result_EarnedFee_Yazi").GetComponent(typeof(GUIText)) as GUIText;
		Bahsis = GameObject.Find("Result_Fare_Yazi").GetComponent(typeof(GUIText)) as GUIText;
		HedefSehirSonuc = GameObject.Find("Result_RESDestination_Yazi").GetComponent(typeof(GUIText)) as GUIText;
		TotalKmYolSonuc = GameObject.Find("Result_RESTotalDistance_Yazi").GetComponent(typeof(GUIText)) as GUIText;
		KazancSonuc = GameObject.Find("Result_RESEarnedFee_Yazi").GetComponent(typeof(GUIText)) as GUIText;
		BahsisSonuc = GameObject.Find("Result_RESFare_Yazi").GetComponent(typeof(GUIText)) as GUIText;
		ToplamKazanilanPara = GameObject.Find("Result_Total_Yazi").GetComponent(typeof(GUIText)) as GUIText;
		OkDugmesi = GameObject.Find("Result_OK_Yazi").GetComponent(typeof(GUIText)) as GUIText;
	}

	public IEnumerator OnMouseDown()
	{
		if(NesneKimligi =="KapatButonu")
		{
			// Time has to run again before the wait, because WaitForSeconds counts scaled time;
			// with the timeScale of 0 set on trigger entry, the two-second pause would never end.
			Time.timeScale = 1;
			int BahsisParasi = AnaMenu.MemnuniyetPuani;
			// This is the same sum DilAyarla displays: a fee of 150 and a satisfaction score of 25
			// add 175 to ToplamPara.
			int ToplamSonucParasi = LevelSelect.SeciliPara + BahsisParasi;
			// This adds to the saved total once: a second click before the reload matches no case.
			NesneKimligi = "YOK";
			AnaMenu.ToplamPara += ToplamSonucParasi;
			PlayerPrefs.SetInt("AnadoluBusSimulatorPara",AnaMenu.ToplamPara);
			PlayerPrefs.SetInt("AnadoluBusSimulatorKm",AnaMenu.ToplamKm);
			PlayerPrefs.SetFloat("AnadoluBusSimulatorBenzin",AnaMenu.ToplamBenzinMiktari);
			if(AnaMenu.VideoKayit == 1){DortlulerDugmesiKayit.SendMessage("Durdur");DortlulerDugmesiKayit.SendMessage("Paylas");}
			yield return new WaitForSeconds(2);
			Application.LoadLevel(0);	
		}
	}
	
	public void OnTriggerEnter(Collider Nesne)
    {
		if (Nesne.tag == "Otobus")
		{
			// This freezes the bus while the panel is open, and only the close click sets time
			// running again.
			Time.timeScale = 0;
			DilAyarla();
			gr.enabled = true;
			Baslik.enabled = true;
			HedefSehir.enabled = true;
			TotalKmYol.enabled = true;
			Kazanc.enabled = true;
			Bahsis.enabled = true;
			HedefSehirSonuc.enabled = true;
			TotalKmYolSonuc.enabled = true;
			KazancSonuc.enabled = true;
			BahsisSonuc.enabled = true;
			ToplamKazanilanPara.enabled = true;
			OkDugmesi.enabled = true;	
		} 
    }
    
    public void DilAyarla()
    {
    	if(AnaMenu.WLanguage == "English")
    	{
			int BahsisParasi = AnaMenu.MemnuniyetPuani;
			Baslik.text = "Mission Result";
			HedefSehir.text = "Destination:";
			TotalKmYol.text = "Total Distance:";
			Kazanc.text = "Earned Fee:";
			Bahsis.text = "Satisfaction Fare:";
			HedefSehirSonuc.text = LevelSelect.SeciliSehir;
			// Concatenating onto "" turns the number into text, so a distance of 320 shows as "320
			// Km".
			TotalKmYolSonuc.text = "" + LevelSelect.SeciliMesafe + " Km";
			KazancSonuc.text = "" + LevelSelect.SeciliPara + " Tl";
			BahsisSonuc.text = "" + BahsisParasi + " Tl";
			int ToplamSonucParasi = LevelSelect.SeciliPara + BahsisParasi;
			ToplamKazanilanPara.text = "Earned: " + ToplamSonucParasi + " Tl";
			OkDugmesi.text = "Close";
		}
		else
		{
			int BahsisParasi = AnaMenu.MemnuniyetPuani;
			Baslik.text = "Gorev Sonucu";
			HedefSehir.text = "Varis Yeri:";
			TotalKmYol.text = "Toplam Mesafe:";
			Kazanc.text = "Kazanılan Ucret:";
			Bahsis.text = "Memnuniyet Primi:";
			HedefSehirSonuc.text = LevelSelect.SeciliSehir;
			TotalKmYolSonuc.text = "" + LevelSelect.SeciliMesafe + " Km";
			KazancSonuc.text = "" + LevelSelect.SeciliPara + " Tl";
			BahsisSonuc.text = "" + BahsisParasi + " Tl";
			int ToplamSonucParasi = LevelSelect.SeciliPara + BahsisParasi;
			ToplamKazanilanPara.text = "Kazanilan: " + ToplamSonucParasi + " Tl";
			OkDugmesi.text = "Kapat";
		}    	
    }    
}
