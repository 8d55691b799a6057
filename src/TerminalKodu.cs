/*
 * Runs passenger boarding at the departure terminal. Entering the trigger shows instructions
 * through KontakAnahtari's MesajVer and SimgeGoster messages, worded for a manual or other
 * gearbox, and leaving hides them. While the bus stays inside, OnTriggerStay arms UpdateIzni once
 * every boarding condition holds. The next FixedUpdate shows the passengers, sets a random
 * passenger count and starts BinisSahnesi. The static AnaMenu.YolcuSayisi guards the hand-off
 * between these steps.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TerminalKodu : MonoBehaviour
{
	public GameObject KontakAnahtari,KandirilacakYolEngeli;
	public Camera DisKamera;
	public GameObject YolcuYeri,Adam1,Adam2,Adam2Telefon,Adam3,Adam3Kuran,Kadin1,Kadin1LaptopCap,Kadin1Laptop,Kadin2,Kadin2Kamera,Kadin3;
	public GameObject Bavul1,Bavul2,Bavul3,Bavul4,Bavul5,Bavul6,Bavul7,Bavul8;
	public bool UpdateIzni = false;
	public GameObject IlkPlaka,YolOlusturucu1;
	
	public void Start()
	{
		UpdateIzni = false;
		// Resetting the shared count lets boarding begin, since a count left from an earlier trip
		// would fail the YolcuSayisi < 1 check.
		AnaMenu.YolcuSayisi = 0;
	}
	
    public void OnTriggerEnter(Collider Nesne)
    {
        if (Nesne.tag == "Otobus"){if(AnaMenu.VitesTipi == "Man"){if(AnaMenu.WLanguage == "English"){KontakAnahtari.SendMessage("MesajVer", "Information:\n1 - Stop and Take the gearbox to 'N'\n2 - Open all doors and luggage for the passengers.");KontakAnahtari.SendMessage("SimgeGoster","Bilgi");}else{KontakAnahtari.SendMessage("MesajVer", "Bilgi:\n1 - Durun ve  vitesi N (Bos) konuma alin.\n2 - Yolcularin binmesi icin bagaj ve kapilari acin.");KontakAnahtari.SendMessage("SimgeGoster","Bilgi");}}else{if(AnaMenu.WLanguage == "English"){KontakAnahtari.SendMessage("MesajVer", "Information:\n1 - Stop the bus.\n2 - Open all doors and luggage for the passengers.");KontakAnahtari.SendMessage("SimgeGoster","Bilgi");}else{KontakAnahtari.SendMessage("MesajVer", "Bilgi:\n1 - Otobusu durdurun.\n2 - Yolcularin binmesi icin bagaj ve kapilari acin.");KontakAnahtari.SendMessage("SimgeGoster","Bilgi");}}}
    }

    public void OnTriggerExit(Collider Nesne)
    {
        if (Nesne.tag == "Otobus"){KontakAnahtari.SendMessage("MesajiGizle");}
    }

    public void OnTriggerStay(Collider Nesne)
    {
        // All of these must hold at once: speed under 1, no passengers yet, and the left luggage,
        // right front door, right luggage and right rear door open. Only a "Man" gearbox also
        // needs gear "N".
        if (Nesne.tag == "Otobus"){if(AnaMenu.VitesTipi == "Man"){if(PlayerCar_Script.AracHizi < 1 && VitesGecisi.GecerliVites == "N" && AnaMenu.YolcuSayisi < 1 && Kapilar.SolBagajKapiAcikmi == true && Kapilar.SagOnKapiAcikmi == true && Kapilar.SagBagajKapiAcikmi == true && Kapilar.SagArkaKapiAcikmi == true){UpdateIzni = true;}}else{if(PlayerCar_Script.AracHizi < 1 && AnaMenu.YolcuSayisi < 1 && Kapilar.SolBagajKapiAcikmi == true && Kapilar.SagOnKapiAcikmi == true && Kapilar.SagBagajKapiAcikmi == true && Kapilar.SagArkaKapiAcikmi == true){UpdateIzni = true;}}}
    }
    
    /// <summary>
    /// UpdateIzni is set back to false once boarding starts, so the cutscene runs once.
    /// </summary>
    public void FixedUpdate()
    {
		if(UpdateIzni == true)
		{
			AnaMenu.YolcuSayisi = 1;
			Adam1.renderer.enabled = true;
			Adam2.renderer.enabled = true;
			Adam2Telefon.renderer.enabled = true;
			Adam3.renderer.enabled = true;
			Adam3Kuran.renderer.enabled = true;
			Kadin1.renderer.enabled = true;
			Kadin1LaptopCap.renderer.enabled = true;
			Kadin1Laptop.renderer.enabled = true;
			Kadin2.renderer.enabled = true;
			Kadin2Kamera.renderer.enabled = true;
			Kadin3.renderer.enabled = true;
			// With int bounds, Random.Range excludes the maximum, so the count is 20 to 54.
			// Because it is at least 1, OnTriggerStay cannot arm boarding again.
			AnaMenu.YolcuSayisi = (int)Mathf.Round(Random.Range(20,55));
			StartCoroutine(BinisSahnesi());
			UpdateIzni = false;
		}
    }
    
    public IEnumerator BinisSahnesi()
    {
		// The outside camera comes on after 3 seconds and stays on for 8, so the luggage and ready
		// message appear about 11 seconds after boarding starts.
		yield return new WaitForSeconds(3);
		DisKamera.enabled = true;
		yield return new WaitForSeconds(8);
		DisKamera.enabled = false;
		Bavul1.renderer.enabled = true;
		Bavul2.renderer.enabled = true;
		Bavul3.renderer.enabled = true;
		Bavul4.renderer.enabled = true;
		Bavul5.renderer.enabled = true;
		Bavul6.renderer.enabled = true;
		Bavul7.renderer.enabled = true;
		Bavul8.renderer.enabled = true;
    	if(AnaMenu.WLanguage == "English")
    	{
    		KontakAnahtari.SendMessage("MesajVer", "Information:\nAll passengers are bound to the bus and are ready now.\nIf you do not have a problem, you can start your journey.");
    		KontakAnahtari.SendMessage("SimgeGoster","Bilgi");
    	}
    	else
    	{
    		KontakAnahtari.SendMessage("MesajVer", "Bilgi:\nTum yolcular otobuse bindi ve artik hazirsiniz.\nEger bir sorun yoksa yolculuga baslayabilirsiniz.");
    		KontakAnahtari.SendMessage("SimgeGoster","Bilgi");
    	}
		// Removing the barrier and placing IlkPlaka at the spawner is what lets the bus leave, and
		// it happens only after the ready message.
		Destroy(KandirilacakYolEngeli);
		Instantiate(IlkPlaka, YolOlusturucu1.transform.position, YolOlusturucu1.transform.rotation);
		Destroy(YolcuYeri);
    }   
}
