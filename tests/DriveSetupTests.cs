/*
 * Tests what the drive scene's setup scripts do on their first steps, driven by the static offer
 * and menu settings in LevelSelect and AnaMenu. Each test sets those statics first, builds its
 * scripts with Placed or Climate, and then steps the engine so their startup code reads the
 * settings. Later Run calls give the delayed spawners time to act. Results are read back from the
 * scene: which weather roots remain, which scripts are Gone, what Spawned lists, and the bus,
 * money, fuel and help texture.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DriveSetupTests : DriveTest
{
    /// <summary>
    /// Builds the climate script with its four weather roots and a temperature text, so tests can
    /// check which roots stay in the scene.
    /// </summary>
    IklimVeKonumlandirma Climate()
    {
        var c = Fill(Add<IklimVeKonumlandirma>(Go("Iklim")));
        c.YagmurluHava = Go("YagmurluHava"); c.KarliHava = Go("KarliHava"); c.NormalHava = Go("NormalHava"); c.RuzgarliHava = Go("RuzgarliHava");
        c.DereceYazisi = Add<TextMesh>(Go("Derece"));
        return c;
    }

    /// <summary>
    /// The optional setter runs before any engine step, so the script's startup code sees the
    /// values it sets.
    /// </summary>
    static T Placed<T>(string name, System.Action<T> set = null) where T : MonoBehaviour, new()
    {
        var s = Add<T>(Go(name));
        set?.Invoke(s);
        return s;
    }

    [Fact]
    public void SceneSetsItselfUpFromTheOfferAndTheSettings()
    {
        LevelSelect.SeciliSehir = "IZMIR"; LevelSelect.SeciliMesafe = 12; LevelSelect.GeceGunduz = "Gunduz"; LevelSelect.HavaDurumu = "Kar";
        // Money starts at 500 and fuel at 0.5. Startup charges 40 and adds 10 fuel, which gives
        // 460 TL, 10.5 fuel and a message that the tank was empty.
        AnaMenu.WLanguage = "Turkce"; AnaMenu.VitesTipi = "Man"; AnaMenu.HasarSayisi = 5; AnaMenu.ToplamBenzinMiktari = 0.5f; AnaMenu.VideoKayit = 0;
        AnaMenu.DetayBinalar = AnaMenu.DetayInsanlar = AnaMenu.DetayArabalar = AnaMenu.DetayDaglar = 1; AnaMenu.ShowTraffic = 1; AnaMenu.LokasyonSimgeleri = 1;
        AnaMenu.ToplamPara = 500;
        PlayerPrefs.SetInt("AnadoluBusSimulatorPara", 500);
        // The stored 2750 is shown in whole kilometres, as 2 KM.
        PlayerPrefs.SetInt("AnadoluBusSimulatorKm", 2750);

        IklimVeKonumlandirma climate = Climate();
        var wipers = Fill(Placed<Silecekler>("Silecekler"));
        var building = Placed<DetaySilen>("Bina", s => s.NesneKimligi = "Binalar");
        var person = Placed<GorunmeOlasiligi>("Insan", s => { s.Insan = true; s.Olasilik = 1; });
        var houses = Placed<NesneYukleyici>("Evler", s => s.NesneKimligi = "Bina");
        Prefabs(houses, "Binas");
        var tunnel = Placed<TunelYokedici>("Tunel", s => s.NesneKimligi = "TunelKodu");
        var marker = Placed<BanaBak>("Simge", s => { s.Otobus = Bus; s.YokOlabilir = true; });
        var traffic = Placed<TrafikAraci>("Trafik");
        // The 00 format names the twenty prefabs Araba01 to Araba20.
        string[] cars = Enumerable.Range(1, 20).Select(i => $"Araba{i:00}").ToArray();
        Prefabs(traffic, cars);
        var parked = Placed<OtoyolParakKlonOlusturucu>("Park");
        string[] vehicles = { "Ambulans", "As950", "Forklift", "KamyonX", "Loader", "Traktor", "OtobusIETT", "ServisMinibus", "TirDorseli", "TirNakliye", "Toros", "YakitTankeri", "YemekServisi" };
        Prefabs(parked, vehicles);
        var terminal = Placed<TerminalOlustur>("Terminal");
        Prefabs(terminal, Enumerable.Range(1, 7).Select(i => "Terminal" + i).ToArray());
        Placed<ShellGovde>("Shell");
        GameObject pump = Prefab("Pompa");
        // Five bays numbered 0 to 4 share one pump prefab. Each bay also gets every vehicle except
        // Traktor, plus Otobus.
        var bays = Enumerable.Range(0, 5).Select(i => Placed<ShellKlonlayici>("Yer" + i, s => { s.KlonYeri = i; s.Pompa = pump; })).ToArray();
        foreach (var bay in bays) Prefabs(bay, vehicles.Where(v => v != "Traktor").Append("Otobus").ToArray());
        Add<TextMesh>(Go("VarisTerminalIsmi"));
        Placed<VarisTerminalAdi>("VarisTerminali");
        var sign = Placed<YolAcici>("Tabela", s => { s.Engel = Go("Engel"); s.IstikametYazisi = Add<TextMesh>(Go("Istikamet")); });
        var wheel = Placed<DireksiyonKontolleri>("Direksiyon", s => { s.NesneKimligi = "DireksiyonSimidi"; s.DireksiyonSimidi = Go("Simit"); });
        Fill(wheel);
        var help = Fill(Add<YardimMenu>(Gui<GUITexture>("Ben", 0.5f, 0.5f).gameObject));
        help.Ben = help.GetComponent<GUITexture>();
        help.Ben.enabled = false;

        Engine.Step();
        // With day and snow the sky is Gunduz1, Gunduz4 or Gunduz5, and the temperature reads 0 to
        // 9.
        Assert.Contains(RenderSettings.skybox.name, new[] { "Gunduz1", "Gunduz4", "Gunduz5" });
        Assert.Equal(climate.Isik1.color, climate.Isik2.color);
        Assert.InRange(int.Parse(climate.DereceYazisi.text), 0, 9);
        // Only the root for the chosen weather, snow, stays in the scene.
        Assert.True(new[] { climate.YagmurluHava, climate.NormalHava, climate.RuzgarliHava }.All(g => !Engine.SceneObjects.Contains(g)));
        Assert.Contains(climate.KarliHava, Engine.SceneObjects);
        Assert.Equal("ZeminKarli", climate.CimenMateryal.mainTexture.name);
        Assert.Equal("DagTextKar6", climate.DaglarMateryali6.mainTexture.name);
        Assert.Equal("CamTextureKarli", wipers.OnCamMateryali.mainTexture.name);
        // With every detail setting on, these objects stay, but the TunelKodu tunnel remover is
        // removed anyway.
        Assert.False(Gone(building) || Gone(person) || Gone(marker));
        Assert.True(Gone(tunnel));

        // The bus starts at one of seven x positions, facing along z in either direction.
        Assert.Contains(Bus.transform.position.x, new[] { 383.1f, 392.13f, 398.96f, 406.39f, 406.42f, 393.83f, 381.57f });
        Assert.Contains(Bus.transform.eulerAngles.y, new[] { 0f, 180f });
        Assert.Equal("Flight787", Car.OtobusMateryali.mainTexture.name);
        Assert.True(Car.HasarliParca1.GetComponent<Renderer>().enabled);
        Assert.Equal(10, LeftWheel.brakeTorque);
        Assert.Equal("460 TL", wheel.ToplamParaGUI.text);
        Assert.Equal("2 KM", wheel.ToplamKmGUI.text);
        Assert.Equal(10.5f, AnaMenu.ToplamBenzinMiktari, 2);
        Assert.Equal(460, PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 0));
        Assert.StartsWith("Bilgi: Aracinizda hic yakit yoktu", Message);
        // Turkish with manual gears selects TrHelp and shows it; with recording off, the lamp
        // loses its GUITexture.
        Assert.Same(help.TrHelp, help.Ben.texture);
        Assert.True(help.Ben.enabled);
        Assert.Null(help.KayitLambasi.gameObject.GetComponent<GUITexture>());
        Assert.Equal("IZMIR\nOtobus Terminali", GameObject.Find("VarisTerminalIsmi").GetComponent<TextMesh>().text);
        // Traffic and the terminal each spawn one prefab on the first step. Houses, parked
        // vehicles and bays are only checked after 5.1 seconds.
        Assert.Contains(Assert.Single(Spawned(traffic)), cars.Select(c => c + "(Clone)"));
        Assert.Matches("^Terminal[1-7]\\(Clone\\)$", Assert.Single(Spawned(terminal)));

        Engine.Run(5.1f);
        Assert.Equal("Binas(Clone)", Assert.Single(Spawned(houses)));
        Assert.Contains(Assert.Single(Spawned(parked)), vehicles.Select(v => v + "(Clone)"));
        // The bay numbered ShellKlonlayici.BenzinYeri gets the pump. Every other bay spawns one
        // vehicle when its KlonTipi is 12 or less, and none otherwise.
        Assert.Equal("Pompa(Clone)", Assert.Single(Spawned(bays[ShellKlonlayici.BenzinYeri])));
        Assert.All(bays.Where(b => b.KlonYeri != ShellKlonlayici.BenzinYeri), b => Assert.Equal(b.KlonTipi <= 12 ? 1 : 0, Spawned(b).Length));
        Assert.Equal("IZMIR\nOtoyol Istikameti\n\n\n\n12 KM", sign.IstikametYazisi.text);

        // Clicking the help image removes the help script once a step has passed.
        Click(help.Ben);
        Engine.Step();
        Assert.True(Gone(help));
    }

    [Fact]
    public void NightSkiesIgnoreTheWeatherAndRainKeepsRainWithPlainGround()
    {
        LevelSelect.GeceGunduz = "Gece"; LevelSelect.HavaDurumu = "Yagmur";
        IklimVeKonumlandirma climate = Climate();
        Engine.Step();
        // A night sky is one of Gece1 to Gece10 whatever the weather. Rain keeps only the rain
        // root, a temperature of 10 to 24, and green or yellow ground.
        Assert.Matches("^Gece([1-9]|10)$", RenderSettings.skybox.name);
        Assert.Contains(climate.YagmurluHava, Engine.SceneObjects);
        Assert.DoesNotContain(climate.KarliHava, Engine.SceneObjects);
        Assert.InRange(int.Parse(climate.DereceYazisi.text), 10, 24);
        Assert.Contains(climate.CimenMateryal.mainTexture.name, new[] { "ZeminYesil", "ZeminSari" });
        Assert.Equal("DagText1", climate.DaglarMateryali1.mainTexture.name);
    }

    [Fact]
    public void DetailSettingsOffRemoveTheirObjectsAndTrafficOffRemovesItsSpawners()
    {
        // With all details, traffic and location icons off, each listed script is gone after two
        // steps; the DetaySilen with id YOK stays.
        AnaMenu.DetayBinalar = AnaMenu.DetayInsanlar = AnaMenu.DetayArabalar = AnaMenu.DetayDaglar = 0;
        AnaMenu.ShowTraffic = 0; AnaMenu.LokasyonSimgeleri = 0;
        Component[] removed =
        {
            Placed<DetaySilen>("a", s => s.NesneKimligi = "Binalar"), Placed<DetaySilen>("b", s => s.NesneKimligi = "Insanlar"),
            Placed<DetaySilen>("c", s => s.NesneKimligi = "Arabalar"), Placed<GorunmeOlasiligi>("d", s => { s.Araba = true; s.Olasilik = 1; }),
            Placed<NesneYukleyici>("e", s => s.NesneKimligi = "Insan"), Placed<NesneOlusturucu>("f", s => s.NesneKimligi = "DagModelleri"),
            Placed<TunelYokedici>("g", s => s.NesneKimligi = "BinaYokedici"), Placed<BanaBak>("h", s => { s.YokOlabilir = true; s.Otobus = Bus; }),
            Placed<TrafikAraci>("i"),
        };
        var kept = Placed<DetaySilen>("j", s => s.NesneKimligi = "YOK");
        Engine.Step();
        Engine.Step();
        Assert.All(removed, c => Assert.True(Gone(c), c.name));
        Assert.False(Gone(kept));
    }

    [Fact]
    public void ChanceObjectsStayByTheirOddsAndPlanesTakeOffWithPermission()
    {
        AnaMenu.DetayDaglar = 1; AnaMenu.DetayInsanlar = 1;
        GameObject mountain = Prefab("Dag");
        // Twelve of each chance object are placed, and the test expects some but not all of each
        // kind to stay; each kept mountain spot holds one Dag clone.
        var spots = Enumerable.Range(0, 12).Select(i => Placed<NesneOlusturucu>("DagYeri", s => { s.NesneKimligi = "DagModelleri"; s.Dags = mountain; })).ToArray();
        var dozers = Enumerable.Range(0, 12).Select(i => Placed<TirDorsesindekiDozer>("Dozer")).ToArray();
        var people = Enumerable.Range(0, 12).Select(i => Placed<GorunmeOlasiligi>("Insan", s => { s.Insan = true; s.Olasilik = 3; })).ToArray();
        var planes = Enumerable.Range(0, 24).Select(i => Placed<Ucak>("Ucak", s => Prefabs(s, "UcakMD11", "Ucak737", "Ucak747"))).ToArray();
        Engine.Step();
        Engine.Run(0.2f);
        Assert.All(spots.Where(s => !Gone(s)), s => Assert.Equal("Dag(Clone)", Assert.Single(Spawned(s))));
        Assert.InRange(spots.Count(s => !Gone(s)), 1, 11);
        Assert.InRange(dozers.Count(d => !Gone(d)), 1, 11);
        Assert.InRange(people.Count(p => !Gone(p)), 1, 11);
        Ucak[] kept = planes.Where(p => !Gone(p)).ToArray();
        // A plane is removed exactly when its Olsunmu is not zero, and at least one plane must
        // remain.
        Assert.All(planes, p => Assert.Equal(p.Olsunmu != 0, Gone(p)));
        Assert.NotEmpty(kept);

        Engine.Step();
        Assert.All(kept, p => Assert.Equal(0, p.transform.childCount));
        // Before KalkisIzni is set the kept planes have no child. One step after it is set, each
        // is at -579.4 + 0.5 or 757 - 0.5, facing yaw 90 or 270 by KalkisYonu, with one child.
        Ucak.KalkisIzni = true;
        Engine.Step();
        Assert.All(kept, p =>
        {
            Assert.Equal(p.KalkisYonu == 0 ? -579.4f + 0.5f : 757 - 0.5f, p.transform.position.x, 2);
            Assert.Equal(p.KalkisYonu == 0 ? 90 : 270, p.transform.localEulerAngles.y, 2);
            Assert.Equal(1, p.transform.childCount);
        });
        // Each step moves a plane 0.5 further, and one second is expected to add 60 such moves. So
        // a plane with KalkisYonu 0 reaches -579.4 + 30.5 = -548.9.
        Engine.Run(1);
        Assert.All(kept, p => Assert.Equal(p.KalkisYonu == 0 ? -579.4f + 0.5f * 61 : 757 - 0.5f * 61, p.transform.position.x, 1));
    }

    [Fact]
    public void AutomaticEnglishHelpAndAKeptRecordingLamp()
    {
        // Recording on keeps the lamp's GUITexture, and the base class's English and automatic
        // settings select EnOtoHelp.
        AnaMenu.VideoKayit = 1;
        var help = Fill(Add<YardimMenu>(Go("Yardim")));
        Engine.Step();
        Assert.Same(help.EnOtoHelp, help.Ben.texture);
        Assert.NotNull(help.KayitLambasi.gameObject.GetComponent<GUITexture>());
    }
}
