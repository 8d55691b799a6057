/*
 * Tests the drive scene's camera scripts and its message dialog, on the bus and key that DriveTest
 * builds. Palette builds eight camera buttons. Cameras reads the cameras back in palette order, so
 * each entry's index can be checked against the one enabled camera. Other tests feed swipes and
 * pinches to the look, showroom and rig scripts, and place follow cameras and a marker around the
 * bus. They also send MesajVer and SimgeGoster to the key to time how long the dialog stays open.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CameraAndMessageTests : DriveTest
{
    /// <summary>
    /// Entries and Views are parallel arrays: entry i should enable camera Views[i], and the loop
    /// at the end of ChoosingACameraFromThePalette checks this for every index.
    /// </summary>
    static readonly string[] Entries = { "PaletKokpit", "PaletPerspektif", "PaletLRear", "PaletRRear", "PaletFollow", "PaletRPassenger", "PaletLPassenger", "PaletTopView" };
    static readonly string[] Views = { "KameraKokpit", "KameraPerspektif", "KameraLRear", "KameraRRear", "KameraFollow", "KameraRPassenger", "KameraLPassenger", "KameraTopView" };

    KameraGecisKontrolleri Palette()
    {
        Part<Camera>("KameraKokpit");
        // Each button gets its id, the bus, the key and the rotation cube before the first engine
        // step, so its startup code sees them.
        KameraGecisKontrolleri Icon(string kimlik, string part, float x, float y) => Button<KameraGecisKontrolleri>(part, x, y, s =>
        {
            s.Kimlik = kimlik; s.Otobus = Bus; s.KontakAnahtari = Key; s.RotasyonKubu = Part<GameObject>("RotasyonKubu");
        });
        KameraGecisKontrolleri icon = Icon("KameraSimgesi", "KameraSimgesi", 0.95f, 0.9f);
        for (int i = 0; i < Entries.Length; i++)
            Icon(Entries[i], Entries[i] == "PaletFollow" ? "PalaetFolow" : Entries[i], 0.1f + 0.1f * i, 0.6f);
        // Hiding the palette, turning every camera off and then enabling only the cockpit camera
        // gives each test one active camera and a closed palette.
        icon.KameraPaletiniGizle();
        icon.TumKameralariKapat();
        icon.KameraKokpit.enabled = true;
        return icon;
    }

    /// <summary>
    /// Reflection reads the camera fields in Views order, so result index i lines up with
    /// Entries[i].
    /// </summary>
    Camera[] Cameras(KameraGecisKontrolleri p) => Views.Select(v => (Camera)typeof(KameraGecisKontrolleri).GetField(v).GetValue(p)).ToArray();

    [Fact]
    public void ChoosingACameraFromThePalette()
    {
        KameraGecisKontrolleri icon = Palette();
        Engine.Step();
        Tap(icon.KameraSimgesi);
        Assert.True(icon.KameraPaleti.enabled && icon.PaletTopView.enabled && icon.PalaetFolow.enabled);
        // With the bus at the origin the palette shows KameraPaletKilit; once the bus is at z 100
        // it shows KameraPalet.
        Assert.Same(icon.KameraPaletKilit, icon.KameraPaleti.texture);
        // The cube is set to yaw 30 so that choosing a camera visibly resets it to zero.
        icon.RotasyonKubu.transform.localEulerAngles = new Vector3(0, 30, 0);
        Tap(icon.PaletTopView);
        Assert.Equal(new[] { false, false, false, false, false, false, false, true }, Cameras(icon).Select(c => c.enabled));
        Assert.Equal(new Vector3(90, 0, 0), icon.KameraTopView.transform.localEulerAngles);
        Assert.Equal(Vector3.zero, icon.RotasyonKubu.transform.localEulerAngles);
        Assert.False(icon.KameraPaleti.enabled || icon.PaletKokpit.enabled);
        Assert.True(KameraKontrol.DokunmaKilidi);

        // With KameraPaletKilit showing, the rear-right entry is refused: the top view stays on,
        // the palette closes and the highway message appears.
        Tap(icon.KameraSimgesi);
        Tap(icon.PaletRRear);
        Assert.True(icon.KameraTopView.enabled);
        Assert.False(icon.KameraPaleti.enabled);
        Assert.Equal("Information:\nFollow-up camera only works on highway", Message);

        Bus.transform.position = new Vector3(0, 0, 100);
        Tap(icon.KameraSimgesi);
        Assert.Same(icon.KameraPalet, icon.KameraPaleti.texture);
        // The field of view is moved off 60 to show that choosing the camera restores both it and
        // the fixed angles.
        icon.KameraRRear.fieldOfView = 40;
        Tap(icon.PaletRRear);
        Assert.Equal(new[] { false, false, false, true, false, false, false, false }, Cameras(icon).Select(c => c.enabled));
        // R rounds to three places, so 191.1734 and 191.1731 both compare as 191.173.
        Assert.Equal((11.215f, 191.173f, 2.2f, 60f), (R(icon.KameraRRear.transform.localEulerAngles.x), R(icon.KameraRRear.transform.localEulerAngles.y), R(icon.KameraRRear.transform.localEulerAngles.z), icon.KameraRRear.fieldOfView));

        for (int i = 0; i < Entries.Length; i++)
        {
            Tap(icon.KameraSimgesi);
            Tap((GUITexture)typeof(KameraGecisKontrolleri).GetField(Entries[i] == "PaletFollow" ? "PalaetFolow" : Entries[i]).GetValue(icon));
            Assert.Equal(i, System.Array.FindIndex(Cameras(icon), c => c.enabled));
            Assert.Single(Cameras(icon), c => c.enabled);
        }
    }

    static float R(float v) => (float)System.Math.Round(v, 3);

    [Fact]
    public void HiddenPaletteEntriesIgnoreTaps()
    {
        KameraGecisKontrolleri icon = Palette();
        Engine.Step();
        Tap(icon.PaletTopView);
        Assert.True(icon.KameraKokpit.enabled);
        Assert.False(icon.KameraTopView.enabled);
    }

    /// <summary>
    /// A yaw limit of 60 and a second limit of 65; one step runs the script's startup before any
    /// touch.
    /// </summary>
    KameraKontrol Look()
    {
        var look = Add<KameraKontrol>(Go("Bakis"));
        look.Kamera = Add<Camera>(look.gameObject);
        look.RotasyonSinirDegeri = 60; look.RotasyonSinirDegeri2 = 65;
        Engine.Step();
        return look;
    }

    /// <summary>
    /// A touch begins at fromX and then moves to toX on the same row; a 60 pixel move to the right
    /// is one turn step.
    /// </summary>
    void Swipe(float fromX, float toX, float y)
    {
        Touch(new Touch(new Vector2(fromX, y), TouchPhase.Began));
        Touch(new Touch(new Vector2(toX, y), TouchPhase.Moved));
    }

    [Fact]
    public void SwipesTurnTheCameraInFourDegreeStepsAndPinchesZoom()
    {
        KameraKontrol look = Look();
        Swipe(900, 960, 600);
        Assert.Equal(4, look.transform.localEulerAngles.y, 3);
        // A swipe on row 100, or one made with the clutch pressed, leaves the yaw at 4.
        Swipe(900, 960, 100);
        Assert.Equal(4, look.transform.localEulerAngles.y, 3);
        DebriyajPedal.DebriyajBasikmi = true;
        Swipe(900, 960, 600);
        Assert.Equal(4, look.transform.localEulerAngles.y, 3);
        DebriyajPedal.DebriyajBasikmi = false;

        // Fingers moving apart by 10 each narrow the view from 60 to 50 and set the touch lock. A
        // wider spread brings it to 30 and clears the lock. Fingers closing in widen it to 65 and
        // set the lock again.
        Touch(new Touch(new Vector2(800, 600), TouchPhase.Moved, new Vector2(-10, 0)), new Touch(new Vector2(1000, 600), TouchPhase.Moved, new Vector2(10, 0)));
        Assert.Equal(60 - 10, look.Kamera.fieldOfView, 3);
        Assert.True(KameraKontrol.DokunmaKilidi);
        Touch(new Touch(new Vector2(800, 600), TouchPhase.Moved, new Vector2(-50, 0)), new Touch(new Vector2(1000, 600), TouchPhase.Moved, new Vector2(50, 0)));
        Assert.Equal(30, look.Kamera.fieldOfView, 3);
        Assert.False(KameraKontrol.DokunmaKilidi);
        Swipe(900, 960, 600);
        Assert.Equal(4, look.transform.localEulerAngles.y, 3);
        Touch(new Touch(new Vector2(700, 600), TouchPhase.Moved, new Vector2(100, 0)), new Touch(new Vector2(1100, 600), TouchPhase.Moved, new Vector2(-100, 0)));
        Assert.Equal(65, look.Kamera.fieldOfView, 3);
        Assert.True(KameraKontrol.DokunmaKilidi);
    }

    [Fact]
    public void TheTouchLockFollowsTheZoomSettingAndTheYawStopsAtItsLimit()
    {
        // The zoom setting is read at startup, so it is set before Look; with it at 1 the touch
        // lock starts cleared.
        AnaMenu.YakinlasmaGereklimi = 1;
        KameraKontrol look = Look();
        Assert.False(KameraKontrol.DokunmaKilidi);
        look.transform.localEulerAngles = new Vector3(0, 60, 0);
        Swipe(900, 960, 600);
        Assert.Equal(60, look.transform.localEulerAngles.y, 3);
        var showroom = Add<KameraKontrolGaleri>(Go("Galeri"));
        showroom.Kamera = Add<Camera>(showroom.gameObject);
        Engine.Step();
        // Unlike KameraKontrol, the showroom script turns on a swipe along row 100.
        Swipe(900, 960, 100);
        Assert.Equal(4, showroom.transform.localEulerAngles.y, 3);
    }

    [Fact]
    public void SwipesTurnTheShowroomAndFollowRigsInFiveDegreeSteps()
    {
        var rig = Add<KameraParmakDonder>(Go("Rig"));
        var showroom = Add<KameraParmakGaleri>(Go("Galeri"));
        foreach (var s in new MonoBehaviour[] { rig, showroom })
            foreach (string c in new[] { "KameraGenel", "KameraTakip", "KameraTepe" }) s.GetType().GetField(c).SetValue(s, Part<Camera>(c));
        Engine.Step();
        // Each touch phase gets its own 0.02 second step. A right then a left swipe cancel out and
        // leave the rig at yaw 0; one more right swipe turns both scripts by 5.
        foreach (var (x, y) in new[] { (900f, 960f), (960f, 900f) })
        {
            Input.SetTouches(new Touch(new Vector2(x, 600), TouchPhase.Began)); Engine.Step(0.02f);
            Input.SetTouches(new Touch(new Vector2(y, 600), TouchPhase.Moved)); Engine.Step(0.02f);
        }
        Assert.Equal(0, rig.transform.eulerAngles.y, 2);
        Input.SetTouches(new Touch(new Vector2(900, 600), TouchPhase.Began)); Engine.Step(0.02f);
        Input.SetTouches(new Touch(new Vector2(960, 600), TouchPhase.Moved)); Engine.Step(0.02f);
        Assert.Equal(5, rig.transform.eulerAngles.y, 2);
        Assert.Equal(5, showroom.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void FollowCamerasKeepUpWithTheBusAndMarkersFaceIt()
    {
        Engine.Step();
        Bus.transform.position = new Vector3(0, 0, 500);
        Bus.transform.eulerAngles = Vector3.zero;
        // The bus is at z 500 facing +z; the follower starting at z 480 settles 10 behind it, at z
        // 490, looking at the bus.
        var follow = Add<SmoothFollow>(Go("Takip", null, new Vector3(0, 5, 480)));
        follow.target = Bus.transform;
        // The chase camera starting at z 400 ends 30 ahead of the bus at z 530, with x within 30
        // and its height between 2 and 10.
        var chase = Add<TakipKamerasi>(Go("Kovala", null, new Vector3(0, 5, 400)));
        chase.Otobus = Bus;
        // From (10, 3, 490) the bus lies along (-10, -3, 10). The marker turns only horizontally,
        // so its forward is (-10, 0, 10) normalised, about (-0.707, 0, 0.707).
        var marker = Add<BanaBak>(Go("Simge", null, new Vector3(10, 3, 490)));
        marker.Otobus = Bus;
        Engine.Step();
        Vector3 f = follow.transform.position;
        Assert.Equal((0f, 490f), (f.x, R(f.z)));
        Assert.True(Vector3.Dot(follow.transform.forward, (Bus.transform.position - f).normalized) > 0.999f);
        Assert.Equal(530, chase.transform.position.z, 3);
        Assert.InRange(chase.transform.position.x, -30, 30);
        Assert.InRange(chase.transform.position.y, 2, 10);
        Assert.Equal((-0.707f, 0f, 0.707f), (R(marker.transform.forward.x), R(marker.transform.forward.y), R(marker.transform.forward.z)));
    }

    [Fact]
    public void MessagesShowWithTheirIconAndCloseAfterTheChosenTime()
    {
        Engine.Step();
        // A setting of 1 keeps the dialog open at 4.9 seconds and closed by 5.1, so about 5
        // seconds.
        AnaMenu.MesajKapanmaSuresi = 1;
        Key.SendMessage("MesajVer", "Penalty");
        Key.SendMessage("SimgeGoster", "Hiz");
        Assert.True(Messages.DiyalogPenceresi.enabled && Messages.DiyalogPenceresiKapat.enabled && Messages.DiyalogYazi.enabled && Messages.DiyalogPenceresiSimge.enabled);
        Assert.Equal("Penalty", Message);
        Assert.Same(Messages.SimgeHiz, Messages.DiyalogPenceresiSimge.texture);
        Assert.Equal("MesajSesi", Key.audio.played.Last().name);
        Engine.Run(4.9f);
        Assert.True(Messages.DiyalogPenceresi.enabled);
        Engine.Run(0.2f);
        Assert.False(Messages.DiyalogPenceresi.enabled || Messages.DiyalogYazi.enabled || Messages.DiyalogPenceresiSimge.enabled);

        // With setting 2 the dialog closes about 10 seconds after the last message: the second
        // one, sent 3 seconds in, keeps it open 9.9 seconds longer.
        AnaMenu.MesajKapanmaSuresi = 2;
        Key.SendMessage("MesajVer", "Again");
        Engine.Run(3);
        Key.SendMessage("MesajVer", "A second message stays the full time");
        Engine.Run(9.9f);
        Assert.True(Messages.DiyalogPenceresi.enabled);
        Engine.Run(0.2f);
        Assert.False(Messages.DiyalogPenceresi.enabled);
        foreach (var (type, icon) in new[] { ("ElFreni", "SimgeElFreni"), ("Emniyet", "SimgeEmniyetKemeri"), ("Isik", "SimgeIsikIhlal"), ("Kaza", "SimgeKaza"), ("YolHata", "SimgeYolHata") })
        {
            Key.SendMessage("SimgeGoster", type);
            Assert.Equal(icon, Messages.DiyalogPenceresiSimge.texture.name);
        }
    }

    [Fact]
    public void NeverClosingMessagesStayUntilTheCloseButtonIsTapped()
    {
        var close = Button<MesajDiyalog>("DiyalogPenceresiKapat", 0.8f, 0.8f, s => s.NesneKimligi = "DiyalogKapat");
        Engine.Step();
        // Setting 0 keeps the dialog open past 12 seconds, until the DiyalogKapat button is
        // tapped; the tap hides the window, its close button and its text.
        AnaMenu.MesajKapanmaSuresi = 0;
        Key.SendMessage("MesajVer", "Stay");
        Engine.Run(12);
        Assert.True(Messages.DiyalogPenceresi.enabled);
        Tap(close.guiTexture);
        Assert.False(Messages.DiyalogPenceresi.enabled || Messages.DiyalogPenceresiKapat.enabled || Messages.DiyalogYazi.enabled);
    }
}
