/*
 * Drives a towing-service prompt from three clickable objects that share this script and are told
 * apart by NesneKimligi. "CekiciDugme" fills the dialog in English or Turkish and shows it.
 * "CekiciYes" charges 10, saves money and distance, plays a cash sound and reloads scene 0.
 * "CekiciNo" only hides the dialog, so all three instances must reference the same GUI elements.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ServisDiyalog : MonoBehaviour
{
	public string NesneKimligi = "YOK";
	public GUITexture CekiciDialog;
	public GUIText CekiciBaslikYazi,CekiciYazi,CekiciYES,CekiciNO;
	public AudioClip KasaSesi;
	public GameObject BirSesObjesi,KayitDurdurucuDortlu;
	
	public IEnumerator OnMouseDown()
	{
		switch(NesneKimligi)
		{
			case "CekiciDugme":
				if(AnaMenu.WLanguage == "English")
				{
					CekiciBaslikYazi.text = "TOWING SERVICE";
					CekiciYazi.text = "ASSISTANCE SERVICE CAN TAKE YOUR BUS\nTO SERVICE. IT SERVICE WILL COST 10$\n\nDO YOU AGREE?"; 
					CekiciYES.text = "YES";
					CekiciNO.text = "NO";
				}
				else
				{
					CekiciBaslikYazi.text = "CEKICI SERVISI";
					CekiciYazi.text = "CEKICI OTOBUSUNUZU 10 TL KARSILIGINDA\nGARAJA CEKEBILECEGINI SOYLUYOR\n\nKABUL EDIYORMUSUNUZ?"; 
					CekiciYES.text = "EVET";
					CekiciNO.text = "HAYIR";
				}
				
				CekiciDialog.enabled = true;
				CekiciBaslikYazi.enabled = true;
				CekiciYazi.enabled = true;
				CekiciYES.enabled = true;
				CekiciNO.enabled = true;				
			break;
			
			case "CekiciYes":
				// No balance check comes first, so a total of 5 becomes -5 and is saved that way.
				AnaMenu.ToplamPara -= 10;
				PlayerPrefs.SetInt("AnadoluBusSimulatorPara",AnaMenu.ToplamPara);
				PlayerPrefs.SetInt("AnadoluBusSimulatorKm",AnaMenu.ToplamKm);
				CekiciDialog.enabled = false;
				CekiciBaslikYazi.enabled = false;
				CekiciYazi.enabled = false;
				CekiciYES.enabled = false;
				CekiciNO.enabled = false;
				BirSesObjesi.audio.PlayOneShot(KasaSesi);
				if(AnaMenu.VideoKayit == 1){KayitDurdurucuDortlu.SendMessage("Durdur");KayitDurdurucuDortlu.SendMessage("Paylas");}
				// Unity runs OnMouseDown as a coroutine, so this one-second pause lets the cash
				// sound play before the scene reload.
				yield return new WaitForSeconds(1);
				Application.LoadLevel(0);
			break;
			
			case "CekiciNo":
				CekiciDialog.enabled = false;
				CekiciBaslikYazi.enabled = false;
				CekiciYazi.enabled = false;
				CekiciYES.enabled = false;
				CekiciNO.enabled = false;				
			break;			
		}
	}	
}
