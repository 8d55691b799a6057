/*
 * Runs a repair dialog from one script used both as a trigger and as clickable labels, with the
 * role set by NesneKimligi. When an object tagged Otobus enters, a price of 20 TL per damage is
 * shown, and leaving hides it again. Clicking "TamirEt" pays, clears and saves the damage count
 * and hides the three damage objects, while "Bosver" only closes the dialog.
 */
using System;
using UnityEngine;

[Serializable]
public class TamirhaneSistem : MonoBehaviour
{
	public string NesneKimligi;

	public GameObject Hasar1;

	public GameObject Hasar2;

	public GameObject Hasar3;

	public GUITexture TamirciDiyalog;

	public GUIText TamirciBaslik;

	public GUIText TamirciYazi;

	public GUIText TamirciYes;

	public GUIText TamirciNo;

	public AudioClip KasaSesi;

	public GameObject SesNesnesi;

	public TamirhaneSistem()
	{
		// The default matches neither click role, and a value set in the inspector replaces it
		// when Unity loads the object.
		NesneKimligi = "YOK";
	}

	public virtual void OnTriggerEnter(Collider Nesne)
	{
		if (Nesne.tag == "Otobus")
		{
			// For example, 3 damages give a price of 60 TL.
			int tamirUcreti = AnaMenu.HasarSayisi * 20;
			if (AnaMenu.WLanguage == "English")
			{
				TamirciDiyalog.enabled = true;
				TamirciBaslik.enabled = true;
				TamirciYazi.enabled = true;
				TamirciYes.enabled = true;
				TamirciNo.enabled = true;
				TamirciBaslik.text = "Car Service";
				if (AnaMenu.HasarSayisi > 0)
				{
					TamirciYes.text = "Repair";
					TamirciYazi.text = "Total Price: " + tamirUcreti + " TL";
				}
				else
				{
					// With no damage the Yes label still shows and can be clicked, but OnMouseDown
					// then only hides the dialog.
					TamirciYes.text = "No Damage";
					TamirciYazi.text = "No Damage";
				}
				TamirciNo.text = "Cancel";
			}
			else
			{
				TamirciDiyalog.enabled = true;
				TamirciBaslik.enabled = true;
				TamirciYazi.enabled = true;
				TamirciYes.enabled = true;
				TamirciNo.enabled = true;
				TamirciBaslik.text = "Tamirci";
				if (AnaMenu.HasarSayisi > 0)
				{
					TamirciYes.text = "Tamir Et";
					TamirciYazi.text = "Toplam Tutar: " + tamirUcreti + " TL";
				}
				else
				{
					TamirciYes.text = "Hasar Yok";
					TamirciYazi.text = "Araciniz Hasarsiz";
				}
				TamirciNo.text = "Iptal";
			}
		}
	}

	public virtual void OnTriggerExit(Collider Nesne)
	{
		if (Nesne.tag == "Otobus")
		{
			TamirciDiyalog.enabled = false;
			TamirciBaslik.enabled = false;
			TamirciYazi.enabled = false;
			TamirciYes.enabled = false;
			TamirciNo.enabled = false;
		}
	}

	public virtual void OnMouseDown()
	{
		if (NesneKimligi == "TamirEt")
		{
			TamirciDiyalog.enabled = false;
			TamirciBaslik.enabled = false;
			TamirciYazi.enabled = false;
			TamirciYes.enabled = false;
			TamirciNo.enabled = false;
			if (AnaMenu.HasarSayisi > 0)
			{
				// The price is computed again from the current count, so damage taken after the
				// dialog opened is charged too.
				int tamirUcreti = AnaMenu.HasarSayisi * 20;
				AnaMenu.ToplamPara -= tamirUcreti;
				PlayerPrefs.SetInt("AnadoluBusSimulatorPara", AnaMenu.ToplamPara);
				AnaMenu.HasarSayisi = 0;
				PlayerPrefs.SetInt("AnadoluBusSimulatorHasar", AnaMenu.HasarSayisi);
				SesNesnesi.audio.PlayOneShot(KasaSesi);
				Hasar1.renderer.enabled = false;
				Hasar2.renderer.enabled = false;
				Hasar3.renderer.enabled = false;
			}
		}
		else if (NesneKimligi == "Bosver")
		{
			TamirciDiyalog.enabled = false;
			TamirciBaslik.enabled = false;
			TamirciYazi.enabled = false;
			TamirciYes.enabled = false;
			TamirciNo.enabled = false;
		}
	}
}
