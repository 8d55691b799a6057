/*
 * Tests the livery, settings and job offer screens. The constructor registers the main menu as
 * level 0 and sets AnaMenu.LogoGosterimi before any scene loads. LoadMenu loads the menu and steps
 * twice. SettingsScreen registers level 4 with an Ayarlar background and one Ayarlar button per
 * option, seven to a row. OpenOffers registers Scenes.JobOffers as level 2 and reaches it through
 * the menu's Baslat button. The facts click options and offers and read back textures, colours,
 * texts and the AnaMenu and LevelSelect statics.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuScreensTests : GameTest
{
    public MenuScreensTests()
    {
        Engine.RegisterScene(0, Scenes.MainMenu);
        AnaMenu.LogoGosterimi = true;
    }

    static void LoadMenu()
    {
        Application.LoadLevel(0);
        Engine.Step();
        Engine.Step();
    }

    [Fact]
    public void LiveryButtonsPaintTheBusAndSaveReturnsToTheMenu()
    {
        // Part hands out one object per name, and Fill gives the livery buttons' OtobusMateryali
        // field that same material, so the painting shows on this instance.
        var bus = Part<Material>("OtobusMateryali");
        Button<TemaAyarlari>("TemaKamil", 0.2f, 0.2f);
        Button<TemaAyarlari>("TemaPelleRix", 0.4f, 0.2f);
        Button<TemaAyarlari>("SaveTheme", 0.8f, 0.2f);
        Engine.Step();

        // Each livery button sets the bus texture. PelleRix maps to the texture name Flight787 and
        // also sets OtobusMateryalAdi.
        ClickNamed("TemaKamil");
        Assert.Equal("Kamil", bus.mainTexture.name);
        ClickNamed("TemaPelleRix");
        Assert.Equal("Flight787", bus.mainTexture.name);
        Assert.Equal("Flight787", AnaMenu.OtobusMateryalAdi);
        ClickNamed("TemaKamil");

        // Save stores the last choice (Kamil) under AnadoluBusSimulatorTema and returns to level 0
        // within 1.1 s. OtobusMateryalAdi is nulled first, so its Kamil value afterwards must come
        // from that return.
        ClickNamed("SaveTheme");
        Assert.Equal("Kamil", PlayerPrefs.GetString("AnadoluBusSimulatorTema", ""));
        AnaMenu.OtobusMateryalAdi = null;
        Engine.Run(1.1f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal("Kamil", AnaMenu.OtobusMateryalAdi);
    }

    [Fact]
    public void TiltTurnsTheShowroomBusWheels()
    {
        var preview = Add<TemaAyarlari>(Go("Otobus"));
        preview.NesneKimligi = "Otobus";
        preview.SolTeker = Go("SolTeker");
        preview.SagTeker = Go("SagTeker");
        // A 0.6 tilt in one 0.05 s step turns both showroom wheels to a rotation y of about 0.2.
        Input.acceleration = new Vector3(0.6f, 0, 0);
        Engine.Step(0.05f);
        Assert.Equal(0.2f, preview.SolTeker.transform.rotation.y, 2);
        Assert.Equal(0.2f, preview.SagTeker.transform.rotation.y, 2);
    }

    /// <summary>
    /// The ids are both the button names and their NesneKimligi. The first fifteen are the toggles
    /// the settings fact clicks, Kaydet saves, and the rest are the opposite choices and the three
    /// quality presets.
    /// </summary>
    static readonly string[] Options = { "LangTr", "RoadLong", "Navigasyon", "Hd", "Detaylar", "Detaylar2", "Detaylar3", "Detaylar4",
        "VideoKayit", "GameCenterChk", "DoubleTap", "DiyalogHic", "ZoomSistemi", "ShowTraffic", "ShowTexture", "Kaydet", "LangEng",
        "RoadShort", "RoadMid", "Free", "Sd", "SingleTap", "Diyalog5", "Diyalog10", "LowQ", "MidQ", "HighQ" };

    Ayarlar SettingsScreen()
    {
        // Level 4 must be registered before LoadLevel. The background Ayarlar, with its fields
        // filled by name, is the one the facts read.
        Engine.RegisterScene(4, () =>
        {
            Fill(Add<Ayarlar>(Go("Arkaplan"))).NesneKimligi = "Arkaplan";
            // Option i sits at column i % 7 and row i / 7, so Kaydet (index 15) lands at x 0.1 +
            // 0.13 = 0.23 and y 0.2 + 0.4 = 0.6.
            for (int i = 0; i < Options.Length; i++) Button<Ayarlar>(Options[i], 0.1f + 0.13f * (i % 7), 0.2f + 0.2f * (i / 7));
        });
        Application.LoadLevel(4);
        Engine.Step();
        Engine.Step();
        // The two steps let the scene load and its scripts start before the background is found by
        // name.
        return GameObject.Find("Arkaplan").GetComponent<Ayarlar>();
    }

    /// <summary>
    /// Reads the texture of a GUITexture field by name, for the ticks checked in a loop.
    /// </summary>
    Texture Tick(string field, Ayarlar s) => ((GUITexture)typeof(Ayarlar).GetField(field).GetValue(s)).texture;

    [Fact]
    public void SettingsShowTheSavedValuesToggleAndSaveForTheMenu()
    {
        // With nothing saved, the screen shows English, the short road, SD, the map ticked, the
        // fourth detail unticked and 10 s dialogs.
        LoadMenu();
        Ayarlar screen = SettingsScreen();
        Assert.Equal("Game Settings", screen.AyarBaslikYazi.text);
        Assert.Same(screen.OptionDolu, screen.DilChkEn.texture);
        Assert.Same(screen.GreenBar, screen.YolYesilKisa.texture);
        Assert.Same(screen.GreenBar, screen.CozunurlukYesilSd.texture);
        Assert.Same(screen.ChkDolu, screen.MapChk.texture);
        Assert.Same(screen.ChkBos, screen.DetaylarChk4.texture);
        Assert.Same(screen.OptionDolu, screen.Diyalog10Opt.texture);

        // One click on each toggle flips it: Turkish, long road, HD, map off, and the details off
        // except the fourth, which goes on.
        foreach (string option in new[] { "LangTr", "RoadLong", "Navigasyon", "Hd", "Detaylar", "Detaylar2", "Detaylar3", "Detaylar4",
            "VideoKayit", "GameCenterChk", "DoubleTap", "DiyalogHic", "ZoomSistemi", "ShowTraffic", "ShowTexture" })
            ClickNamed(option);
        Assert.Equal("Oyun Ayarlari", screen.AyarBaslikYazi.text);
        Assert.Same(screen.GreenBar, screen.YolYesilUzun.texture);
        Assert.Same(screen.GreenBar, screen.CozunurlukYesilHd.texture);
        Assert.Same(screen.ChkBos, screen.MapChk.texture);
        foreach (string tick in new[] { "DetaylarChk", "DetaylarChk2", "DetaylarChk3", "VideoChk", "GameCenterBaglanChk", "ZoomCheck", "TrafikCheck" })
            Assert.Same(screen.ChkBos, Tick(tick, screen));
        Assert.Same(screen.ChkDolu, screen.DetaylarChk4.texture);
        Assert.Same(screen.ChkDolu, screen.TextureCheck.texture);
        Assert.Same(screen.OptionDolu, screen.TouchDouble.texture);
        Assert.Same(screen.OptionDolu, screen.DiyalogNeverOpt.texture);

        // After saving, every public AnaMenu static is reset to zero or null, so the values found
        // after the return to level 0 must have been saved and read back there.
        ClickNamed("Kaydet");
        foreach (FieldInfo f in typeof(AnaMenu).GetFields(BindingFlags.Static | BindingFlags.Public)) f.SetValue(null, f.FieldType.IsValueType ? System.Activator.CreateInstance(f.FieldType) : null);
        AnaMenu.LogoGosterimi = true;
        Engine.Run(0.6f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(("Turkce", "Uzun", "Man", "SD"), (AnaMenu.WLanguage, AnaMenu.MesafeUzunlugu, AnaMenu.VitesTipi, AnaMenu.ScreenResolution));
        Assert.Equal((0, 0, 0, 1), (AnaMenu.DetayBinalar, AnaMenu.DetayInsanlar, AnaMenu.DetayArabalar, AnaMenu.DetayDaglar));
        Assert.Equal((0, "Hayir", 1, 0, 1, 0, "Normal"), (AnaMenu.VideoKayit, AnaMenu.GameCenterBaglan, AnaMenu.DokunmaTipi,
            AnaMenu.MesajKapanmaSuresi, AnaMenu.YakinlasmaGereklimi, AnaMenu.ShowTraffic, AnaMenu.KaliteAyari));
        Assert.Equal((1280, 800), (Screen.width, Screen.height));
    }

    [Fact]
    public void PresetsSetTheirRoadResolutionDetailsVideoTrafficAndTexture()
    {
        LoadMenu();
        Ayarlar screen = SettingsScreen();
        // Each preset sets road, resolution, details, video, traffic and texture quality together,
        // and marks its own button (0,255,0) and the others (255,255,255). The language stays
        // English.
        ClickNamed("HighQ");
        Assert.Equal(("Normal", "HD", 1, 1, 1, "Normal"), (AnaMenu.MesafeUzunlugu, AnaMenu.ScreenResolution, AnaMenu.DetayDaglar, AnaMenu.VideoKayit, AnaMenu.ShowTraffic, AnaMenu.KaliteAyari));
        Assert.Equal(new Color(0, 255, 0), screen.HighQ.color);
        ClickNamed("MidQ");
        Assert.Equal(("Normal", "SD", 1, 0, 1, "Basit"), (AnaMenu.MesafeUzunlugu, AnaMenu.ScreenResolution, AnaMenu.DetayBinalar, AnaMenu.DetayDaglar, AnaMenu.VideoKayit, AnaMenu.KaliteAyari));
        ClickNamed("LowQ");
        Assert.Equal(("Kisa", "LD", 0, 0, 0, 0), (AnaMenu.MesafeUzunlugu, AnaMenu.ScreenResolution, AnaMenu.DetayBinalar, AnaMenu.DetayInsanlar, AnaMenu.VideoKayit, AnaMenu.ShowTraffic));
        Assert.Equal(new Color(0, 255, 0), screen.LowQ.color);
        Assert.Equal(new Color(255, 255, 255), screen.HighQ.color);
        Assert.Equal("English", AnaMenu.WLanguage);
    }

    /// <summary>
    /// The last Step lets the offer scene's objects start after Baslat loads level 2.
    /// </summary>
    void OpenOffers()
    {
        Engine.RegisterScene(2, Scenes.JobOffers);
        LoadMenu();
        ClickNamed("Baslat");
        Engine.Step();
    }

    [Fact]
    public void JobOffersShowFourOffersAndStartTheChosenOne()
    {
        // With the long road saved, each of the four offers is 15 to 20 km and pays 70 TL per km,
        // so 17 KM pays 1190 TL.
        PlayerPrefs.SetString("AnadoluBusSimulatorMesafe", "Uzun");
        OpenOffers();
        Assert.Equal("JOB OFFERS", GameObject.Find("LevelSelectText").GetComponent<GUIText>().text);
        for (int i = 1; i <= 4; i++)
        {
            int km = int.Parse(GameObject.Find("Mesafe" + i).GetComponent<GUIText>().text.Replace(" KM", ""));
            Assert.InRange(km, 15, 20);
            Assert.Equal(km * 70 + " TL", GameObject.Find("Para" + i).GetComponent<GUIText>().text);
            Assert.Contains(GameObject.Find("GeceGunduz" + i).GetComponent<GUITexture>().texture.name, new[] { "Gece", "Gunduz" });
            Assert.Contains(GameObject.Find("HavaDurumu" + i).GetComponent<GUITexture>().texture.name, new[] { "Temiz", "Ruzgar", "Yagmur", "Kar" });
        }
        // Offer 1 is selected from the start. Clicking Cursor3 copies offer 3's values into the
        // selected statics and gives its cursor the selected texture.
        Assert.Equal(LevelSelect.VSeciliSehir1, LevelSelect.SeciliSehir);

        ClickNamed("Cursor3");
        Assert.Equal((LevelSelect.VSeciliGorev3, LevelSelect.VSeciliSehir3, LevelSelect.VSeciliMesafe3, LevelSelect.VSeciliPara3, LevelSelect.VGeceGunduz3, LevelSelect.VHavaDurumu3),
            (LevelSelect.SeciliGorev, LevelSelect.SeciliSehir, LevelSelect.SeciliMesafe, LevelSelect.SeciliPara, LevelSelect.GeceGunduz, LevelSelect.HavaDurumu));
        Assert.Equal("CursorResmi", GameObject.Find("Cursor3").GetComponent<GUITexture>().texture.name);
        Assert.Equal("Temiz", GameObject.Find("Cursor1").GetComponent<GUITexture>().texture.name);

        // Start shows the loading indicator and hides Start and Cancel. The level is still 2 after
        // 0.4 s and becomes 3 after 0.2 s more.
        ClickNamed("StartGame");
        Assert.True(GameObject.Find("LoadingIndicator").GetComponent<GUITexture>().enabled);
        Assert.False(GameObject.Find("StartGame").GetComponent<GUIText>().enabled);
        Assert.False(GameObject.Find("CancelBn").GetComponent<GUIText>().enabled);
        Engine.Run(0.4f);
        Assert.Equal(2, Application.loadedLevel);
        Engine.Run(0.2f);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Theory]
    [InlineData("Kisa", 5, 8)]
    [InlineData("Normal", 8, 15)]
    public void OfferDistancesFollowTheRoadLengthAndTasksTheLanguage(string road, int min, int max)
    {
        // Short roads give 5 to 8 km and normal roads 8 to 15. With Turkish saved, the title and
        // task names are Turkish.
        PlayerPrefs.SetString("AnadoluBusSimulatorMesafe", road);
        PlayerPrefs.SetString("AnadoluBusSimulatorLanguage", "Turkce");
        OpenOffers();
        Assert.Equal("IS TEKLIFLERI", GameObject.Find("LevelSelectText").GetComponent<GUIText>().text);
        string[] turkish = { "KULTUR GEZISI", "OKUL GEZISI", "IS SEYAHATI", "BAYRAM TATILI", "FUTBOL MACI", "DUGUN TORENI", "CENAZE MERASIMI", "TURISTIK GEZI" };
        foreach (int km in new[] { LevelSelect.VSeciliMesafe1, LevelSelect.VSeciliMesafe2, LevelSelect.VSeciliMesafe3, LevelSelect.VSeciliMesafe4 })
            Assert.InRange(km, min, max);
        Assert.Contains(LevelSelect.VSeciliGorev2, turkish);
    }

    [Fact]
    public void ClickingAnOfferMovesTheMapMarkerAndCancelReturns()
    {
        OpenOffers();
        // Offer 4's city is set to ISTANBUL before its cursor is clicked, and the map marker moves
        // to x 1.75, y -0.22. Cancel returns to level 0.
        LevelSelect.VSeciliSehir4 = "ISTANBUL";
        ClickNamed("Cursor4");
        Vector3 marker = GameObject.Find("HaritaResmi").transform.position;
        Assert.Equal((1.75f, -0.22f), (marker.x, marker.y));
        ClickNamed("CancelBn");
        Assert.Equal(0, Application.loadedLevel);
    }
}
