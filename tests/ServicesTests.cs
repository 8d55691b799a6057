/*
 * Exercises the roadside services through triggers and clicks on GUI buttons. The departure
 * terminal boards passengers once the bus stops with doors open, and in neutral for a manual
 * gearbox. The fuel station, repair shop, catering shop with its status panel, towing service and
 * arrival result dialog are also covered. Helper methods build each service, with parts found by
 * name or filled by reflection, and take a step so they start. The tests then check prices,
 * balances saved to PlayerPrefs, dialog visibility, messages and scene-load timing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ServicesTests : DriveTest
{

    /// <summary>
    /// Both use All, so with no parts given they return true. Otherwise each checks every given
    /// part's enabled flag.
    /// </summary>
    static bool Shown(params Behaviour[] parts) => parts.All(p => p.enabled);
    static bool Hidden(params Behaviour[] parts) => parts.All(p => !p.enabled);

    TerminalKodu Terminal()
    {
        // Builds the terminal at z 100 with its trigger, a disabled outside camera, the first
        // segment prefab and the marker at one segment length. Passenger and bag fields are set
        // through reflection by name, so each name must match a public field.
        var terminal = Add<TerminalKodu>(Go("YolcuYeri", null, new Vector3(0, 0, 100)));
        Trigger(terminal.gameObject, new Vector3(30, 10, 20));
        terminal.YolcuYeri = terminal.gameObject; terminal.KontakAnahtari = Key; terminal.KandirilacakYolEngeli = Go("Engel");
        terminal.DisKamera = Add<Camera>(Go("DisKamera")); terminal.DisKamera.enabled = false;
        terminal.IlkPlaka = Prefab("Plaka2"); terminal.YolOlusturucu1 = Go("YolOlusturucu1", null, new Vector3(0, 0, 1014.825f));
        string[] people = { "Adam1", "Adam2", "Adam2Telefon", "Adam3", "Adam3Kuran", "Kadin1", "Kadin1LaptopCap", "Kadin1Laptop", "Kadin2", "Kadin2Kamera", "Kadin3" };
        string[] bags = Enumerable.Range(1, 8).Select(i => "Bavul" + i).ToArray();
        foreach (string p in people.Concat(bags)) typeof(TerminalKodu).GetField(p).SetValue(terminal, Lamp(p));
        return terminal;
    }

    [Fact]
    public void PassengersBoardAtTheDepartureTerminal()
    {
        TerminalKodu terminal = Terminal();
        Engine.Step();

        // Entering shows the boarding steps and leaving hides the dialog. Re-entering with the
        // doors shut boards no one for half a second.
        DriveTo(0, 100);
        Assert.Equal("Information:\n1 - Stop the bus.\n2 - Open all doors and luggage for the passengers.", Message);
        DriveTo(0, 200);
        Assert.False(Messages.DiyalogPenceresi.enabled);
        DriveTo(0, 100);
        Engine.Run(0.5f, 0.02f);
        Assert.Equal(0, AnaMenu.YolcuSayisi);

        // With the four doors open, between 20 and 54 passengers board within two physics steps;
        // 54 is the capacity the status panel shows.
        Kapilar.SolBagajKapiAcikmi = Kapilar.SagOnKapiAcikmi = Kapilar.SagBagajKapiAcikmi = Kapilar.SagArkaKapiAcikmi = true;
        Engine.Step(0.02f);
        Engine.Step(0.02f);
        Assert.InRange(AnaMenu.YolcuSayisi, 20, 54);
        Assert.True(terminal.Kadin3.renderer.enabled && terminal.Adam2Telefon.renderer.enabled);
        // After about 3 seconds the outside camera is on and the bags are still hidden. About 8
        // seconds later the camera is off, the last bag is shown, the message is given, the
        // obstacle and terminal are removed, and Plaka2 is spawned at 1014.825.
        Engine.Run(3.1f);
        Assert.True(terminal.DisKamera.enabled);
        Assert.False(terminal.Bavul1.renderer.enabled);
        Engine.Run(8);
        Assert.False(terminal.DisKamera.enabled);
        Assert.True(terminal.Bavul8.renderer.enabled);
        Assert.StartsWith("Information:\nAll passengers are bound to the bus", Message);
        Assert.DoesNotContain(terminal.KandirilacakYolEngeli, Engine.SceneObjects);
        Assert.DoesNotContain(terminal.gameObject, Engine.SceneObjects);
        Assert.Equal(1014.825f, Assert.Single(Engine.SceneObjects, g => g.name == "Plaka2(Clone)").transform.position.z, 2);
        Assert.InRange(AnaMenu.YolcuSayisi, 20, 54);
    }

    [Fact]
    public void AManualBusBoardsOnlyInNeutral()
    {
        // Manual gearbox in Turkish: in gear 1 the message asks the driver to stop and shift to N,
        // and no one boards. Two steps after shifting to N, passengers board.
        AnaMenu.VitesTipi = "Man"; AnaMenu.WLanguage = "Turkce";
        Terminal();
        Kapilar.SolBagajKapiAcikmi = Kapilar.SagOnKapiAcikmi = Kapilar.SagBagajKapiAcikmi = Kapilar.SagArkaKapiAcikmi = true;
        Engine.Step();
        VitesGecisi.GecerliVites = "1";
        DriveTo(0, 100);
        Assert.StartsWith("Bilgi:\n1 - Durun ve  vitesi N (Bos) konuma alin.", Message);
        Engine.Run(0.2f, 0.02f);
        Assert.Equal(0, AnaMenu.YolcuSayisi);
        VitesGecisi.GecerliVites = "N";
        Engine.Run(0.04f, 0.02f);
        Assert.InRange(AnaMenu.YolcuSayisi, 20, 54);
    }

    ShellDialogum FuelStation()
    {
        // Builds the station: GUIText parts found by name and a pump prefab. Five spots sit at x 0
        // to 400 and z 500, each given its index and the pump, with every other GameObject field
        // filled with a prefab named after it.
        foreach (string n in new[] { "BenzinBaslik", "BenzinYES", "BenzinNO", "BenzinToplamKapasite", "BenzinKullanilabilir", "BenzinHarcanmis", "BenzinTutar" }) Add<GUIText>(Go(n));
        Add<GUITexture>(Go("BenzinDiyalog"));
        Add<AudioSource>(Go("SileceklerBn"));
        GameObject pump = Engine.Prefab("Pompa", g => { g.AddComponent<ShellDialogum>().NesneKimligi = "BenzinBidonu"; Trigger(g, new Vector3(10, 10, 10)); });
        Add<ShellGovde>(Go("Shell"));
        for (int i = 0; i < 5; i++)
        {
            var spot = Add<ShellKlonlayici>(Go("Yer" + i, null, new Vector3(100 * i, 0, 500)));
            spot.KlonYeri = i; spot.Pompa = pump;
            foreach (var f in typeof(ShellKlonlayici).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name != "Pompa")) f.SetValue(spot, Prefab(f.Name));
        }
        // Yes and No sit at screen x 0.4 and 0.6 with a 100 × 40 pixel inset so Click lands on
        // them.
        foreach (var (id, part, x) in new[] { ("BenzinYes", "BenzinYES", 0.4f), ("BenzinNo", "BenzinNO", 0.6f) })
        {
            var button = Add<ShellDialogum>(GameObject.Find(part));
            button.NesneKimligi = id;
            button.transform.position = new Vector3(x, 0.3f, 0);
            button.GetComponent<GUIText>().pixelInset = new Rect(-50, -20, 100, 40);
        }
        // One step starts everything, and 3.1 seconds let a pump be cloned at one spot.
        Engine.Step();
        Engine.Run(3.1f);
        return GameObject.Find("BenzinYES").GetComponent<ShellDialogum>();
    }

    [Fact]
    public void BuyingFuelFillsTheTankChargesAndRemovesThePump()
    {
        AnaMenu.ToplamBenzinMiktari = 120; AnaMenu.ToplamPara = 1000;
        ShellDialogum buy = FuelStation();
        GameObject pump = GameObject.Find("Pompa(Clone)");
        // The pump stands at the spot whose index is BenzinYeri, at 100 per index along x.
        Assert.Equal(100 * ShellKlonlayici.BenzinYeri, pump.transform.position.x);
        DriveTo(pump.transform.position.x, 500);
        Assert.True(Shown(buy.BenzinDialog, buy.BenzinYES, buy.BenzinTutar));
        // The tank holds 120 of 200 litres, so 80 are free, and 80 × 4 TL per litre gives 320 TL.
        Assert.Equal(("Available Fuel: 120 LT", "Free Capacity: 80 LT", "Amount Payment: 320 TL"), (buy.BenzinKullanilabilir.text, buy.BenzinHarcanmis.text, buy.BenzinTutar.text));

        Click(buy.BenzinYES);
        // Buying fills the tank to 200 and takes 320 from 1000, leaving 680, and both are saved.
        // The dialog then hides, the cash clip plays and the pump is removed about a second later.
        Assert.Equal((200f, 680), (AnaMenu.ToplamBenzinMiktari, AnaMenu.ToplamPara));
        Assert.Equal((680, 200f), (PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 0), PlayerPrefs.GetFloat("AnadoluBusSimulatorBenzin", 0)));
        Assert.True(Hidden(buy.BenzinDialog, buy.BenzinYES, buy.BenzinTutar));
        Assert.Equal("YazarKasa", GameObject.Find("SileceklerBn").audio.played.Single().name);
        Assert.Contains(pump, Engine.SceneObjects);
        Engine.Run(1.1f);
        Assert.DoesNotContain(pump, Engine.SceneObjects);
    }

    [Fact]
    public void CancellingAtTheFuelStationClosesTheDialog()
    {
        AnaMenu.WLanguage = "Turkce"; AnaMenu.ToplamBenzinMiktari = 150; AnaMenu.ToplamPara = 1000;
        ShellDialogum buy = FuelStation();
        DriveTo(GameObject.Find("Pompa(Clone)").transform.position.x, 500);
        // 150 litres leaves 50 free, and 50 × 4 gives 200 TL. Cancelling closes the dialog and
        // changes neither fuel nor money.
        Assert.Equal("Toplam Tutar: 200 TL", buy.BenzinTutar.text);
        Click(buy.BenzinNO);
        Assert.True(Hidden(buy.BenzinDialog, buy.BenzinNO));
        Assert.Equal((150f, 1000), (AnaMenu.ToplamBenzinMiktari, AnaMenu.ToplamPara));
    }

    [Fact]
    public void TheRepairShopChargesPerCrashAndClearsTheDamage()
    {
        // Six damages at 20 TL each make the 120 TL price asserted below.
        AnaMenu.HasarSayisi = 6; AnaMenu.ToplamPara = 1000;
        var shop = Fill(Add<TamirhaneSistem>(Go("Tamirhane", null, new Vector3(0, 0, 100))));
        Trigger(shop.gameObject, new Vector3(30, 10, 20));
        shop.Hasar1 = Car.HasarliParca1; shop.Hasar2 = Car.HasarliParca2; shop.Hasar3 = Car.HasarliParca3; shop.SesNesnesi = Car.Korna;
        var repair = Button<TamirhaneSistem>("TamirEt", 0.4f, 0.3f, s => { s.Hasar1 = Car.HasarliParca1; s.Hasar2 = Car.HasarliParca2; s.Hasar3 = Car.HasarliParca3; s.SesNesnesi = Car.Korna; });
        Engine.Step();
        Assert.True(Car.HasarliParca1.renderer.enabled);
        DriveTo(0, 100);
        Assert.True(Shown(shop.TamirciDiyalog, shop.TamirciYazi, shop.TamirciYes));
        Assert.Equal(("Total Price: 120 TL", "Repair"), (shop.TamirciYazi.text, shop.TamirciYes.text));
        Click(repair.guiTexture);
        Assert.Equal((880, 0), (AnaMenu.ToplamPara, AnaMenu.HasarSayisi));
        // With defaults of 1, reading back 0 shows the values were actually saved.
        Assert.Equal((880, 0), (PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 1), PlayerPrefs.GetInt("AnadoluBusSimulatorHasar", 1)));
        Assert.False(Car.HasarliParca1.renderer.enabled || Car.HasarliParca3.renderer.enabled);
        Assert.False(shop.TamirciDiyalog.enabled);

        // After leaving and re-entering, the shop shows No Damage and Repair charges nothing.
        // Leaving again hides every dialog part.
        DriveTo(0, 200);
        DriveTo(0, 100);
        Assert.Equal("No Damage", shop.TamirciYazi.text);
        Click(repair.guiTexture);
        Assert.Equal(880, AnaMenu.ToplamPara);
        DriveTo(0, 100);
        DriveTo(0, 200);
        Assert.True(Hidden(shop.TamirciDiyalog, shop.TamirciBaslik, shop.TamirciNo));
    }

    /// <summary>
    /// Each status or market button gets the horn audio source, the key and the Market object.
    /// </summary>
    IstatistikDiyalog Status(string id, float x) => Button<IstatistikDiyalog>(id, x, 0.3f, s => { s.SesObjesi = Car.Korna; s.KontakAnahtari = Key; s.AlisverisYeri = Part<GameObject>("Market"); });

    [Fact]
    public void TheCateringShopFillsTheStockAndTheStatusShowsTheBus()
    {
        AnaMenu.IkramSayisi = 180; AnaMenu.YolcuSayisi = 33; AnaMenu.ToplamBenzinMiktari = 150.4f; AnaMenu.ToplamPara = 1000;
        IstatistikDiyalog status = Status("IstatistikButonu", 0.2f), close = Status("IstatistikKapat", 0.4f), buy = Status("MarketSatinAl", 0.6f), cancel = Status("MarketIptal", 0.8f);
        var basket = Status("MarketSepeti", 0.9f);
        // The basket is a child of Market, whose removal after buying is checked below.
        basket.transform.parent = buy.AlisverisYeri.transform;
        basket.transform.position = new Vector3(0, 0, 100);
        Trigger(basket.gameObject, new Vector3(30, 10, 20));
        Engine.Step();

        Click(status.guiTexture);
        Assert.True(Shown(status.de, status.IstatistikBaslik, status.IstatistikBenzin));
        // Each line shows capacity over current amount: 250/180 items, 54/33 passengers and
        // 200/150 litres, with 150.4 shown as 150.
        Assert.Equal(("250/180 Service Materials", "Total: 54/33 Passengers", "Total Fuel : 200/150 Liters"), (status.IstatistikKumanya.text, status.IstatistikYolcu.text, status.IstatistikBenzin.text));
        Click(close.guiTexture);
        Assert.True(Hidden(status.de, status.IstatistikKapat, status.IstatistikKumanya));

        DriveTo(0, 100);
        Assert.True(Shown(buy.MarketDialog, buy.MarketYes, buy.MarketNo));
        // 250 minus 180 gives 70 items at 1 TL each, 70 TL. Cancel hides the dialog. Buy raises
        // the stock to 250 and lowers money from 1000 to 930, both saved, and Market is removed
        // about a second later.
        Assert.Equal(("Required Items: 70 Piece", "Total Price: 70 TL"), (buy.MarketGerekliSayi.text, buy.MarketToplamFiyat.text));
        Click(cancel.guiTexture);
        Assert.True(Hidden(buy.MarketDialog, buy.MarketYes));
        Click(buy.guiTexture);
        Assert.Equal((250, 930), (AnaMenu.IkramSayisi, AnaMenu.ToplamPara));
        Assert.Equal((250, 930), (PlayerPrefs.GetInt("AnadoluBusSimulatorIkramSayisi", 0), PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 0)));
        Assert.Contains(buy.AlisverisYeri, Engine.SceneObjects);
        Engine.Run(1.1f);
        Assert.DoesNotContain(buy.AlisverisYeri, Engine.SceneObjects);

        // A second buy with a full stock only shows a message and charges nothing.
        Click(buy.guiTexture);
        Assert.Equal("Information:\nYou already have enough service material.", Message);
        Assert.Equal(930, AnaMenu.ToplamPara);
    }

    [Fact]
    public void TowingAsksTakesTheFeeAndReturnsToTheMenu()
    {
        // Recording is off, so towing must not start one.
        AnaMenu.ToplamPara = 100; AnaMenu.ToplamKm = 4000; AnaMenu.VideoKayit = 0;
        ServisDiyalog Tow(string id, float x) => Button<ServisDiyalog>(id, x, 0.3f, s => { s.BirSesObjesi = Car.Korna; s.KayitDurdurucuDortlu = RecordButton; });
        // One dialog, three buttons: CekiciDugme opens it and CekiciNo closes it without charge.
        // CekiciYes takes 10 TL (100 to 90), saves money and the unchanged km, and hides the
        // dialog. At 0.9 seconds the loaded level is 0 and the bus still exists; by 1.1 seconds
        // the bus is gone.
        ServisDiyalog ask = Tow("CekiciDugme", 0.2f), yes = Tow("CekiciYes", 0.5f), no = Tow("CekiciNo", 0.8f);
        Engine.Step();
        Click(ask.guiTexture);
        Assert.True(Shown(ask.CekiciDialog, ask.CekiciYazi, ask.CekiciYES, ask.CekiciNO));
        Assert.Equal(("TOWING SERVICE", "YES"), (ask.CekiciBaslikYazi.text, ask.CekiciYES.text));
        Click(no.guiTexture);
        Assert.True(Hidden(ask.CekiciDialog, ask.CekiciYazi));
        Assert.Equal(100, AnaMenu.ToplamPara);

        Click(ask.guiTexture);
        Click(yes.guiTexture);
        Assert.Equal(90, AnaMenu.ToplamPara);
        Assert.Equal((90, 4000), (PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 0), PlayerPrefs.GetInt("AnadoluBusSimulatorKm", 0)));
        Assert.False(ask.CekiciDialog.enabled);
        Assert.Equal(0, ScreenRecording.RecordingCount);
        Engine.Run(0.9f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Contains(Bus, Engine.SceneObjects);
        Engine.Run(0.2f);
        Assert.DoesNotContain(Bus, Engine.SceneObjects);
    }

    SonucDialog Result()
    {
        SonucDialog arrival = ResultDialog();
        // A mission to VAN of 12 km paying 840, with a satisfaction score of 45 that shows as a 45
        // Tl tip.
        LevelSelect.SeciliSehir = "VAN"; LevelSelect.SeciliMesafe = 12; LevelSelect.SeciliPara = 840;
        AnaMenu.MemnuniyetPuani = 45; AnaMenu.ToplamPara = 1000; AnaMenu.ToplamKm = 24000; AnaMenu.VideoKayit = 0;
        Engine.Step();
        return arrival;
    }

    [Fact]
    public void ArrivingShowsTheMissionResultAndClosingPaysAndReturnsToTheMenu()
    {
        SonucDialog result = Result();
        AnaMenu.ToplamBenzinMiktari = 90;
        DriveTo(0, 100);
        // Arrival at z 100 freezes time: timeScale is 0 and Time.time does not move during a
        // second of running.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown(result.gr, result.Baslik, result.HedefSehirSonuc, result.ToplamKazanilanPara, result.OkDugmesi));
        // 840 pay plus the 45 tip gives the 885 earned.
        Assert.Equal(("Mission Result", "VAN", "12 Km", "840 Tl", "45 Tl", "Earned: 885 Tl", "Close"),
            (result.Baslik.text, result.HedefSehirSonuc.text, result.TotalKmYolSonuc.text, result.KazancSonuc.text, result.BahsisSonuc.text, result.ToplamKazanilanPara.text, result.OkDugmesi.text));
        float frozen = Time.time;
        Engine.Run(1);
        Assert.Equal(frozen, Time.time);

        // The first OK click sets timeScale back to 1. The second adds 885 to 1000 for 1885 and
        // saves money, km (unchanged at 24000) and fuel 90. At 1.9 seconds the bus still exists;
        // by 2.1 level 0 is loaded and the bus is gone.
        Click(result.OkDugmesi);
        Assert.Equal(1, Time.timeScale);
        Click(result.OkDugmesi);
        Assert.Equal(1885, AnaMenu.ToplamPara);
        Assert.Equal((1885, 24000, 90f), (PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 0), PlayerPrefs.GetInt("AnadoluBusSimulatorKm", 0), PlayerPrefs.GetFloat("AnadoluBusSimulatorBenzin", 0)));
        Engine.Run(1.9f);
        Assert.Contains(Bus, Engine.SceneObjects);
        Engine.Run(0.2f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.DoesNotContain(Bus, Engine.SceneObjects);
    }

    [Fact]
    public void TheResultInTurkish()
    {
        SonucDialog result = Result();
        // The language is set after Result's step but before arrival, and the texts checked follow
        // the language set at arrival.
        AnaMenu.WLanguage = "Turkce";
        DriveTo(0, 100);
        Assert.Equal(("Gorev Sonucu", "Varis Yeri:", "Kazanilan: 885 Tl", "Kapat"), (result.Baslik.text, result.HedefSehir.text, result.ToplamKazanilanPara.text, result.OkDugmesi.text));
    }
}
