/*
 * Tests drive a bus through its cabin controls. Cabin builds the pedals, handbrake, seat belt,
 * steering wheel and horn and wires them to the key, wheels and gauges, and Gearbox adds eight
 * gear buttons. Hold, Lift and Press feed touches, and Click feeds clicks on 3D colliders through
 * the Cab camera. Most facts build the cabin and gearbox, set the static game state they need
 * (gear type, fuel, damage, touch mode), step the engine and assert on the scripts' static flags,
 * wheel colliders, lamps, needles and message text. Order inside a test matters: a manual gear
 * moves only while the clutch is already held.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DrivingTests : DriveTest
{
    GazPedal Throttle;
    FrenPedal Brake;
    DebriyajPedal Clutch;
    ElFreni Handbrake;
    EmniyetKemeriFn Belt;
    /// <summary>
    /// Dashboard and Horn share one script type and differ only in the NesneKimligi and fields
    /// Cabin gives each ("DireksiyonSimidi" with a wheel model, "Korna" with the car's horn).
    /// </summary>
    DireksiyonKontolleri Dashboard, Horn;

    /// <summary>
    /// Must run before Gearbox, which reads Throttle.DevirIbresi. The pedals are GUI buttons at
    /// viewport points (throttle x 0.9, brake 0.75, clutch 0.6, all y 0.15) so Hold can touch their
    /// centres, while the handbrake, belt and horn are 3D colliders clicked through the Cab camera.
    /// </summary>
    void Cabin()
    {
        Throttle = Button<GazPedal>("GazPedali", 0.9f, 0.15f, s => { s.AnahtarModeli = Key; s.FrontLeftWheel = LeftWheel; s.FrontRightWheel = RightWheel; s.OtobusModel = Bus; });
        Throttle.GazModel = Go("GazModel"); Throttle.GazIbresi = Go("GazIbresi"); Throttle.DevirIbresi = Go("DevirIbresi");
        Brake = Button<FrenPedal>("FrenPedali", 0.75f, 0.15f, s => { s.FrontLeftWheel = LeftWheel; s.FrontRightWheel = RightWheel; });
        Brake.FrenModel = Go("FrenModel");
        Add<AudioSource>(Brake.FrenModel);
        // Each smoke emitter goes into the public FrenPedal field of the same name, set by
        // reflection. A name with no matching field makes GetField return null, and the SetValue
        // call then throws.
        foreach (string smoke in new[] { "SolOnDuman", "SagOnDuman", "SolArkaDuman", "SagArkaDuman" })
            typeof(FrenPedal).GetField(smoke).SetValue(Brake, Add<ParticleEmitter>(Go(smoke)));
        Clutch = Button<DebriyajPedal>("DebriyajPedali", 0.6f, 0.15f, s => { s.AnahtarModeli = Key; s.FrontLeftWheel = LeftWheel; s.DebriyajModel = Go("DebriyajModel"); });
        Handbrake = Add<ElFreni>(Go("ElFreni"));
        Fill(Handbrake);
        Add<AudioSource>(Handbrake.gameObject);
        Handbrake.Kamera = Cab; Handbrake.is3d = true; Handbrake.AnahtarModeli = Key;
        Handbrake.ElFreniModeli = CabButton("ElFreniModel", -2).gameObject;
        // The handbrake and belt use the ignition's icons, so the asserts on
        // Ignition.ElFreniSimgesi and EmniyetKemeriSimgesi watch these same renderers.
        Handbrake.ElFreniSimgesi = Ignition.ElFreniSimgesi;
        Belt = Fill(Add<EmniyetKemeriFn>(Go("Kemer")));
        Add<AudioSource>(Belt.gameObject);
        Belt.NesneKimligi = "Duvar"; Belt.Kamera = Cab; Belt.is3d = true;
        Belt.EmniyetKemeriSimgesi = Ignition.EmniyetKemeriSimgesi;
        Belt.EmniyetKemeriDuvardaki = Lamp("Duvardaki", true); Belt.EmniyetKemeriYerdeki = Lamp("Yerdeki");
        // The belt is clicked through this collider, which the tests find again by the name
        // EmniyetKemeriDuvar.
        CabButton("EmniyetKemeriDuvar", 2);
        Dashboard = Fill(Add<DireksiyonKontolleri>(Go("Direksiyon")));
        Dashboard.NesneKimligi = "DireksiyonSimidi"; Dashboard.DireksiyonSimidi = Go("Simit");
        Horn = Add<DireksiyonKontolleri>(Go("KornaKontrol"));
        Horn.NesneKimligi = "Korna"; Horn.is3d = true; Horn.Kamera = Cab; Horn.Korna = Car.Korna;
        // KornaBn is the collider the horn click in the automatic-bus test finds by name.
        CabButton("KornaBn", 0, -1.5f);
    }

    /// <summary>The gearbox: N, 1-5 and R buttons for a manual bus, the D/R button for an automatic.</summary>
    VitesGecisi[] Gearbox()
    {
        // Each id's index is its slot in the returned array, so tests use gears[2] for 2nd,
        // gears[6] for R and gears[7] for the automatic button. The same index sets the button's x
        // (0.1 + 0.1·i, so VitesR sits at 0.7) and its 3D lever's name (Vites3D6).
        string[] ids = { "VitesN", "Vites1", "Vites2", "Vites3", "Vites4", "Vites5", "VitesR", "OtoVites" };
        return ids.Select((id, i) => Button<VitesGecisi>(id, 0.1f + 0.1f * i, 0.5f, s =>
        {
            // Every gear button gets its own 3D lever carrying an audio source, and shares the
            // throttle's rpm needle and the key.
            s.Vites3D = Go("Vites3D" + i); Add<AudioSource>(s.Vites3D);
            s.DevirIbresi = Throttle.DevirIbresi; s.AnahtarModeli = Key;
        })).ToArray();
    }

    /// <summary>A touch on a control; each control is touched by a finger of its own.</summary>
    void Hold(Component pedal, TouchPhase phase = TouchPhase.Stationary) => Touch(new Touch(Centre(pedal.GetComponent<GUIElement>()), phase, default, pedal.name.GetHashCode()));
    /// <summary>The finger on a pedal slides off it and is lifted there.</summary>
    void Lift(Component pedal) => Touch(new Touch(new Vector2(5, 5), TouchPhase.Ended, default, pedal.name.GetHashCode()));
    /// <summary>
    /// One full press takes two frames: a stationary touch on the button's centre, then an Ended
    /// touch there. Both use the button's name hash as the finger id, so they count as the same
    /// finger.
    /// </summary>
    void Press(string button) { Hold(GameObject.Find(button).GetComponent<GUITexture>()); Hold(GameObject.Find(button).GetComponent<GUITexture>(), TouchPhase.Ended); }

    /// <summary>
    /// Runs 0.6 s, clicks the key, then runs 2.7 s more. The tests expect the engine running
    /// afterwards when the bus is in neutral or automatic, and stalled when a manual gear is
    /// already in.
    /// </summary>
    void StartEngine()
    {
        Engine.Run(0.6f);
        ClickKey();
        Engine.Run(2.7f);
    }

    [Fact]
    public void DrivingAnAutomaticBus()
    {
        Cabin();
        Gearbox();
        StartEngine();
        // Without a gear type set, the bus acts as an automatic, so the key alone starts it and
        // both warning icons stay lit.
        Assert.True(KontakAnahtari.MotorCalisiyormu);
        Assert.True(Key.audio.isPlaying);
        Assert.Equal(new Color(0.035f, 1, 0), Ignition.DereceMateryal.color);
        Assert.True(Ignition.ElFreniSimgesi.renderer.enabled);
        Assert.True(Ignition.EmniyetKemeriSimgesi.renderer.enabled);

        // The first handbrake click releases it: ElFreniDurumu goes false and its icon goes dark.
        // The belt click then fastens the belt and darkens the belt icon.
        Click(Cab, Handbrake.ElFreniModeli.GetComponent<Collider>());
        Assert.False(ElFreni.ElFreniDurumu);
        Assert.False(Ignition.ElFreniSimgesi.renderer.enabled);
        Engine.Run(0.6f);
        Click(Cab, GameObject.Find("EmniyetKemeriDuvar").GetComponent<Collider>());
        Assert.True(EmniyetKemeriFn.EmniyetKemeriTakilimi);
        Assert.False(Ignition.EmniyetKemeriSimgesi.renderer.enabled);

        Hold(Throttle);
        Assert.True(GazPedal.GazBasikmi);
        Assert.Equal(1, PlayerCar_Script.IleriGeriYonu);
        Engine.Step();
        // One step with the throttle held in drive puts 230 / 4.31 ≈ 53.36 of motor torque on the
        // front left wheel. The reverse fact expects the same value negated.
        Assert.Equal(230 / 4.31f, LeftWheel.motorTorque, 2);
        // Setting wheel rpm to 120 and tilt to 0.4, then holding again, makes the speed equal 120
        // and the steer angle 20. The pitch check expects 120 / 25 / 5 = 0.96.
        LeftWheel.rpm = 120;
        Input.acceleration = new Vector3(0.4f, 0, 0);
        Hold(Throttle);
        Assert.Equal(120, PlayerCar_Script.AracHizi);
        Assert.Equal(20, RightWheel.steerAngle, 3);
        Assert.Equal(0.316f, Dashboard.DireksiyonSimidi.transform.localRotation.y, 2);
        Assert.Equal(350, Throttle.GazIbresi.transform.localEulerAngles.y, 2);
        Assert.Equal(120 / 25f / 5, Bus.audio.pitch, 3);

        // Braking with the throttle still down lights the stop lamps, sets brake torque to 20 and
        // starts the front smoke. Lifting the throttle drops the direction to 0 and the torque to
        // 5, and lifting the brake clears both.
        Hold(Brake, TouchPhase.Began);
        Assert.True(Brake.StopSolUstLamba.enabled && Brake.SagArkaStop.enabled);
        Assert.Equal(20, LeftWheel.brakeTorque);
        Assert.True(Brake.SolOnDuman.emit);
        Hold(Throttle, TouchPhase.Ended);
        Assert.Equal(0, PlayerCar_Script.IleriGeriYonu);
        Assert.Equal(5, LeftWheel.brakeTorque);
        Hold(Brake, TouchPhase.Ended);
        Assert.False(Brake.StopSolUstLamba.enabled);
        Assert.Equal(0, LeftWheel.brakeTorque);
        // The smoke outlasts the brake release and is checked off 2.1 s later.
        Engine.Run(2.1f);
        Assert.False(Brake.SolOnDuman.emit);

        Click(Cab, GameObject.Find("KornaBn").GetComponent<Collider>());
        Assert.True(Car.Korna.audio.isPlaying);
        // A key click with the engine running switches it off. A second click 0.6 s later restarts
        // it, checked 3 s on by the key sound and the green heat material.
        Engine.Run(0.6f);
        ClickKey();
        Assert.False(KontakAnahtari.MotorCalisiyormu);
        Engine.Run(0.6f);
        ClickKey();
        Engine.Run(3);
        Assert.True(Key.audio.isPlaying);
        Assert.Equal(new Color(0.035f, 1, 0), Ignition.DereceMateryal.color);
    }

    [Fact]
    public void ManualGearsShiftOnlyWithTheClutchAndReverseOnlyWhenStopped()
    {
        // The gear type is a static, set before any control is built or stepped.
        AnaMenu.VitesTipi = "Man";
        Cabin();
        VitesGecisi[] gears = Gearbox();
        Engine.Step();
        Assert.Equal("N", VitesGecisi.GecerliVites);
        // In manual mode the automatic button (index 7) is disabled and the clutch shown. The
        // automatic fact checks the opposite.
        Assert.False(gears[7].enabled);
        Assert.True(Clutch.DebriyajPedali.enabled);

        // Without the clutch a press changes nothing. With the clutch held (Began), 2nd engages
        // and the engine's gear index is 1, one below the label.
        Press("Vites2");
        Assert.Equal("N", VitesGecisi.GecerliVites);
        Hold(Clutch, TouchPhase.Began);
        Press("Vites2");
        Assert.Equal(("2", 1), (VitesGecisi.GecerliVites, PlayerCar_Script.MotorGecerliVites));
        Assert.Equal(new Vector3(332, 15, 24), gears[2].Vites3D.transform.localEulerAngles);
        Assert.Same(gears[2].Daire, gears[2].Vites2.texture);

        // R is accepted while stopped and lights the reverse lamp, read through gears[6]. Moving
        // to 1 turns the lamp off.
        Press("VitesR");
        Assert.Equal("R", VitesGecisi.GecerliVites);
        Assert.True(gears[6].GeriVitesSolLamba.enabled);
        Press("Vites1");
        Assert.False(gears[6].GeriVitesSolLamba.enabled);
        // With speed and wheel rpm at 20 the bus is moving, so R is refused: the gear stays 1 and
        // the error message shows.
        PlayerCar_Script.AracHizi = 20;
        LeftWheel.rpm = 20;
        Press("VitesR");
        Assert.Equal("1", VitesGecisi.GecerliVites);
        Assert.StartsWith("Error:\nYou can not move the gear to the 'R'", Message);
        // Lift ends the clutch finger at (5,5), off the pedal, yet the pedal still counts as
        // released and shows its up texture.
        Lift(Clutch);
        Assert.False(DebriyajPedal.DebriyajBasikmi);
        Assert.Same(Clutch.BnDebriyajA, Clutch.DebriyajPedali.texture);
    }

    [Fact]
    public void AutomaticButtonTogglesDriveAndReverseAndTheClutchHides()
    {
        // With the default gear type the clutch is hidden and the bus starts in 5 (engine gear 4).
        Cabin();
        VitesGecisi[] gears = Gearbox();
        Engine.Step();
        Assert.False(Clutch.DebriyajPedali.enabled);
        Assert.Equal("5", VitesGecisi.GecerliVites);
        // An Ended touch alone on the automatic button switches to R and lights the reverse lamp.
        // A stationary touch, one step and another Ended touch switch back to 5 with both lamps
        // off.
        Hold(gears[7], TouchPhase.Ended);
        Assert.Equal(("R", true), (VitesGecisi.GecerliVites, gears[7].GeriVitesSolLamba.enabled));
        Hold(gears[7]);
        Engine.Step();
        Hold(gears[7], TouchPhase.Ended);
        Assert.Equal(("5", 4), (VitesGecisi.GecerliVites, PlayerCar_Script.MotorGecerliVites));
        Assert.False(gears[7].GeriVitesSolLamba.enabled || gears[7].GeriVitesSagLamba.enabled);
    }

    [Fact]
    public void StartingAManualBusInGearStallsWithAMessage()
    {
        AnaMenu.VitesTipi = "Man";
        Cabin();
        Gearbox();
        Engine.Step();
        // Gear 1 is engaged with the clutch still held before the key is turned, so starting is
        // refused with the gear error and its icon.
        Hold(Clutch, TouchPhase.Began);
        Press("Vites1");
        StartEngine();
        Assert.False(KontakAnahtari.MotorCalisiyormu);
        Assert.StartsWith("Error:\nYou can only operate the bus while 'N' is selected.", Message);
        Assert.Same(Messages.SimgeVitesHatasi, Messages.DiyalogPenceresiSimge.texture);
    }

    [Fact]
    public void FuelBurnsTwiceAsFastWithThrottleAndAnEmptyTankStopsTheEngine()
    {
        // Starting from 5 units, one second idling burns 0.005, and sixty frames holding the
        // throttle burn about 0.01.
        AnaMenu.ToplamBenzinMiktari = 5;
        Cabin();
        Gearbox();
        StartEngine();
        float before = AnaMenu.ToplamBenzinMiktari;
        Engine.Run(1);
        Assert.Equal(0.005f, before - AnaMenu.ToplamBenzinMiktari, 4);
        // The fuel needle angle is fuel - 100 + 360, so 4.995 units gives about 264.995°.
        Assert.Equal(AnaMenu.ToplamBenzinMiktari - 100 + 360, Ignition.BenzinIbresi.transform.localEulerAngles.y, 2);
        before = AnaMenu.ToplamBenzinMiktari;
        for (int i = 0; i < 60; i++) Hold(Throttle);
        Assert.Equal(0.01f, before - AnaMenu.ToplamBenzinMiktari, 3);

        // A near-empty tank stops the engine within one 0.02 s step. The out-of-fuel warning is
        // checked 3.5 s later.
        AnaMenu.ToplamBenzinMiktari = 0.0001f;
        Engine.Step(0.02f);
        Assert.False(KontakAnahtari.MotorCalisiyormu);
        Engine.Run(3.5f);
        Assert.StartsWith("Warning:\nYour bus fuel is completely out.", Message);
    }

    [Fact]
    public void HeatNeedleRisesWithTheEngineAndFallsWithout()
    {
        Cabin();
        // The heat needle starts at 300°, so both its rise while running and its fall after the
        // key switches off can be seen.
        Ignition.HararetIbresi.transform.localEulerAngles = new Vector3(0, 300, 0);
        StartEngine();
        Assert.True(Ignition.HararetIbresi.transform.localEulerAngles.y > 300);
        ClickKey();
        float hot = Ignition.HararetIbresi.transform.localEulerAngles.y;
        Engine.Run(1);
        Assert.True(Ignition.HararetIbresi.transform.localEulerAngles.y < hot);
    }

    [Fact]
    public void ManualStallsWhenSlowingInGearWithBothPedalsUpOrReleasingTheClutchWithoutThrottle()
    {
        AnaMenu.VitesTipi = "Man";
        Cabin();
        Gearbox();
        StartEngine();
        // Engaging 1 and releasing the clutch with no throttle stalls the engine with the clutch
        // error.
        Hold(Clutch, TouchPhase.Began);
        Press("Vites1");
        Hold(Clutch, TouchPhase.Ended);
        Assert.False(KontakAnahtari.MotorCalisiyormu);
        Assert.StartsWith("Error: You left the clutch pedal", Message);

        // The driver goes back to N with the clutch and restarts. Then gear 3 is forced directly
        // with wheel rpm 3, and the next step stalls on low rpm.
        Hold(Clutch, TouchPhase.Began);
        Press("VitesN");
        Hold(Clutch, TouchPhase.Ended);
        ClickKey();
        Engine.Run(3);
        Assert.True(KontakAnahtari.MotorCalisiyormu);
        Assert.True(Key.audio.isPlaying);
        VitesGecisi.GecerliVites = "3";
        LeftWheel.rpm = 3;
        Engine.Step();
        Assert.False(KontakAnahtari.MotorCalisiyormu);
        Assert.StartsWith("Error:\nThe bus stopped because the engine rpm dropped.", Message);
    }

    [Fact]
    public void ThrottleStallsInAWrongStartingGearAndOnReleaseWithTheHandbrakeOn()
    {
        AnaMenu.VitesTipi = "Man";
        Cabin();
        Gearbox();
        StartEngine();
        // This click releases the handbrake, so the stall that follows comes only from pulling
        // away in 3rd.
        Click(Cab, Handbrake.ElFreniModeli.GetComponent<Collider>());
        Hold(Clutch, TouchPhase.Began);
        Press("Vites3");
        Hold(Throttle);
        Assert.False(KontakAnahtari.MotorCalisiyormu);
        Assert.Equal(0, PlayerCar_Script.IleriGeriYonu);
        Assert.StartsWith("Error: The movement of the standing vehicle only", Message);

        // The engine is forced back on in automatic mode and the handbrake locked. Lifting the
        // throttle finger then stalls with the handbrake message, and the key restarts the engine.
        AnaMenu.VitesTipi = "Oto";
        KontakAnahtari.MotorCalisiyormu = true;
        Engine.Run(0.6f);
        Click(Cab, Handbrake.ElFreniModeli.GetComponent<Collider>());
        Assert.True(ElFreni.ElFreniDurumu);
        Lift(Throttle);
        Assert.False(KontakAnahtari.MotorCalisiyormu);
        Assert.StartsWith("Error:\nYour bus's handbrake is locked.", Message);
        Engine.Run(0.6f);
        ClickKey();
        Engine.Run(3);
        Assert.True(Key.audio.isPlaying);
    }

    [Fact]
    public void ADamagedBusMayStallWhenTheThrottleIsPressedOnTheMove()
    {
        // With damage at 10 and the wheels turning, repeated throttle presses are expected to
        // stall within 60 tries, and the loop stops at the first stall. Every test seeds Random
        // with 1, so any random draw repeats from run to run.
        AnaMenu.HasarSayisi = 10;
        Cabin();
        Gearbox();
        StartEngine();
        ElFreni.ElFreniDurumu = false;
        LeftWheel.rpm = 20;
        for (int i = 0; i < 60 && KontakAnahtari.MotorCalisiyormu; i++)
        {
            Hold(Throttle);
            Hold(Throttle, TouchPhase.Ended);
        }
        Assert.False(KontakAnahtari.MotorCalisiyormu);
        Assert.Equal("Error:\nYour car has a lot of damage.\nYou must go to Car Service", Message);
        Assert.Same(Messages.SimgeTamir, Messages.DiyalogPenceresiSimge.texture);
    }

    [Fact]
    public void HandbrakeRefusesOnTheMoveAndDoubleTapModeActsOnlyOnTheSecondTap()
    {
        Cabin();
        Engine.Run(0.6f);
        // Moving at 10, the handbrake click is refused with an information message and the brake
        // stays locked.
        PlayerCar_Script.AracHizi = 10;
        LeftWheel.rpm = 10;
        Click(Cab, Handbrake.ElFreniModeli.GetComponent<Collider>());
        Assert.True(ElFreni.ElFreniDurumu);
        Assert.StartsWith("Information:\nYou can not use the hand brake on the move.", Message);

        LeftWheel.rpm = 0;
        // DokunmaTipi 1 is the double-tap mode the settings screen sets: the first belt click does
        // nothing, and a second click 0.2 s later fastens it.
        AnaMenu.DokunmaTipi = 1;
        Engine.Run(0.6f);
        Collider belt = GameObject.Find("EmniyetKemeriDuvar").GetComponent<Collider>();
        Click(Cab, belt);
        Assert.False(EmniyetKemeriFn.EmniyetKemeriTakilimi);
        Engine.Run(0.2f);
        Click(Cab, belt);
        Assert.True(EmniyetKemeriFn.EmniyetKemeriTakilimi);
    }

    [Fact]
    public void BusPicksGearsAtTheRpmBandsEndsAndReversesTorqueInR()
    {
        // No cabin is built, so only Car, the wheels and the engine step. In gear 2 with 1400
        // wheel rpm the bus shifts up to 3. In R with a forward direction of 1, the torque is the
        // drive value negated.
        Engine.Step();
        Car.CurrentGear = 2;
        LeftWheel.rpm = 1400;
        Engine.Step();
        Assert.Equal(3, Car.CurrentGear);
        VitesGecisi.GecerliVites = "R";
        PlayerCar_Script.IleriGeriYonu = 1;
        Engine.Step();
        Assert.Equal(-230 / 4.31f, LeftWheel.motorTorque, 2);
    }

    [Fact]
    public void WheelModelsFollowTheirColliders()
    {
        Engine.Step();
        // The ground's top is at -5 + 0.5 = -4.5. A wheel at -4.2 reaches it, so the model sits at
        // ground plus radius. Raised to 10, the wheel hangs and the model drops by the suspension
        // distance, and rpm 100 gives a rotation value of 20.
        Add<Collider>(Go("Yol", null, new Vector3(0, -5, 0))).size = new Vector3(100, 1, 100);
        var model = Add<WheelAlignment_Script>(Go("TekerModel"));
        model.CorrespondingCollider = LeftWheel;
        LeftWheel.transform.position = new Vector3(0, -4.2f, 0);
        LeftWheel.rpm = 100;
        Engine.Step();
        Assert.Equal(-4.5f + LeftWheel.radius, model.transform.position.y, 3);
        LeftWheel.transform.position = new Vector3(0, 10, 0);
        Engine.Step();
        Assert.Equal(10 - LeftWheel.suspensionDistance, model.transform.position.y, 3);
        Assert.Equal(20f, model.RotationValue, 0);
    }
}
