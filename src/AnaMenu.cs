/// <summary>
/// A Unity component whose role depends on the NesneAdi string given to each instance. The instance
/// set to "YOK" prepares the game in Start: it resets time, plays a one-time logo fade, records the
/// native screen size once, then loads saved settings from PlayerPrefs into static fields that any
/// scene can read and applies the resolution, quality level and bus texture. Every other instance
/// acts as a clickable button whose OnMouseDown switches on NesneAdi to load a scene, open an
/// external page or show and hide the exit dialog. Static fields keep their values across scene
/// loads within one run, which the once-only guards rely on.
/// </summary>
[System.Serializable]
public class AnaMenu : UnityEngine.MonoBehaviour {
	
	/// <summary>
	/// Picks this instance's role: "YOK" enables the Start setup, and the other values are matched
	/// in OnMouseDown; an unlisted value does nothing on start or click.
	/// </summary>
	public string NesneAdi;
	/// <summary>
	/// Start replaces this material's main texture with the Resources texture named by
	/// OtobusMateryalAdi.
	/// </summary>
	public UnityEngine.Material OtobusMateryali;
	[System.NonSerialized]
	public static string OtobusMateryalAdi;
	/// <summary>
	/// Enabled five seconds after a "Baslat" click.
	/// </summary>
	public UnityEngine.GUITexture KopyaUyari;
	/// <summary>
	/// Shown together with ExitBnYes and ExitBnNo by "ExitGame" and hidden together by "BnExitNo".
	/// </summary>
	public UnityEngine.GUITexture ExitMenu;
	public UnityEngine.GUITexture ExitBnYes;
	public UnityEngine.GUITexture ExitBnNo;
	/// <summary>
	/// The static settings from here down are filled by the "YOK" instance's Start, mostly from
	/// PlayerPrefs.
	/// </summary>
	[System.NonSerialized]
	public static int ToplamPara;
	[System.NonSerialized]
	public static int ToplamKm;
	/// <summary>
	/// Set to 1 on every Start and not read from PlayerPrefs.
	/// </summary>
	[System.NonSerialized]
	public static int YapilanMesafe;
	[System.NonSerialized]
	public static float ToplamBenzinMiktari;
	[System.NonSerialized]
	public static string ScreenResolution;
	[System.NonSerialized]
	public static int SGenislik;
	[System.NonSerialized]
	public static int SYukseklik;
	[System.NonSerialized]
	public static int DetayBinalar;
	[System.NonSerialized]
	public static int DetayInsanlar;
	[System.NonSerialized]
	public static int DetayArabalar;
	[System.NonSerialized]
	public static int DetayDaglar;
	/// <summary>
	/// Guard so SGenislik and SYukseklik record the screen size only on the first Start, before any
	/// SetResolution call changes it; the "HD" option later restores that recorded size.
	/// </summary>
	[System.NonSerialized]
	public static bool CozunurlukOgren;
	/// <summary>
	/// Set true only after the fade completes, so the logo plays once per run; leaving the scene
	/// mid-fade leaves it false and the fade replays.
	/// </summary>
	[System.NonSerialized]
	public static bool LogoGosterimi;
	[System.NonSerialized]
	public static string WLanguage;
	[System.NonSerialized]
	public static int LokasyonSimgeleri;
	[System.NonSerialized]
	public static string VitesTipi;
	[System.NonSerialized]
	public static string MesafeUzunlugu;
	[System.NonSerialized]
	public static int HasarSayisi;
	[System.NonSerialized]
	public static int IkramSayisi;
	[System.NonSerialized]
	public static int MemnuniyetPuani;
	[System.NonSerialized]
	public static int YolcuSayisi;
	[System.NonSerialized]
	public static int VideoKayit;
	[System.NonSerialized]
	public static string GameCenterBaglan;
	[System.NonSerialized]
	public static int DokunmaTipi;
	[System.NonSerialized]
	public static int MesajKapanmaSuresi;
	[System.NonSerialized]
	public static int YakinlasmaGereklimi;
	[System.NonSerialized]
	public static int ShowTraffic;
	public UnityEngine.GUITexture dravevelLogo;
	public UnityEngine.GameObject EveryBn;
	[System.NonSerialized]
	public static string GecerliYol = "Baslangic";
	[System.NonSerialized]
	public static string KaliteAyari = "Normal";
	public virtual System.Collections.IEnumerator Start() {
		if (this.NesneAdi == "YOK") {
			// WaitForSeconds uses scaled time, so without this reset a time scale left at 0 would
			// stall the fade below.
			UnityEngine.Time.timeScale = 1;
			AnaMenu.GecerliYol = "Baslangic";
			if (!AnaMenu.LogoGosterimi) {
				this.dravevelLogo.enabled = true;
				// Trace: five seconds at full brightness, then ten 0.1 s steps dimming from 0.5 to
				// 0 in 0.05 increments, then 0.25 s on black, about 6.25 s in all; the settings
				// below load only after this finishes.
				yield return new UnityEngine.WaitForSeconds(5);
				this.dravevelLogo.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f);
				yield return new UnityEngine.WaitForSeconds(0.1f);
				this.dravevelLogo.color = new UnityEngine.Color(0.45f, 0.45f, 0.45f);
				yield return new UnityEngine.WaitForSeconds(0.1f);
				this.dravevelLogo.color = new UnityEngine.Color(0.4f, 0.4f, 0.4f);
				yield return new UnityEngine.WaitForSeconds(0.1f);
				this.dravevelLogo.color = new UnityEngine.Color(0.35f, 0.35f, 0.35f);
				yield return new UnityEngine.WaitForSeconds(0.1f);
				this.dravevelLogo.color = new UnityEngine.Color(0.3f, 0.3f, 0.3f);
				yield return new UnityEngine.WaitForSeconds(0.1f);
				this.dravevelLogo.color = new UnityEngine.Color(0.25f, 0.25f, 0.25f);
				yield return new UnityEngine.WaitForSeconds(0.1f);
				this.dravevelLogo.color = new UnityEngine.Color(0.2f, 0.2f, 0.2f);
				yield return new UnityEngine.WaitForSeconds(0.1f);
				this.dravevelLogo.color = new UnityEngine.Color(0.15f, 0.15f, 0.15f);
				yield return new UnityEngine.WaitForSeconds(0.1f);
				this.dravevelLogo.color = new UnityEngine.Color(0.1f, 0.1f, 0.1f);
				yield return new UnityEngine.WaitForSeconds(0.1f);
				this.dravevelLogo.color = new UnityEngine.Color(0.05f, 0.05f, 0.05f);
				yield return new UnityEngine.WaitForSeconds(0.1f);
				this.dravevelLogo.color = new UnityEngine.Color(0, 0, 0);
				yield return new UnityEngine.WaitForSeconds(0.25f);
				this.dravevelLogo.enabled = false;
				AnaMenu.LogoGosterimi = true;
			}
			AnaMenu.YapilanMesafe = 1;
			// -1 is Unity's never-sleep value, which keeps the screen from dimming.
			UnityEngine.Screen.sleepTimeout = -1;
			if (!AnaMenu.CozunurlukOgren) {
				AnaMenu.SGenislik = UnityEngine.Screen.width;
				AnaMenu.SYukseklik = UnityEngine.Screen.height;
				AnaMenu.CozunurlukOgren = true;
			}
			// The second argument applies when the key was never saved; for example, a fresh
			// install gets "LD", which the resolution check below turns into 960x600.
			AnaMenu.ScreenResolution = UnityEngine.PlayerPrefs.GetString("AnadoluBusSimulatorCozunurluk", "LD");
			AnaMenu.ToplamPara = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 1453);
			AnaMenu.ToplamKm = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorKm", 0);
			AnaMenu.OtobusMateryalAdi = UnityEngine.PlayerPrefs.GetString("AnadoluBusSimulatorTema", "Flight787");
			AnaMenu.WLanguage = UnityEngine.PlayerPrefs.GetString("AnadoluBusSimulatorLanguage", "English");
			// LokasyonSimgeleri, MemnuniyetPuani and YolcuSayisi are reset on each Start rather
			// than loaded.
			AnaMenu.LokasyonSimgeleri = 1;
			AnaMenu.VitesTipi = UnityEngine.PlayerPrefs.GetString("AnadoluBusSimulatorVitesTipi", "Oto");
			AnaMenu.MesafeUzunlugu = UnityEngine.PlayerPrefs.GetString("AnadoluBusSimulatorMesafe", "Kisa");
			AnaMenu.ToplamBenzinMiktari = UnityEngine.PlayerPrefs.GetFloat("AnadoluBusSimulatorBenzin", 200f);
			AnaMenu.HasarSayisi = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorHasar", 0);
			AnaMenu.IkramSayisi = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorIkramSayisi", 250);
			AnaMenu.DetayBinalar = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorModelDetayBinalar", 1);
			AnaMenu.DetayInsanlar = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorModelDetayInsanlar", 1);
			AnaMenu.DetayArabalar = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorModelDetayArabalar", 1);
			AnaMenu.DetayDaglar = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorModelDetayDaglar", 0);
			AnaMenu.VideoKayit = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorVideoKayit", 1);
			AnaMenu.GameCenterBaglan = UnityEngine.PlayerPrefs.GetString("AnadoluBusSimulatorGameCenterBaglan", "Evet");
			AnaMenu.DokunmaTipi = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorDokunmaSayisi", 0);
			AnaMenu.MesajKapanmaSuresi = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorMesajSuresi", 2);
			AnaMenu.YakinlasmaGereklimi = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorYakinlikSarti", 0);
			AnaMenu.ShowTraffic = UnityEngine.PlayerPrefs.GetInt("AnadoluBusSimulatorTrafikOlsunmu", 1);
			AnaMenu.KaliteAyari = UnityEngine.PlayerPrefs.GetString("AnadoluBusSimulatorKalite", "Basit");
			AnaMenu.MemnuniyetPuani = 0;
			AnaMenu.YolcuSayisi = 0;
			// "SD" gives 1280x800, "LD" gives 960x600 and "HD" gives the size recorded on the
			// first Start; any other string leaves the resolution unchanged.
			if (AnaMenu.ScreenResolution == "SD") UnityEngine.Screen.SetResolution(1280, 800, true); else if (AnaMenu.ScreenResolution == "LD") UnityEngine.Screen.SetResolution(960, 600, true); else if (AnaMenu.ScreenResolution == "HD") UnityEngine.Screen.SetResolution(AnaMenu.SGenislik, AnaMenu.SYukseklik, true);
			// Only the exact string "Normal" selects level 2, so the saved default "Basit" and any
			// other value select level 0; this overwrites the field's "Normal" initializer.
			if (AnaMenu.KaliteAyari == "Normal") UnityEngine.QualitySettings.SetQualityLevel(2, true); else UnityEngine.QualitySettings.SetQualityLevel(0, true);
			this.OtobusMateryali.SetTexture("_MainTex", UnityEngine.Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(UnityEngine.Texture)) as UnityEngine.Texture);
		}
	}

	/// <summary>
	/// Runs as a coroutine so the "Baslat" case can wait after requesting the scene load.
	/// </summary>
	public virtual System.Collections.IEnumerator OnMouseDown() {
		switch (this.NesneAdi) {
		case "Baslat":
			// The KopyaUyari line after the wait runs only if this object still exists five
			// seconds after the load request.
			UnityEngine.Application.LoadLevel(2);
			yield return new UnityEngine.WaitForSeconds(5);
			this.KopyaUyari.enabled = true;
			break;
		case "TemaMenu":
			UnityEngine.Application.LoadLevel(1);
			break;
		case "AyarlarMenu":
			UnityEngine.Application.LoadLevel(4);
			break;
		case "MoreGames":
			// Opens an external store page; this and the other link cases change no game state.
			UnityEngine.Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
			break;
		case "Yardim":
			// Only the exact value "English" picks the first page; any other language opens the
			// second.
			if (AnaMenu.WLanguage == "English") UnityEngine.Application.OpenURL("http://www.gamestudio.example/en/anadolu-bus-simulator/"); else UnityEngine.Application.OpenURL("http://www.gamestudio.example/tr/anadolu-bus-simulator/");
			break;
		case "FbGo":
			UnityEngine.Application.OpenURL("https://www.facebook.com/gamestudio.example/");
			break;
		case "GoYouTube":
			UnityEngine.Application.OpenURL("https://www.youtube.com/channel/YOUTUBE_CHANNEL_ID");
			break;
		case "GoF787Page":
			UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=F787_APP_ID");
			break;
		case "GoITSPage":
			UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=ITS_APP_ID");
			break;
		case "ExitGame":
			this.ExitMenu.enabled = true;
			this.ExitBnYes.enabled = true;
			this.ExitBnNo.enabled = true;
			break;
		case "BnExitYes":
			// Application.Quit has no effect in the editor.
			UnityEngine.Application.Quit();
			break;
		case "BnExitNo":
			this.ExitMenu.enabled = false;
			this.ExitBnYes.enabled = false;
			this.ExitBnNo.enabled = false;
			break;
		}
	}
}
