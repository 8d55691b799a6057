/*
 * Drives a settings panel. Each clicked object carries a role string in NesneKimligi, and
 * OnMouseDown switches on that role to change one option held in static fields of AnaMenu and to
 * repaint that option's checkbox, radio or bar textures. The object whose role is "Arkaplan" uses
 * Start to paint every control from the current AnaMenu values and to write the labels in the
 * chosen language. Changes stay in memory until the "Kaydet" object writes them all to PlayerPrefs
 * and reloads scene 0. The three quality presets overwrite several options at once but leave
 * language, transmission, Game Center, touch, message timing and zoom untouched.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Ayarlar : MonoBehaviour
{
	/// <summary>
	/// Role of this instance; it picks the OnMouseDown case and decides whether Start paints the
	/// panel. The default "YOK" matches no case, so clicks on such an object change nothing.
	/// </summary>
	public string NesneKimligi="YOK";
	
	/// <summary>
	/// Textures swapped onto the controls: the Chk pair for on/off boxes, the Option pair for
	/// one-of-many choices, and GreenBar/BosBar to mark the selected bar in the road-length and
	/// resolution rows.
	/// </summary>
	public Texture2D ChkBos;
	public Texture2D ChkDolu;
	public Texture2D OptionBos;
	public Texture2D OptionDolu;
	public Texture2D GreenBar;
	public Texture2D BosBar;
	
	/// <summary>
	/// Labels and controls are used without null checks, so each one must be assigned on every
	/// instance whose role's case, or whose Start and language methods, touch it.
	/// </summary>
	public GUIText AyarKaydet;
	public GUIText AyarBaslikYazi;
	
	public GUIText DilBaslikYazi;
	public GUITexture DilChkTr;
	public GUITexture DilChkEn;
	
	public GUIText YolBaslikYazi;
	public GUIText YolKisaYazi;
	public GUIText YolOrtaYazi;
	public GUIText YolUzunYazi;
	public GUITexture YolYesilKisa;
	public GUITexture YolYesilOrta;
	public GUITexture YolYesilUzun;
	
	public GUIText MapBaslikYazi;
	public GUITexture MapChk;
	public GUIText MapYazi;
	
	public GUIText CozunurlukBaslikYazi;
	public GUIText CozunurlukFreeYazi;
	public GUITexture CozunurlukYesilFree;
	public GUITexture CozunurlukYesilSd;
	public GUITexture CozunurlukYesilHd;
	
	public GUIText DetaylarBaslikYazi;
	public GUITexture DetaylarChk;
	public GUITexture DetaylarChk2;
	public GUITexture DetaylarChk3;
	public GUITexture DetaylarChk4;
	public GUIText DetaylarYazi;
	public GUIText DetaylarYazi2;
	public GUIText DetaylarYazi3;
	public GUIText DetaylarYazi4;
	
	public GUIText VideoBaslikYazi;
	public GUITexture VideoChk;
	public GUITexture GameCenterBaglanChk;
	public GUIText VideoYazi;
	
	public GUIText TouchBaslikYazi;
	public GUIText TouchSingleYazi;
	public GUIText TouchDoubleYazi;
	public GUITexture TouchSingle;
	public GUITexture TouchDouble;
	
	public GUIText DiyalogBaslik;
	public GUIText Diyalog5sn;
	public GUIText Diyalog10sn;
	public GUIText DiyalogNeversn;
	public GUITexture Diyalog5Opt;
	public GUITexture Diyalog10Opt;
	public GUITexture DiyalogNeverOpt;
	
	public GUIText ZoomBaslik;
	public GUITexture ZoomCheck;
	public GUIText ZoomYazi;
	
	public GUITexture TextureCheck;
	public GUIText TrafikBaslik;
	public GUITexture TrafikCheck;
	public GUIText TrafikYazi;
	
	public GUIText LowQ;
	public GUIText MidQ;
	public GUIText HighQ;
	
	/// <summary>
	/// Runs as a coroutine on click so the save case can wait before reloading. Roles not listed
	/// fall through the switch with no effect.
	/// </summary>
	IEnumerator OnMouseDown()
	{
		switch(NesneKimligi)
		{
			// Writes every AnaMenu setting under its own PlayerPrefs key, as strings for the
			// text-coded options and ints for the flags and numbered codes. No other case stores
			// anything, so choices made on the panel are lost unless this runs.
			case "Kaydet":
				PlayerPrefs.SetString("AnadoluBusSimulatorLanguage",AnaMenu.WLanguage);
				PlayerPrefs.SetString("AnadoluBusSimulatorMesafe",AnaMenu.MesafeUzunlugu);
				PlayerPrefs.SetString("AnadoluBusSimulatorVitesTipi",AnaMenu.VitesTipi);
				PlayerPrefs.SetString("AnadoluBusSimulatorCozunurluk",AnaMenu.ScreenResolution);
				
				PlayerPrefs.SetInt("AnadoluBusSimulatorModelDetayBinalar",AnaMenu.DetayBinalar);
				PlayerPrefs.SetInt("AnadoluBusSimulatorModelDetayInsanlar",AnaMenu.DetayInsanlar);
				PlayerPrefs.SetInt("AnadoluBusSimulatorModelDetayArabalar",AnaMenu.DetayArabalar);
				PlayerPrefs.SetInt("AnadoluBusSimulatorModelDetayDaglar",AnaMenu.DetayDaglar);
				
				PlayerPrefs.SetInt("AnadoluBusSimulatorVideoKayit",AnaMenu.VideoKayit);
				PlayerPrefs.SetString("AnadoluBusSimulatorGameCenterBaglan",AnaMenu.GameCenterBaglan);
				
				PlayerPrefs.SetInt("AnadoluBusSimulatorDokunmaSayisi",AnaMenu.DokunmaTipi);
				PlayerPrefs.SetInt("AnadoluBusSimulatorMesajSuresi",AnaMenu.MesajKapanmaSuresi);
				PlayerPrefs.SetInt("AnadoluBusSimulatorYakinlikSarti",AnaMenu.YakinlasmaGereklimi);
				PlayerPrefs.SetInt("AnadoluBusSimulatorTrafikOlsunmu",AnaMenu.ShowTraffic);
				
				PlayerPrefs.SetString("AnadoluBusSimulatorKalite",AnaMenu.KaliteAyari);
				
				// Waits half a second, then reloads scene index 0, so the program starts that
				// scene again after the values are stored.
				yield return new WaitForSeconds(0.5f);
				Application.LoadLevel(0);
				break;
			// Low preset sets short roads, the "LD" resolution code, all four model-detail flags
			// and video recording off, traffic off and quality "Basit". Each value is set together
			// with its control's texture so the panel matches without running Start again.
			case "LowQ":
				AnaMenu.MesafeUzunlugu="Kisa";
				YolYesilKisa.texture=GreenBar;
				YolYesilOrta.texture=BosBar;
				YolYesilUzun.texture=BosBar;
				
				CozunurlukYesilFree.texture=BosBar;
				CozunurlukYesilSd.texture=GreenBar;
				CozunurlukYesilHd.texture=BosBar;
				AnaMenu.ScreenResolution="LD";
				
				DetaylarChk.texture=ChkBos;
				AnaMenu.DetayBinalar=0;
				DetaylarChk2.texture=ChkBos;
				AnaMenu.DetayInsanlar=0;
				DetaylarChk3.texture=ChkBos;
				AnaMenu.DetayArabalar=0;
				DetaylarChk4.texture=ChkBos;
				AnaMenu.DetayDaglar=0;
				
				VideoChk.texture=ChkBos;
				AnaMenu.VideoKayit=0;
				
				TrafikCheck.texture=ChkBos;
				AnaMenu.ShowTraffic=0;
				TextureCheck.texture=ChkBos;
				AnaMenu.KaliteAyari="Basit";
				
				// Recolors the three preset labels so only the chosen preset gets the green color;
				// the other two presets follow the same pattern.
				MidQ.color=new Color(255,255,255);
				HighQ.color=new Color(255,255,255);
				LowQ.color=new Color(0,255,0);
				break;
			// Medium preset differs from low in normal road length, the "SD" code, buildings,
			// people and cars on with mountains still off, and video and traffic on; quality stays
			// "Basit".
			case "MidQ":
				AnaMenu.MesafeUzunlugu="Normal";
				YolYesilKisa.texture=BosBar;
				YolYesilOrta.texture=GreenBar;
				YolYesilUzun.texture=BosBar;
				
				CozunurlukYesilFree.texture=BosBar;
				CozunurlukYesilSd.texture=BosBar;
				CozunurlukYesilHd.texture=GreenBar;
				AnaMenu.ScreenResolution="SD";
				
				DetaylarChk.texture=ChkDolu;
				AnaMenu.DetayBinalar=1;
				DetaylarChk2.texture=ChkDolu;
				AnaMenu.DetayInsanlar=1;
				DetaylarChk3.texture=ChkDolu;
				AnaMenu.DetayArabalar=1;
				DetaylarChk4.texture=ChkBos;
				AnaMenu.DetayDaglar=0;
				
				VideoChk.texture=ChkDolu;
				AnaMenu.VideoKayit=1;
				
				TrafikCheck.texture=ChkDolu;
				AnaMenu.ShowTraffic=1;
				TextureCheck.texture=ChkBos;
				AnaMenu.KaliteAyari="Basit";
				
				MidQ.color=new Color(0,255,0);
				HighQ.color=new Color(255,255,255);
				LowQ.color=new Color(255,255,255);
				break;
			// High preset turns on all four detail flags, selects "HD" and sets quality "Normal";
			// it is the only preset that checks the texture box.
			case "HighQ":
				AnaMenu.MesafeUzunlugu="Normal";
				YolYesilKisa.texture=BosBar;
				YolYesilOrta.texture=GreenBar;
				YolYesilUzun.texture=BosBar;
				
				CozunurlukYesilFree.texture=GreenBar;
				CozunurlukYesilSd.texture=BosBar;
				CozunurlukYesilHd.texture=BosBar;
				AnaMenu.ScreenResolution="HD";
				
				DetaylarChk.texture=ChkDolu;
				AnaMenu.DetayBinalar=1;
				DetaylarChk2.texture=ChkDolu;
				AnaMenu.DetayInsanlar=1;
				DetaylarChk3.texture=ChkDolu;
				AnaMenu.DetayArabalar=1;
				DetaylarChk4.texture=ChkDolu;
				AnaMenu.DetayDaglar=1;
				
				VideoChk.texture=ChkDolu;
				AnaMenu.VideoKayit=1;
				
				TrafikCheck.texture=ChkDolu;
				AnaMenu.ShowTraffic=1;
				TextureCheck.texture=ChkDolu;
				AnaMenu.KaliteAyari="Normal";
				
				HighQ.color=new Color(0,255,0);
				MidQ.color=new Color(255,255,255);
				LowQ.color=new Color(255,255,255);
				break;
			// Both language cases rewrite every label first, then flip the radio pair and store
			// the language string. Start compares that string with "English" only, so any other
			// stored value is shown as Turkish.
			case "LangTr":
				TurkceYaz();
				DilChkTr.texture=OptionDolu;
				DilChkEn.texture=OptionBos;
				AnaMenu.WLanguage="Turkce";
				break;
			case "LangEng":
				IngilizceYaz();
				DilChkEn.texture=OptionDolu;
				DilChkTr.texture=OptionBos;
				AnaMenu.WLanguage="English";
				break;
			// Road length uses three codes, "Kisa", "Normal" and "Uzun", each lighting exactly one
			// of the three bars.
			case "RoadShort":
				AnaMenu.MesafeUzunlugu="Kisa";
				YolYesilKisa.texture=GreenBar;
				YolYesilOrta.texture=BosBar;
				YolYesilUzun.texture=BosBar;
				break;
			case "RoadMid":
				AnaMenu.MesafeUzunlugu="Normal";
				YolYesilKisa.texture=BosBar;
				YolYesilOrta.texture=GreenBar;
				YolYesilUzun.texture=BosBar;
				break;
			case "RoadLong":
				AnaMenu.MesafeUzunlugu="Uzun";
				YolYesilKisa.texture=BosBar;
				YolYesilOrta.texture=BosBar;
				YolYesilUzun.texture=GreenBar;
				break;
			// Toggles the transmission between "Oto" and "Man"; any value other than "Oto" becomes
			// "Oto" with the box checked.
			case "Navigasyon":
				if(AnaMenu.VitesTipi=="Oto")
				{
					MapChk.texture=ChkBos;
					AnaMenu.VitesTipi="Man";
				}
				else
				{
					MapChk.texture=ChkDolu;
					AnaMenu.VitesTipi="Oto";
				}
				break;
			// Resolution buttons store codes paired with bars as Free to "HD", Sd to "LD" and Hd
			// to "SD". Start and the presets use the same pairing, so changing one side means
			// changing the others to match.
			case "Free":
				CozunurlukYesilFree.texture=GreenBar;
				CozunurlukYesilSd.texture=BosBar;
				CozunurlukYesilHd.texture=BosBar;
				AnaMenu.ScreenResolution="HD";
				break;
			case "Sd":
				CozunurlukYesilFree.texture=BosBar;
				CozunurlukYesilSd.texture=GreenBar;
				CozunurlukYesilHd.texture=BosBar;
				AnaMenu.ScreenResolution="LD";
				break;
			case "Hd":
				CozunurlukYesilFree.texture=BosBar;
				CozunurlukYesilSd.texture=BosBar;
				CozunurlukYesilHd.texture=GreenBar;
				AnaMenu.ScreenResolution="SD";
				break;
			// Each of the four detail toggles flips one 0/1 flag. Only 1 counts as on, so any
			// other stored value becomes 1 at the next click.
			case "Detaylar":
				if(AnaMenu.DetayBinalar==1)
				{
					DetaylarChk.texture=ChkBos;
					AnaMenu.DetayBinalar=0;
				}
				else
				{
					DetaylarChk.texture=ChkDolu;
					AnaMenu.DetayBinalar=1;
				}
				break;
			case "Detaylar2":
				if(AnaMenu.DetayInsanlar==1)
				{
					DetaylarChk2.texture=ChkBos;
					AnaMenu.DetayInsanlar=0;
				}
				else
				{
					DetaylarChk2.texture=ChkDolu;
					AnaMenu.DetayInsanlar=1;
				}
				break;
			case "Detaylar3":
				if(AnaMenu.DetayArabalar==1)
				{
					DetaylarChk3.texture=ChkBos;
					AnaMenu.DetayArabalar=0;
				}
				else
				{
					DetaylarChk3.texture=ChkDolu;
					AnaMenu.DetayArabalar=1;
				}
				break;
			case "Detaylar4":
				if(AnaMenu.DetayDaglar==1)
				{
					DetaylarChk4.texture=ChkBos;
					AnaMenu.DetayDaglar=0;
				}
				else
				{
					DetaylarChk4.texture=ChkDolu;
					AnaMenu.DetayDaglar=1;
				}
				break;
			case "VideoKayit":
				if(AnaMenu.VideoKayit==1)
				{
					VideoChk.texture=ChkBos;
					AnaMenu.VideoKayit=0;
				}
				else
				{
					VideoChk.texture=ChkDolu;
					AnaMenu.VideoKayit=1;
				}
				break;
			// The Game Center choice is stored as the strings "Evet" and "Hayir" rather than an
			// int; anything but "Evet" becomes "Evet".
			case "GameCenterChk":
				if(AnaMenu.GameCenterBaglan=="Evet")
				{
					AnaMenu.GameCenterBaglan="Hayir";
					GameCenterBaglanChk.texture=ChkBos;
				}
				else
				{
					AnaMenu.GameCenterBaglan="Evet";
					GameCenterBaglanChk.texture=ChkDolu;
				}
				
				break;
			// Touch type 0 means single tap and 1 means double tap; Start shows every nonzero
			// value as double.
			case "SingleTap":
				TouchSingle.texture=OptionDolu;
				TouchDouble.texture=OptionBos;
				AnaMenu.DokunmaTipi=0;
				break;
			case "DoubleTap":
				TouchSingle.texture=OptionBos;
				TouchDouble.texture=OptionDolu;
				AnaMenu.DokunmaTipi=1;
				break;	
			// Message timing is stored as a code, not as seconds: 1 for the 5-second option, 2 for
			// 10 seconds and 0 for never.
			case "Diyalog5":
				Diyalog5Opt.texture=OptionDolu;
				Diyalog10Opt.texture=OptionBos;
				DiyalogNeverOpt.texture=OptionBos;
				AnaMenu.MesajKapanmaSuresi=1;
				break;
			case "Diyalog10":
				Diyalog5Opt.texture=OptionBos;
				Diyalog10Opt.texture=OptionDolu;
				DiyalogNeverOpt.texture=OptionBos;
				AnaMenu.MesajKapanmaSuresi=2;
				break;
			case "DiyalogHic":
				Diyalog5Opt.texture=OptionBos;
				Diyalog10Opt.texture=OptionBos;
				DiyalogNeverOpt.texture=OptionDolu;
				AnaMenu.MesajKapanmaSuresi=0;
				break;
			// The zoom flag is the reverse of its box: 0 shows the box checked and 1 shows it
			// empty, the same as in Start. A click from 0 stores 1 and clears the box; from any
			// other value it stores 0 and checks it.
			case "ZoomSistemi":
				if(AnaMenu.YakinlasmaGereklimi==0)
				{
					ZoomCheck.texture=ChkBos;
					AnaMenu.YakinlasmaGereklimi=1;
				}
				else
				{
					ZoomCheck.texture=ChkDolu;
					AnaMenu.YakinlasmaGereklimi=0;
				}
				break;
			case "ShowTraffic":
				if(AnaMenu.ShowTraffic==1)
				{
					TrafikCheck.texture=ChkBos;
					AnaMenu.ShowTraffic=0;
				}
				else
				{
					TrafikCheck.texture=ChkDolu;
					AnaMenu.ShowTraffic=1;
				}
				break;
			// Texture quality toggles between "Normal" (box checked) and "Basit" (box empty); any
			// other stored string becomes "Normal".
			case "ShowTexture":
				if(AnaMenu.KaliteAyari=="Normal")
				{
					TextureCheck.texture=ChkBos;
					AnaMenu.KaliteAyari="Basit";
				}
				else
				{
					TextureCheck.texture=ChkDolu;
					AnaMenu.KaliteAyari="Normal";
				}
				break;
		}
	}
	
	/// <summary>
	/// Only the "Arkaplan" instance paints the panel at start, reading each AnaMenu value and
	/// choosing textures by the same codes OnMouseDown writes. Other instances keep the textures
	/// the scene gave them.
	/// </summary>
	void Start()
	{
		if(NesneKimligi=="Arkaplan")
		{
			if(AnaMenu.WLanguage=="English")
			{
				IngilizceYaz();
				DilChkEn.texture=OptionDolu;
				DilChkTr.texture=OptionBos;
			}
			else
			{
				TurkceYaz();
				DilChkTr.texture=OptionDolu;
				DilChkEn.texture=OptionBos;
			}
			
			// A road code other than the three known ones matches no branch and leaves the bars as
			// they were set in the scene; resolution codes below behave the same way.
			if(AnaMenu.MesafeUzunlugu=="Kisa")
			{
				YolYesilKisa.texture=GreenBar;
				YolYesilOrta.texture=BosBar;
				YolYesilUzun.texture=BosBar;
			}
			else if(AnaMenu.MesafeUzunlugu=="Normal")
			{
				YolYesilKisa.texture=BosBar;
				YolYesilOrta.texture=GreenBar;
				YolYesilUzun.texture=BosBar;
			}
			else if(AnaMenu.MesafeUzunlugu=="Uzun")
			{
				YolYesilKisa.texture=BosBar;
				YolYesilOrta.texture=BosBar;
				YolYesilUzun.texture=GreenBar;
			}
			if(AnaMenu.VitesTipi=="Oto")
			{
				MapChk.texture=ChkDolu;
			}
			else
			{
				MapChk.texture=ChkBos;
			}
			
			if(AnaMenu.GameCenterBaglan=="Evet")
			{
				GameCenterBaglanChk.texture=ChkDolu;
			}
			else
			{
				GameCenterBaglanChk.texture=ChkBos;
			}
			
			if(AnaMenu.ScreenResolution=="SD")
			{
				CozunurlukYesilFree.texture=BosBar;
				CozunurlukYesilSd.texture=BosBar;
				CozunurlukYesilHd.texture=GreenBar;
			}
			else if(AnaMenu.ScreenResolution=="LD")
			{
				CozunurlukYesilFree.texture=BosBar;
				CozunurlukYesilSd.texture=GreenBar;
				CozunurlukYesilHd.texture=BosBar;
			}
			else if(AnaMenu.ScreenResolution=="HD")
			{
				CozunurlukYesilFree.texture=GreenBar;
				CozunurlukYesilSd.texture=BosBar;
				CozunurlukYesilHd.texture=BosBar;
			}
			if(AnaMenu.DetayBinalar==1)
			{
				DetaylarChk.texture=ChkDolu;
			}
			else
			{
				DetaylarChk.texture=ChkBos;
			}
			if(AnaMenu.DetayInsanlar==1)
			{
				DetaylarChk2.texture=ChkDolu;
			}
			else
			{
				DetaylarChk2.texture=ChkBos;
			}
			if(AnaMenu.DetayArabalar==1)
			{
				DetaylarChk3.texture=ChkDolu;
			}
			else
			{
				DetaylarChk3.texture=ChkBos;
			}
			if(AnaMenu.DetayDaglar==1)
			{
				DetaylarChk4.texture=ChkDolu;
			}
			else
			{
				DetaylarChk4.texture=ChkBos;
			}
		
			if(AnaMenu.VideoKayit==1)
			{
				VideoChk.texture=ChkDolu;
			}
			else
			{
				VideoChk.texture=ChkBos;
			}
			
			if(AnaMenu.DokunmaTipi==0)
			{
				TouchSingle.texture=OptionDolu;
				TouchDouble.texture=OptionBos;
			}
			else
			{
				TouchSingle.texture=OptionBos;
				TouchDouble.texture=OptionDolu;
			}
			
			// Timing values other than 0, 1 or 2 leave all three options as they were.
			if(AnaMenu.MesajKapanmaSuresi==0)
			{
				Diyalog5Opt.texture=OptionBos;
				Diyalog10Opt.texture=OptionBos;
				DiyalogNeverOpt.texture=OptionDolu;
			}
			else if(AnaMenu.MesajKapanmaSuresi==1)
			{
				Diyalog5Opt.texture=OptionDolu;
				Diyalog10Opt.texture=OptionBos;
				DiyalogNeverOpt.texture=OptionBos;
			}
			else if(AnaMenu.MesajKapanmaSuresi==2)
			{
				Diyalog5Opt.texture=OptionBos;
				Diyalog10Opt.texture=OptionDolu;
				DiyalogNeverOpt.texture=OptionBos;
			}
			
			if(AnaMenu.KaliteAyari=="Normal")
			{
				TextureCheck.texture=ChkDolu;
			}
			else
			{
				TextureCheck.texture=ChkBos;
			}
			if(AnaMenu.YakinlasmaGereklimi==0)
			{
				ZoomCheck.texture=ChkDolu;
			}
			else
			{
				ZoomCheck.texture=ChkBos;
			}
			// Traffic counts any nonzero value as on, while the detail and video checks count only
			// 1 as on.
			if(AnaMenu.ShowTraffic==0)
			{
				TrafikCheck.texture=ChkBos;
			}
			else
			{
				TrafikCheck.texture=ChkDolu;
			}
			
		}
	}
	
	/// <summary>
	/// Fills every panel label with English text. It is called from Start and from the language
	/// case, so every label it touches must be assigned on those instances.
	/// </summary>
	public virtual void IngilizceYaz()
	{
		AyarKaydet.text="Save";
		AyarBaslikYazi.text="Game Settings";
		DilBaslikYazi.text="Language Select";
		YolBaslikYazi.text="Road Distance Lenght";
		YolKisaYazi.text="Short";
		YolOrtaYazi.text="Medium";
		YolUzunYazi.text="Long";
		MapBaslikYazi.text="Transmission Type";
		MapYazi.text="Use Automatic";
		CozunurlukBaslikYazi.text="Screen Resolution";
		CozunurlukFreeYazi.text="Free\nAspect";
		DetaylarBaslikYazi.text="Models to Show";
		DetaylarYazi.text="Buildings";
		DetaylarYazi2.text="Humans";
		DetaylarYazi3.text="Cars";
		DetaylarYazi4.text="Mountain";
		VideoBaslikYazi.text="Connect to\nGame Center";
		VideoYazi.text="Record Video\nEvery Startup";
		TouchBaslikYazi.text="Touch & Activation";
		TouchSingleYazi.text="Single\nTap";
		TouchDoubleYazi.text="Double\nTap";
		DiyalogBaslik.text="Message Closure Timing";
		Diyalog5sn.text="5\nSec";
		Diyalog10sn.text="10\nSec";
		DiyalogNeversn.text="-\nNever";
		ZoomBaslik.text="Touch Comfort";
		ZoomYazi.text="You Need To Zoom To Use\nThe 3D Buttons";
		TrafikBaslik.text="Detailed\nTexture";
		TrafikYazi.text="Show\nTraffic";
		LowQ.text="Low\nQuality";
		MidQ.text="Medium\nQuality";
		HighQ.text="High\nQuality";
	}
	
	/// <summary>
	/// Turkish counterpart of IngilizceYaz; it writes exactly the same set of labels, so switching
	/// language leaves no label in the previous language.
	/// </summary>
	public virtual void TurkceYaz()
	{
		AyarKaydet.text="Kaydet";
		AyarBaslikYazi.text="Oyun Ayarlari";
		DilBaslikYazi.text="Dil Secimi";
		YolBaslikYazi.text="Yol Mesafe Uzunlugu";
		YolKisaYazi.text="Kisa";
		YolOrtaYazi.text="Orta";
		YolUzunYazi.text="Uzun";
		MapBaslikYazi.text="Vites Tipi";
		MapYazi.text="Otomatik Vites";
		CozunurlukBaslikYazi.text="Ekran Cozunurlugu";
		CozunurlukFreeYazi.text="Ekran\nKadar";
		DetaylarBaslikYazi.text="Gosterilecek Modeller";
		DetaylarYazi.text="Binalar";
		DetaylarYazi2.text="Insanlar";
		DetaylarYazi3.text="Arabalar";
		DetaylarYazi4.text="Daglar";
		VideoBaslikYazi.text="Skorlara\nBaglan";
		VideoYazi.text="Baslarken Video\nKaydet";
		TouchBaslikYazi.text="Dokunma ve Aktivasyon";
		TouchSingleYazi.text="Tek\nDokunus";
		TouchDoubleYazi.text="Cift\nDokunus";
		DiyalogBaslik.text="Mesaj Kapanis Suresi";
		Diyalog5sn.text="5\nSn";
		Diyalog10sn.text="10\nSn";
		DiyalogNeversn.text="-\nHic";
		ZoomBaslik.text="Dokunma Rahatligi";
		ZoomYazi.text="3D Dugmelere Dokunmak icin\nYakinlastirmak gereksin";
		TrafikBaslik.text="Detayli\nDokular";
		TrafikYazi.text="Trafik\nOlsun";
		LowQ.text="Dusuk\nKalite";
		MidQ.text="Orta\nKalite";
		HighQ.text="Yuksek\nKalite";
	}
}
