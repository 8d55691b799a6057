/// <summary>
/// Handles clicks and trigger entry for several UI and world objects, with NesneKimligi deciding
/// which role each instance plays. One role opens a bus status panel and another closes it.
/// Entering the basket trigger opens a shop dialog showing how many service items are missing and
/// what they cost. The buy and cancel roles close that dialog, and buying first tops the items up
/// to 250, charges for them and saves both values to PlayerPrefs. Item counts, money and fuel are
/// static fields of AnaMenu, shared with the rest of the game.
/// </summary>
[System.Serializable]
public class IstatistikDiyalog : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Role selector compared against fixed strings. The constructor's default "YOK" matches none
	/// of them, so an instance does nothing until a role is assigned; an inspector value replaces
	/// the default.
	/// </summary>
	public string NesneKimligi;

	public UnityEngine.GUITexture de;

	public UnityEngine.GUITexture IstatistikKapat;

	public UnityEngine.GUIText IstatistikBaslik;

	public UnityEngine.GUIText IstatistikKumanya;

	public UnityEngine.GUIText IstatistikYolcu;

	public UnityEngine.GUIText IstatistikBenzin;

	public UnityEngine.GUITexture MarketDialog;

	public UnityEngine.GUIText MarketBaslik;

	public UnityEngine.GUIText MarketMevcutSayi;

	public UnityEngine.GUIText MarketGerekliSayi;

	public UnityEngine.GUIText MarketToplamFiyat;

	public UnityEngine.GUIText MarketYes;

	public UnityEngine.GUIText MarketNo;

	public UnityEngine.GameObject SesObjesi;

	public UnityEngine.GameObject KontakAnahtari;

	public UnityEngine.AudioClip KasaSesi;

	public UnityEngine.GameObject AlisverisYeri;

	public IstatistikDiyalog()
	{
		NesneKimligi = "YOK";
	}

	/// <summary>
	/// Declared as IEnumerator so Unity runs it as a coroutine, which lets the buy branch wait
	/// before removing the shop object.
	/// </summary>
	public virtual System.Collections.IEnumerator OnMouseDown()
	{
		if (NesneKimligi == "IstatistikButonu")
		{
			de.enabled = true;
			IstatistikKapat.enabled = true;
			IstatistikBaslik.enabled = true;
			IstatistikKumanya.enabled = true;
			IstatistikYolcu.enabled = true;
			IstatistikBenzin.enabled = true;
			if (AnaMenu.WLanguage == "English")
			{
				IstatistikBaslik.text = "Bus Status";
				// Capacity comes first and the current count second, for example "250/230 Service
				// Materials". Fuel is rounded to a whole litre before it is shown.
				IstatistikKumanya.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("250/", AnaMenu.IkramSayisi), " Service Materials");
				IstatistikYolcu.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Total: 54/", AnaMenu.YolcuSayisi), " Passengers");
				IstatistikBenzin.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Total Fuel : 200/", UnityEngine.Mathf.Round(AnaMenu.ToplamBenzinMiktari)), " Liters");
			}
			else
			{
				IstatistikBaslik.text = "Otobus Bilgisi";
				IstatistikKumanya.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("250/", AnaMenu.IkramSayisi), " Yiyecek+Icecek");
				IstatistikYolcu.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Toplam: 54/", AnaMenu.YolcuSayisi), " Yolcu");
				IstatistikBenzin.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Toplam Yakit : 200/", UnityEngine.Mathf.Round(AnaMenu.ToplamBenzinMiktari)), " Litre");
			}
		}
		else if (NesneKimligi == "IstatistikKapat")
		{
			de.enabled = false;
			IstatistikKapat.enabled = false;
			IstatistikBaslik.enabled = false;
			IstatistikKumanya.enabled = false;
			IstatistikYolcu.enabled = false;
			IstatistikBenzin.enabled = false;
		}
		else if (NesneKimligi == "MarketSatinAl")
		{
			// Restocking always fills up to 250 at 1 TL per item. For example, at 180 items the
			// cost is eksikIkram = 70, so 70 is taken from ToplamPara and the count becomes 250.
			if (AnaMenu.IkramSayisi < 250)
			{
				int eksikIkram = 250 - AnaMenu.IkramSayisi;
				AnaMenu.IkramSayisi = 250;
				UnityEngine.PlayerPrefs.SetInt("AnadoluBusSimulatorIkramSayisi", AnaMenu.IkramSayisi);
				AnaMenu.ToplamPara -= eksikIkram;
				UnityEngine.PlayerPrefs.SetInt("AnadoluBusSimulatorPara", AnaMenu.ToplamPara);
				MarketDialog.enabled = false;
				MarketBaslik.enabled = false;
				MarketMevcutSayi.enabled = false;
				MarketGerekliSayi.enabled = false;
				MarketToplamFiyat.enabled = false;
				MarketYes.enabled = false;
				MarketNo.enabled = false;
				// The till sound plays on a separate object, and the shop object is destroyed one
				// second later.
				SesObjesi.audio.PlayOneShot(KasaSesi);
				yield return new UnityEngine.WaitForSeconds(1f);
				UnityEngine.Object.Destroy(AlisverisYeri);
			}
			else
			{
				// When items are already full, nothing is charged or saved. The ignition key
				// object receives a message and an info icon, and the dialog closes.
				if (AnaMenu.WLanguage == "English")
				{
					KontakAnahtari.SendMessage("MesajVer", "Information:\nYou already have enough service material.");
					KontakAnahtari.SendMessage("SimgeGoster", "Bilgi");
				}
				else
				{
					KontakAnahtari.SendMessage("MesajVer", "Hata:\nZaten yeterli servis yiyecek ve iceceginiz var.");
					KontakAnahtari.SendMessage("SimgeGoster", "Bilgi");
				}
				MarketDialog.enabled = false;
				MarketBaslik.enabled = false;
				MarketMevcutSayi.enabled = false;
				MarketGerekliSayi.enabled = false;
				MarketToplamFiyat.enabled = false;
				MarketYes.enabled = false;
				MarketNo.enabled = false;
			}
		}
		else if (NesneKimligi == "MarketIptal")
		{
			MarketDialog.enabled = false;
			MarketBaslik.enabled = false;
			MarketMevcutSayi.enabled = false;
			MarketGerekliSayi.enabled = false;
			MarketToplamFiyat.enabled = false;
			MarketYes.enabled = false;
			MarketNo.enabled = false;
		}
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider Nesne)
	{
		if (NesneKimligi == "MarketSepeti")
		{
			MarketDialog.enabled = true;
			MarketBaslik.enabled = true;
			MarketMevcutSayi.enabled = true;
			MarketGerekliSayi.enabled = true;
			MarketToplamFiyat.enabled = true;
			MarketYes.enabled = true;
			MarketNo.enabled = true;
			// The missing count is worked out when the trigger is entered and used as both
			// quantity and price at 1 TL each; at 230 items this shows 20 pieces and 20 TL, and at
			// 250 it shows 0. Any collider entering opens the dialog.
			int eksikIkram = 250 - AnaMenu.IkramSayisi;
			if (AnaMenu.WLanguage == "English")
			{
				MarketBaslik.text = "Service Items Shopping";
				MarketMevcutSayi.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Available Items: 250/", AnaMenu.IkramSayisi), " Piece");
				MarketGerekliSayi.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Required Items: ", eksikIkram), " Piece");
				MarketToplamFiyat.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Total Price: ", eksikIkram), " TL");
				MarketYes.text = "Buy";
				MarketNo.text = "Cancel";
			}
			else
			{
				MarketBaslik.text = "Ikram Malzemesi Alimi";
				MarketMevcutSayi.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Toplam: 250/", AnaMenu.IkramSayisi), " Adet");
				MarketGerekliSayi.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Gerekli Olan: ", eksikIkram), " Adet");
				MarketToplamFiyat.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Toplam Fiyat: ", eksikIkram), " TL");
				MarketYes.text = "Satin Al";
				MarketNo.text = "Iptal";
			}
		}
	}

	public virtual void OnTriggerExit(UnityEngine.Collider Nesne)
	{
	}
}
