/*
 * Runs a fuel station dialog from one script used on several objects, each taking its role from
 * NesneKimligi. The "BenzinBidonu" trigger fills in and shows the dialog when the bus enters. The
 * "BenzinYes" and "BenzinNo" labels close it, and Yes also refills the tank, charges the money,
 * saves both and destroys the pump. The static HarcanmisBenzin and ToplamTutar carry the price
 * from the trigger instance to the Yes instance.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ShellDialogum : MonoBehaviour
{
	/// <summary>
	/// Picks the role of this instance; any value other than the three compared strings makes
	/// OnMouseDown and OnTriggerEnter do nothing.
	/// </summary>
	public string NesneKimligi;

	public GUITexture BenzinDialog;

	public GUIText BenzinBaslik;

	public GUIText BenzinYES;

	public GUIText BenzinNO;

	public GUIText BenzinToplamKapasite;

	public GUIText BenzinKullanilabilir;

	public GUIText BenzinHarcanmis;

	public GUIText BenzinTutar;

	public GameObject BenzinAlani;

	public AudioClip OdemeSesi;

	public GameObject Silecekler;

	/// <summary>
	/// Static, so one value is shared by every instance of this script.
	/// </summary>
	[NonSerialized]
	public static float HarcanmisBenzin;

	[NonSerialized]
	public static float ToplamTutar;

	public virtual IEnumerator Start()
	{
		// Start replaces any inspector values with objects found by name in the scene, so each
		// name must exist or GetComponent on the null result throws.
		BenzinDialog = (GUITexture)GameObject.Find("BenzinDiyalog").GetComponent(typeof(GUITexture));
		BenzinBaslik = (GUIText)GameObject.Find("BenzinBaslik").GetComponent(typeof(GUIText));
		BenzinYES = (GUIText)GameObject.Find("BenzinYES").GetComponent(typeof(GUIText));
		BenzinNO = (GUIText)GameObject.Find("BenzinNO").GetComponent(typeof(GUIText));
		BenzinToplamKapasite = (GUIText)GameObject.Find("BenzinToplamKapasite").GetComponent(typeof(GUIText));
		BenzinKullanilabilir = (GUIText)GameObject.Find("BenzinKullanilabilir").GetComponent(typeof(GUIText));
		BenzinHarcanmis = (GUIText)GameObject.Find("BenzinHarcanmis").GetComponent(typeof(GUIText));
		BenzinTutar = (GUIText)GameObject.Find("BenzinTutar").GetComponent(typeof(GUIText));
		Silecekler = GameObject.Find("SileceklerBn");
		OdemeSesi = (AudioClip)Resources.Load("YazarKasa", typeof(AudioClip));
		yield return new WaitForSeconds(3f);
		// Waiting 3 seconds outlasts the 1 second delay in ShellKlonlayici.Start, so the pump
		// clone, carrying the (Clone) suffix Unity adds, exists before it is looked up.
		BenzinAlani = GameObject.Find("Pompa(Clone)");
	}

	public virtual IEnumerator OnMouseDown()
	{
		// The charge uses ToplamTutar as it was left by the last OnTriggerEnter, so the bus must
		// have entered the station before Buy is clicked.
		if (NesneKimligi == "BenzinYes")
		{
			// The tank is filled to the full 200 before ToplamTutar is recomputed, so HarcanmisBenzin
			// and ToplamTutar drop to 0 only after the payment has been taken.
			AnaMenu.ToplamBenzinMiktari = 200f;
			// The money total is an int and can go below zero here, since nothing compares it with
			// ToplamTutar.
			AnaMenu.ToplamPara = (int)(AnaMenu.ToplamPara - ToplamTutar);
			HarcanmisBenzin = 200f - AnaMenu.ToplamBenzinMiktari;
			ToplamTutar = HarcanmisBenzin * 4f;
			BenzinDialog.enabled = false;
			BenzinBaslik.enabled = false;
			BenzinYES.enabled = false;
			BenzinNO.enabled = false;
			BenzinToplamKapasite.enabled = false;
			BenzinKullanilabilir.enabled = false;
			BenzinHarcanmis.enabled = false;
			BenzinTutar.enabled = false;
			// Plays through the AudioSource on the SileceklerBn object, which must have one.
			Silecekler.audio.PlayOneShot(OdemeSesi);
			// Money and fuel are written to PlayerPrefs so they persist, and the money key is the
			// same one TamirhaneSistem writes.
			PlayerPrefs.SetInt("AnadoluBusSimulatorPara", AnaMenu.ToplamPara);
			PlayerPrefs.SetFloat("AnadoluBusSimulatorBenzin", AnaMenu.ToplamBenzinMiktari);
			yield return new WaitForSeconds(1f);
			UnityEngine.Object.Destroy(BenzinAlani);
			// Hides the dialog a second time, since OnTriggerEnter can enable it again while this
			// coroutine waits.
			BenzinDialog.enabled = false;
			BenzinBaslik.enabled = false;
			BenzinYES.enabled = false;
			BenzinNO.enabled = false;
			BenzinToplamKapasite.enabled = false;
			BenzinKullanilabilir.enabled = false;
			BenzinHarcanmis.enabled = false;
			BenzinTutar.enabled = false;
		}
		if (NesneKimligi == "BenzinNo")
		{
			BenzinDialog.enabled = false;
			BenzinBaslik.enabled = false;
			BenzinYES.enabled = false;
			BenzinNO.enabled = false;
			BenzinToplamKapasite.enabled = false;
			BenzinKullanilabilir.enabled = false;
			BenzinHarcanmis.enabled = false;
			BenzinTutar.enabled = false;
		}
	}

	public virtual void OnTriggerEnter(Collider Nesne)
	{
		// Matches the collider's object name exactly, so a bus object with any other name, such as
		// a clone, opens no dialog.
		if (NesneKimligi == "BenzinBidonu" && Nesne.name == "Otobus")
		{
			// The cost is 4 TL per missing litre, for example 120 L left gives HarcanmisBenzin = 80
			// and ToplamTutar = 320.
			HarcanmisBenzin = 200f - AnaMenu.ToplamBenzinMiktari;
			ToplamTutar = HarcanmisBenzin * 4f;
			if (NesneKimligi == "BenzinBidonu")
			{
				// Any language value other than exactly "English" gets the Turkish texts.
				if (AnaMenu.WLanguage == "English")
				{
					BenzinBaslik.text = "Fuel Station";
					BenzinYES.text = "Buy";
					BenzinNO.text = "Cancel";
					BenzinToplamKapasite.text = "Total Capacity: 200 Lt";
					BenzinKullanilabilir.text = "Available Fuel: " + Mathf.Round(AnaMenu.ToplamBenzinMiktari) + " LT";
					BenzinHarcanmis.text = "Free Capacity: " + Mathf.Round(HarcanmisBenzin) + " LT";
					// The shown price is rounded, while Buy subtracts the unrounded ToplamTutar
					// and truncates: with 1000 money and a price of 321.6, 322 is shown, and 1000
					// - 321.6 = 678.4 becomes 678, so 322 is taken.
					BenzinTutar.text = "Amount Payment: " + Mathf.Round(ToplamTutar) + " TL";
				}
				else
				{
					BenzinBaslik.text = "Benzinlik";
					BenzinYES.text = "Doldur";
					BenzinNO.text = "iptal";
					BenzinToplamKapasite.text = "Toplam Kapasite: 200 Lt";
					BenzinKullanilabilir.text = "Kalan Yakit: " + Mathf.Round(AnaMenu.ToplamBenzinMiktari) + " LT";
					BenzinHarcanmis.text = "Harcanmis Benzin: " + Mathf.Round(HarcanmisBenzin) + " LT";
					BenzinTutar.text = "Toplam Tutar: " + Mathf.Round(ToplamTutar) + " TL";
				}
				// The dialog stays visible until a Yes or No label is clicked, since this script
				// has no exit handler.
				BenzinDialog.enabled = true;
				BenzinBaslik.enabled = true;
				BenzinYES.enabled = true;
				BenzinNO.enabled = true;
				BenzinToplamKapasite.enabled = true;
				BenzinKullanilabilir.enabled = true;
				BenzinHarcanmis.enabled = true;
				BenzinTutar.enabled = true;
			}
		}
	}
}
