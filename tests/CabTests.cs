/*
 * Tests the cab scripts end to end. Each test builds script instances on named scene objects and
 * sets their public fields by reflection. It then turns the engine on and clicks 3D buttons
 * through the mouse and the engine's frame steps. Most asserts read static fields of the script
 * classes, so a press is checked on the class rather than on the instance that was clicked. Lamp,
 * renderer, animation and label state and the shown Message are checked as well. Each test wires
 * all its scripts before its first step or run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CabTests : DriveTest
{
    /// <summary>One instance per button: its id, the cab camera, and its 3D button named as the script checks.</summary>
    T CabScript<T>(string id, string collider, float x, float y = 0) where T : MonoBehaviour, new()
    {
        // GetField gives null for a missing public field, so the next three lines throw on a type
        // without that field, while Dugme is set only where the type has it. The AudioSource is
        // what the audio shortcut returns, so the played-sound asserts have something to read.
        var s = Fill(Add<T>(Go(id)));
        Add<AudioSource>(s.gameObject);
        typeof(T).GetField("NesneKimligi").SetValue(s, id);
        typeof(T).GetField("Kamera").SetValue(s, Cab);
        typeof(T).GetField("is3d").SetValue(s, true);
        typeof(T).GetField("Dugme")?.SetValue(s, CabButton(collider, x, y).gameObject);
        return s;
    }

    /// <summary>A click on a 3D cab button, then the physics step after it, where the signal buttons take the click.</summary>
    void Press(string collider)
    {
        // Puts 0.6 s between presses; in double-tap mode a press spaced this way counts as a lone
        // tap, as DoubleTapModeActsOnTheSecondQuickTap shows.
        Engine.Run(0.6f);
        // Several objects can share a name, such as the script object made by Go and its button
        // for KlimaAcKapat or Mikrofon3D, so the first one that carries a Collider is the one
        // clicked.
        Input.SetMouse(ScreenPoint(Cab, Engine.SceneObjects.First(g => g.name == collider && g.GetComponent<Collider>() != null).transform.position), true);
        Engine.Step(0.02f);
        Engine.Step(0.02f);
    }

    void EngineOn()
    {
        // Starts the engine by setting the static flag after one step, instead of the key click
        // that UsingTheCab goes through.
        Engine.Step();
        KontakAnahtari.MotorCalisiyormu = true;
    }

    /// <summary>The radio/TV buttons share the set, its label and the two other buttons that move with them.</summary>
    void Radio(params Teyp[] buttons)
    {
        var label = Add<TextMesh>(Go("TeypYazi"));
        Add<Renderer>(label.gameObject);
        GameObject other1 = Go("d1"), other2 = Go("d2");
        foreach (var t in buttons) { t.TeypGovde = Bus; t.TeypYazi = label; t.Diger1 = other1; t.Diger2 = other2; }
    }

    /// <summary>
    /// Kept as fields so tests can read the lamps of a chosen instance after LightsAndSignals has
    /// built them.
    /// </summary>
    Isiklar Headlights, Cockpit;
    Sinyaller Hazard, Left, Right;

    /// <summary>The light buttons and the signal buttons; every signal instance advances the shared blink counter.</summary>
    void LightsAndSignals(bool turnSignals = true)
    {
        // Each button gets its own offset (x, plus y = 1 for the signal row), so Press aims at a
        // distinct screen point for each.
        Headlights = CabScript<Isiklar>("FarDugmesi", "FarlarBn", -3);
        Cockpit = CabScript<Isiklar>("KokpitDugmesi", "KokpitBn", -2.5f);
        Hazard = CabScript<Sinyaller>("Dortluler", "DortlulerDugmesi", -2, 1);
        // The turn-signal instances reuse these two icons, so all three signal scripts drive the
        // same icon lamps.
        Hazard.SolSinyalSimgesi = Lamp("SolSimge"); Hazard.SagSinyalSimgesi = Lamp("SagSimge");
        if (!turnSignals) return;
        Left = CabScript<Sinyaller>("SolaSinyal", "SolSinyalDugmesi", -1.5f, 1);
        Right = CabScript<Sinyaller>("SagaSinyal", "SagSinyalDugmesi", -1, 1);
        foreach (var s in new[] { Left, Right }) { s.SolSinyalSimgesi = Hazard.SolSinyalSimgesi; s.SagSinyalSimgesi = Hazard.SagSinyalSimgesi; }
    }

    [Fact]
    public void UsingTheCab()
    {
        LevelSelect.HavaDurumu = "Yagmur";
        LightsAndSignals(false);
        var wipers = CabScript<Silecekler>("Silecekler", "SileceklerBn", 1);
        // SileceklerButonu points at the same button object that was given to Dugme, and that
        // object gets its own AudioSource.
        wipers.SileceklerButonu = wipers.Dugme; Add<AudioSource>(wipers.Dugme);
        wipers.SilecekModeli = Go("Silecek"); Add<Animation>(wipers.SilecekModeli);
        var door = CabScript<Kapilar>("SolOnKapi", "SolOnKapiBn", 1.5f);
        door.SolOnKapi = Go("Kapi"); Add<Animation>(door.SolOnKapi);
        var aircon = CabScript<Klima>("KlimaAcKapat", "KlimaAcKapat", 2);
        aircon.KlimaDerece = Add<TextMesh>(Go("KlimaDerece"));
        var hint = Add<MesajDiyalog>(aircon.Dugme);
        // Copies every public field of Messages that isn't a string onto the new dialog, so both
        // share the same objects while the string fields keep this instance's values.
        foreach (var f in typeof(MesajDiyalog).GetFields().Where(f => f.FieldType != typeof(string))) f.SetValue(hint, f.GetValue(Messages));
        Add<AudioSource>(aircon.Dugme);
        var fm = CabScript<Teyp>("TeypFM", "MedyaFM", 2.5f, 1);
        var next = CabScript<Teyp>("TeypNext", "MedyaNext", 3, 1);
        Radio(fm, next);

        // ClickKey starts the engine here, after 0.6 s have run, as the next assert checks.
        Engine.Run(0.6f);
        ClickKey();
        Assert.True(KontakAnahtari.MotorCalisiyormu);

        Press("FarlarBn");
        Assert.True(Isiklar.FarlarAcikmi && Headlights.SolFar.enabled && Headlights.SagFarArka.enabled);
        // With precision 3 both values are rounded to three decimals before comparing: the pressed
        // button sits at 18.5 degrees about x.
        Assert.Equal(18.5f, Headlights.Dugme.transform.localEulerAngles.x, 3);
        Assert.Equal("DugmeSesi", Headlights.audio.played.Last().name);
        Press("KokpitBn");
        Assert.True(Cockpit.KokpitIsigi.enabled);

        Press("DortlulerDugmesi");
        Assert.True(Sinyaller.DortlulerAcikmi);
        // 0.78 s of 0.02 s steps leave the lamp dark and one more step lights it, so the first
        // blink comes 0.78 to 0.80 s after Press returns.
        Engine.Run(0.78f, 0.02f);
        Assert.False(Hazard.SolOnSinyalLambasi.enabled);
        Engine.Step(0.02f);
        Assert.True(Hazard.SolOnSinyalLambasi.enabled && Hazard.SagArkaSinyalLambasi.enabled && Hazard.SagSinyalSimgesi.renderer.enabled);
        Engine.Run(0.82f, 0.02f);
        Assert.Equal("SinyalSesi", Hazard.audio.played.Last().name);
        Press("DortlulerDugmesi");
        Assert.False(Hazard.SolOnSinyalLambasi.enabled || Hazard.SolSinyalSimgesi.renderer.enabled);

        Press("SileceklerBn");
        Animation wipe = wipers.SilecekModeli.animation;
        Assert.Equal(("SilecekSil", 1.3f), (wipe.playing, wipe["SilecekSil"].speed));
        Assert.Equal("CamTextureYagmurSilecekli", wipers.OnCamMateryali.mainTexture.name);
        Press("SileceklerBn");
        Assert.Null(wipe.playing);
        Assert.Equal("CamYagmurluTexture", wipers.OnCamMateryali.mainTexture.name);

        Press("SolOnKapiBn");
        Assert.True(Kapilar.SolOnKapiAcikmi);
        // The door flag changes at once but the clip waits: nothing plays right after the press,
        // and within 3.1 s the clip plays at half speed.
        Assert.Null(door.SolOnKapi.animation.playing);
        Engine.Run(3.1f);
        Assert.Equal(("SolOnKapi", 0.5f), (door.SolOnKapi.animation.playing, door.SolOnKapi.animation["SolOnKapi"].speed));

        IklimVeKonumlandirma.HavaSicakligi = 20;
        Press("KlimaAcKapat");
        Assert.True(Klima.KlimaAcikmi);
        Assert.StartsWith("Information:\nYou should keep the bus between 25-35 degrees", Message);
        Engine.Run(1, 0.02f);
        // From 20, one second of 0.02 s steps brings the value to 19.949 (to three decimals), yet
        // the display still reads 20.
        Assert.Equal(20 - 0.051f, IklimVeKonumlandirma.HavaSicakligi, 3);
        Assert.Equal("20", aircon.KlimaDerece.text);

        Press("MedyaFM");
        Assert.Equal(("RADIO", "FM - RADIO\nFREE MUSIC", "Teyp1"), (Teyp.TeypMode, fm.TeypYazi.text, fm.TeypMateryal.mainTexture.name));
        Assert.True(Bus.audio.isPlaying);
        // One Next moves the channel to 2 and the label to the matching station text.
        Press("MedyaNext");
        Assert.Equal((2, "FM - RADIO\nBEST FM"), (Teyp.KanalNo, fm.TeypYazi.text));
    }

    [Fact]
    public void NothingWorksWithTheEngineOffOrUnderTheTouchLock()
    {
        // No EngineOn here, so the first press checks that a button does nothing while the engine
        // is off.
        LightsAndSignals();
        Engine.Step();
        Press("FarlarBn");
        Assert.False(Isiklar.FarlarAcikmi);
        KontakAnahtari.MotorCalisiyormu = true;
        // With the touch lock set, both the light press and the hazard press are ignored; clearing
        // the lock makes the same light press work again.
        KameraKontrol.DokunmaKilidi = true;
        Press("FarlarBn");
        Press("DortlulerDugmesi");
        Assert.False(Isiklar.FarlarAcikmi || Sinyaller.DortlulerAcikmi);
        KameraKontrol.DokunmaKilidi = false;
        Press("FarlarBn");
        Assert.True(Isiklar.FarlarAcikmi);
    }

    [Fact]
    public void TurnSignalsExcludeEachOtherAndWaitWhileTheHazardsBlink()
    {
        LightsAndSignals();
        EngineOn();
        // The right press turns the left signal off, as the next assert checks.
        Press("SolSinyalDugmesi");
        Press("SagSinyalDugmesi");
        Assert.Equal((false, true), (Sinyaller.SolaSinyal, Sinyaller.SagaSinyal));
        Engine.Run(0.9f, 0.02f);
        Assert.True(Right.SagOnSinyalLambasi.enabled);
        Assert.False(Right.SolOnSinyalLambasi.enabled);
        // Turning on the hazards keeps SagaSinyal set, but the left lamp also lights within 0.9 s;
        // once the hazards are off, a second right press turns the signal and its lamp off.
        Press("DortlulerDugmesi");
        Assert.True(Sinyaller.SagaSinyal);
        Engine.Run(0.9f, 0.02f);
        Assert.True(Right.SolOnSinyalLambasi.enabled);
        Press("DortlulerDugmesi");
        Press("SagSinyalDugmesi");
        Assert.False(Sinyaller.SagaSinyal || Right.SagOnSinyalLambasi.enabled);
    }

    [Fact]
    public void DoubleTapModeActsOnTheSecondQuickTap()
    {
        LightsAndSignals();
        EngineOn();
        // In double-tap mode one spaced Press leaves the lights off, and Click then switches them
        // on.
        AnaMenu.DokunmaTipi = 1;
        Press("FarlarBn");
        Assert.False(Isiklar.FarlarAcikmi);
        Click(Cab, GameObject.Find("FarlarBn").GetComponent<Collider>());
        Assert.True(Isiklar.FarlarAcikmi);

        Engine.Run(0.6f);
        // A single tap with a 0.04 s first step, 0.6 s after the last click, does not switch the
        // hazards on.
        Input.SetMouse(ScreenPoint(Cab, GameObject.Find("DortlulerDugmesi").transform.position), true);
        Engine.Step(0.04f);
        Engine.Step(0.02f);
        Assert.False(Sinyaller.DortlulerAcikmi);
    }

    [Fact]
    public void EveryDoorButtonFlipsItsOwnDoorAndClosesItBackwards()
    {
        string[] ids = { "SolOnKapi", "SolBagajKapi", "SagOnKapi", "SagBagajKapi", "SagOrtaKapi" };
        string[] buttons = { "SolOnKapiBn", "SolBagajBn", "SagOnKapiBn", "SagBagajBn", "SagOrtaKapiBn" };
        // Buttons sit at x = -3, -1.8, -0.6, 0.6 and 1.8, 1.2 apart.
        var doors = ids.Select((id, i) => CabScript<Kapilar>(id, buttons[i], -3 + 1.2f * i)).ToArray();
        // Each script gets its own five door objects. The fifth id, SagOrtaKapi, drives the
        // SagArkaKapi field and the SagOrtaKapiX clip, as the asserts below show.
        foreach (var d in doors)
            foreach (string f in new[] { "SolOnKapi", "SolBagajKapi", "SagOnKapi", "SagBagajKapi", "SagArkaKapi" })
            {
                var g = Go(f); Add<Animation>(g);
                typeof(Kapilar).GetField(f).SetValue(d, g);
            }
        EngineOn();
        foreach (string b in buttons) Press(b);
        Assert.True(Kapilar.SolOnKapiAcikmi && Kapilar.SolBagajKapiAcikmi && Kapilar.SagOnKapiAcikmi && Kapilar.SagBagajKapiAcikmi && Kapilar.SagArkaKapiAcikmi);
        Engine.Run(3.1f);
        Assert.Equal(("SagOrtaKapiX", 0.5f), (doors[4].SagArkaKapi.animation.playing, doors[4].SagArkaKapi.animation["SagOrtaKapiX"].speed));
        Press("SagOrtaKapiBn");
        Assert.False(Kapilar.SagArkaKapiAcikmi);
        // Closing runs the same clip backwards at speed -0.5, and 3.1 s later its normalizedTime
        // reads 0.8.
        Engine.Run(3.1f);
        Assert.Equal(("SagOrtaKapiX", -0.5f, 0.8f), (doors[4].SagArkaKapi.animation.playing, doors[4].SagArkaKapi.animation["SagOrtaKapiX"].speed, doors[4].SagArkaKapi.animation["SagOrtaKapiX"].normalizedTime));
    }

    [Fact]
    public void HeatingWarmsTheCabAndTheHintShowsOnce()
    {
        var onOff = CabScript<Klima>("KlimaAcKapat", "KlimaAcKapat", 2);
        var mode = CabScript<Klima>("KlimaSogukSicak", "KlimaSogukSicak", 2.5f);
        onOff.KlimaDerece = Add<TextMesh>(Go("KlimaDerece"));
        var hint = Fill(Add<MesajDiyalog>(onOff.Dugme));
        Add<AudioSource>(onOff.Dugme);
        EngineOn();
        // Starting at 24.98, one second of heating brings the display to 25.
        IklimVeKonumlandirma.HavaSicakligi = 24.98f;
        Press("KlimaSogukSicak");
        Press("KlimaAcKapat");
        Assert.Equal("Sicak", Klima.KlimaModu);
        Engine.Run(1, 0.02f);
        Assert.Equal("25", onOff.KlimaDerece.text);
        // Off and on again: the test clears the dialog text in between, and it stays empty, so the
        // hint is not shown a second time.
        Press("KlimaAcKapat");
        hint.DiyalogYazi.text = "";
        Press("KlimaAcKapat");
        Assert.True(Klima.KlimaAcikmi);
        Assert.Equal("", hint.DiyalogYazi.text);
    }

    [Fact]
    public void TvShowsItsChannelAndPreviousWrapsToFive()
    {
        var tv = CabScript<Teyp>("TeypTV", "MedyaTV", 2.5f, 1);
        var prev = CabScript<Teyp>("TeypPrev", "MedyaPrev", 3, 1);
        var off = CabScript<Teyp>("TeypKapat", "MedyaKapaliDugme", 2, 1);
        Radio(tv, prev, off);
        EngineOn();
        Press("MedyaTV");
        Assert.Equal(("TV", "TV1"), (Teyp.TeypMode, tv.TVMateryal.mainTexture.name));
        // Prev from the first TV channel wraps to channel 5, with TV5 as the texture and that
        // channel's name in the label.
        Press("MedyaPrev");
        Assert.Equal((5, "TV5", "TV - MODE\nNTV SPOR"), (Teyp.KanalNo, prev.TVMateryal.mainTexture.name, prev.TeypYazi.text));
        // Off sets the mode to OFF and shows the Ekran0 texture.
        Press("MedyaKapaliDugme");
        Assert.Equal(("OFF", "Ekran0"), (Teyp.TeypMode, off.TVMateryal.mainTexture.name));
    }

    Mikrofon Microphone()
    {
        // A second CabButton named Mikrofon3D is made after the script's own; Press clicks the
        // first object of that name that has a Collider.
        var mic = CabScript<Mikrofon>("Mikrofon3D", "Mikrofon3D", 0, -1);
        CabButton("Mikrofon3D", 0, -1);
        mic.AnahtarModel = Key; mic.VitesKolu = Go("VitesKolu"); Add<AudioSource>(mic.VitesKolu); mic.gb = Lamp("gb", true);
        foreach (var (id, x) in new[] { ("Bilgi", 0.3f), ("Yemek", 0.5f), ("Kapat", 0.7f) })
        {
            // Each dialog line gets its own Mikrofon on the GUIText object held in the field named
            // Diyalog plus its id, with every public field copied from the 3D script.
            var entry = Add<Mikrofon>(mic.GetType().GetField("Diyalog" + id).GetValue(mic) is GUIText t ? t.gameObject : null);
            foreach (var f in typeof(Mikrofon).GetFields()) f.SetValue(entry, f.GetValue(mic));
            entry.NesneKimligi = id; entry.is3d = false;
            // The Rect (-50, -20, 100, 40) below makes a 100 by 40 pixel box centred on this
            // position.
            entry.transform.position = new Vector3(x, 0.5f, 0);
            entry.GetComponent<GUIText>().pixelInset = new Rect(-50, -20, 100, 40);
        }
        return mic;
    }

    [Fact]
    public void MicrophoneInformsPassengersOnceAndServesFoodAfterLeavingTown()
    {
        Mikrofon mic = Microphone();
        EngineOn();
        AnaMenu.YolcuSayisi = 30; AnaMenu.IkramSayisi = 40;
        Press("Mikrofon3D");
        Assert.True(mic.DiyalogMikrofon.enabled && mic.DiyalogBilgi.enabled && mic.DiyalogYemek.enabled);
        Click(mic.DiyalogBilgi);
        // The announcement gives 5 points and turns the gb lamp off.
        Assert.Equal(5, AnaMenu.MemnuniyetPuani);
        Assert.False(mic.gb.renderer.enabled);
        Press("Mikrofon3D");
        // Reopened, the dialog no longer shows the info line, so the announcement is made only
        // once.
        Assert.False(mic.DiyalogBilgi.enabled);
        Click(mic.DiyalogYemek);
        // Food is refused until UzunYolaCikildimi is set.
        Assert.Equal("Information:\nToo Early For Food Service", Message);

        Mikrofon.UzunYolaCikildimi = true;
        Press("Mikrofon3D");
        Click(mic.DiyalogYemek);
        // With 30 passengers and 40 items, the stock drops to 10 and the score rises from 5 to 45,
        // written as 5 + 10 + 30. The new stock is saved to PlayerPrefs.
        Assert.Equal((10, 5 + 10 + 30), (AnaMenu.IkramSayisi, AnaMenu.MemnuniyetPuani));
        Assert.Equal(10, PlayerPrefs.GetInt("AnadoluBusSimulatorIkramSayisi", 0));
        // Ten seconds later the gb lamp is back on.
        Engine.Run(10);
        Assert.True(mic.gb.renderer.enabled);
    }

    [Fact]
    public void MicrophoneWithoutPassengersOrStockOnlyTellsWhy()
    {
        Mikrofon mic = Microphone();
        EngineOn();
        Press("Mikrofon3D");
        Click(mic.DiyalogBilgi);
        // With no passengers the score stays 0, DuyuruIzni stays true, and the dialog closes with
        // a message.
        Assert.Equal((0, true), (AnaMenu.MemnuniyetPuani, Mikrofon.DuyuruIzni));
        Assert.StartsWith("Information:\nNo passengers yet", Message);
        Assert.False(mic.DiyalogMikrofon.enabled);

        AnaMenu.YolcuSayisi = 30; AnaMenu.IkramSayisi = 20; Mikrofon.UzunYolaCikildimi = true;
        Press("Mikrofon3D");
        Click(mic.DiyalogYemek);
        // 20 items for 30 passengers is not enough: the stock is unchanged and the dialog stays
        // open.
        Assert.Equal("Information:\nNot enough catering materials for Food Service", Message);
        Assert.Equal(20, AnaMenu.IkramSayisi);
        Assert.True(mic.DiyalogMikrofon.enabled);
    }
}
