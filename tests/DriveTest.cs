using UnityEngine;

/// <summary>The drive scene (level 3) as it holds the bus, the cab camera and the ignition key with the message dialog.</summary>
public abstract class DriveTest : GameTest
{
    protected readonly Camera Cab;
    protected readonly GameObject Bus, Key, RecordButton;
    protected readonly PlayerCar_Script Car;
    protected readonly WheelCollider LeftWheel, RightWheel;
    protected readonly MesajDiyalog Messages;
    protected readonly KontakAnahtari Ignition;

    protected DriveTest()
    {
        ScreenRecording.Reset();
        AnaMenu.WLanguage = "English";
        AnaMenu.VitesTipi = "Oto";
        AnaMenu.OtobusMateryalAdi = "Flight787";
        AnaMenu.ToplamBenzinMiktari = 200;
        AnaMenu.MesajKapanmaSuresi = 2;
        AnaMenu.YapilanMesafe = 1;
        Cab = Add<Camera>(Go("KameraKokpit"));

        Bus = Go("Otobus");
        Bus.tag = "Otobus";
        Add<Collider>(Bus).size = new Vector3(2.5f, 3, 12);
        Add<Rigidbody>(Bus);
        Add<AudioSource>(Bus);
        LeftWheel = Add<WheelCollider>(Go("FrontLeftWheel", Bus, new Vector3(-1, 0, 4)));
        RightWheel = Add<WheelCollider>(Go("FrontRightWheel", Bus, new Vector3(1, 0, 4)));
        RecordButton = Go("KayitDugmesi");
        Add<KayitDugmesi>(RecordButton);

        Key = Go("KontakAnahtari", null, new Vector3(0, 0, 5));
        Add<AudioSource>(Key);
        Add<Collider>(Key).size = new Vector3(0.5f, 0.5f, 0.5f);
        Messages = Fill(Add<MesajDiyalog>(Key));
        Ignition = Fill(Add<KontakAnahtari>(Key));
        Ignition.Kamera = Cab;
        Ignition.is3d = true;
        Ignition.AnahtarModeli = Key;
        Ignition.DereceYazi = Add<TextMesh>(Go("DereceYazi"));
        Add<Renderer>(Ignition.DereceYazi.gameObject);
        Ignition.ElFreniSimgesi = Lamp("ElFreniSimgesi");
        Ignition.EmniyetKemeriSimgesi = Lamp("EmniyetKemeriSimgesi");
        Ignition.BenzinIbresi = Go("BenzinIbresi");
        Ignition.HararetIbresi = Go("HararetIbresi");
        Ignition.YagIbresi = Go("YagIbresi");
        Ignition.FrontLeftWheel = LeftWheel;
        Ignition.OtobusModel = Bus;

        Car = Fill(Add<PlayerCar_Script>(Bus));
        Car.FrontLeftWheel = LeftWheel;
        Car.FrontRightWheel = RightWheel;
        Car.GearRatio = new float[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f };
        Car.Korna = Go("Korna");
        Add<AudioSource>(Car.Korna);
        Car.AnahtarModeli = Key;
        Car.HasarliParca1 = Lamp("HasarliParca1", false);
        Car.HasarliParca2 = Lamp("HasarliParca2", false);
        Car.HasarliParca3 = Lamp("HasarliParca3", false);
        Car.KayitDugmesiDortlulerde = RecordButton;
    }

    /// <summary>An object shown by a renderer, e.g. a dashboard lamp or a damage part.</summary>
    protected static GameObject Lamp(string name, bool shown = false)
    {
        var g = Go(name);
        g.AddComponent<Renderer>().enabled = shown;
        return g;
    }

    /// <summary>A 3D cab button: a box collider named as the script checks, in front of the cab camera.</summary>
    protected static Collider CabButton(string name, float x, float y = 0)
    {
        var c = Go(name, null, new Vector3(x, y, 5)).AddComponent<Collider>();
        c.size = new Vector3(0.3f, 0.3f, 0.3f);
        return c;
    }

    /// <summary>A trigger box on an object.</summary>
    protected static Collider Trigger(GameObject g, Vector3 size)
    {
        var c = g.AddComponent<Collider>();
        c.isTrigger = true;
        c.size = size;
        return c;
    }

    /// <summary>Moves the bus to a point and lets the physics see it there.</summary>
    protected void DriveTo(float x, float z)
    {
        Bus.transform.position = new Vector3(x, 0, z);
        Engine.Step(0.02f);
    }

    /// <summary>The mission result: its parts found by name, hidden; the close label with its script; the arrival trigger at z 100.</summary>
    protected SonucDialog ResultDialog()
    {
        foreach (string name in new[] { "Result_Baslik_Yazi", "Result_Destination_Yazi", "Result_TotalDistance_Yazi", "Result_EarnedFee_Yazi", "Result_Fare_Yazi",
            "Result_RESDestination_Yazi", "Result_RESTotalDistance_Yazi", "Result_RESEarnedFee_Yazi", "Result_RESFare_Yazi", "Result_Total_Yazi" })
            Add<GUIText>(Go(name)).enabled = false;
        Add<GUITexture>(Go("ResultDialog")).enabled = false;
        var ok = Gui<GUIText>("Result_OK_Yazi", 0.5f, 0.2f);
        ok.enabled = false;
        var close = Add<SonucDialog>(ok.gameObject);
        close.NesneKimligi = "KapatButonu"; close.DortlulerDugmesiKayit = RecordButton;
        var arrival = Add<SonucDialog>(Go("VarisNoktasi", null, new Vector3(0, 0, 100)));
        Trigger(arrival.gameObject, new Vector3(30, 10, 10));
        return arrival;
    }

    protected void ClickKey() => Click(Cab, Key.GetComponent<Collider>());

    protected string Message => Messages.DiyalogYazi.text;
}
