/*
 * Drives the bus through road pieces set up in the scene and checks what each piece does when the
 * bus enters it. Segment builders spawn the next segment one segment length (1014.825) ahead and
 * advance the distance count, and the remover deletes what the bus has passed. The town exit,
 * speed signs, radars, traffic lights, off-road ground, cars, walls, road counter and speed bumps
 * apply their fines, sounds and saved counters. Each test builds its objects, takes one
 * Engine.Step so they start, then moves the bus with DriveTo and checks static game state,
 * PlayerPrefs and the message text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoadTests : DriveTest
{

    /// <summary>
    /// Order matters: Road builds one prefab per name in this order, so prefab and builder index i
    /// match Segments[i], and index 1 is Plaka3. Each name must also equal a public field of
    /// YolOlusturucu, because Road finds the fields by reflection.
    /// </summary>
    static readonly string[] Segments = { "Plaka2", "Plaka3", "Plaka4", "Plaka5", "Plaka6", "PlakaFinal" };

    /// <summary>The road segments as prefabs, each with its builder, closure object and trigger; the spawn marker; the remover behind the bus.</summary>
    YolOlusturucu[] Road()
    {
        // The spawn marker starts one segment length, 1014.825, ahead of the origin. Each reached
        // segment moves it on by that length, which gives 2029.65 (2 × 1014.825) and 3044.475 (3 ×
        // 1014.825) in the tests.
        Go("YolOlusturucu1", null, new Vector3(0, 0, 1014.825f));
        var prefabs = Segments.Select(name => Engine.Prefab(name, g =>
        {
            var b = g.AddComponent<YolOlusturucu>();
            b.YolAdi = name;
            var closure = new GameObject("Kapatim");
            closure.transform.parent = g.transform;
            b.YolKapatimObjesi = closure;
            Trigger(g, new Vector3(30, 10, 40));
        })).ToArray();
        // The starting segment is a scene object rather than a prefab, named with the (Clone)
        // suffix. The later check that it has been deleted looks it up under this name.
        var first = Add<YolOlusturucu>(Go("Baslangic(Clone)"));
        first.YolAdi = "Baslangic";
        first.YolKapatimObjesi = Go("Kapatim");
        Trigger(first.gameObject, new Vector3(30, 10, 40));
        // Appending the start builder last keeps indices 0 to 5 aligned with Segments, so
        // builders[1] is the Plaka3 prefab's builder.
        var builders = prefabs.Select(p => p.GetComponent<YolOlusturucu>()).Append(first).ToArray();
        foreach (var b in builders)
            for (int i = 0; i < Segments.Length; i++) typeof(YolOlusturucu).GetField(Segments[i]).SetValue(b, prefabs[i]);
        return builders;
    }

    [Fact]
    public void DrivingARouteBuildsTheRoadAheadAndRemovesItBehind()
    {
        // With a selected distance of 3, the segment that brings the count to 3 spawns PlakaFinal
        // instead of an ordinary segment.
        LevelSelect.SeciliMesafe = 3;
        Road();
        var remover = Add<YolSilici>(Go("YolSilici"));
        remover.Otobus = Bus;
        Trigger(remover.gameObject, new Vector3(30, 10, 40));
        // A lorry on the road at z 500 with its own small trigger. It is expected to turn static
        // when the bus reaches it and to be removed a little over five seconds later.
        var lorry = Go("Kamyon", null, new Vector3(0, 0, 500));
        Trigger(lorry, new Vector3(3, 3, 10));
        Add<YoldakiGidenAraclar>(lorry).Ben = lorry;
        // One step lets the new components start before the bus moves.
        Engine.Step();

        DriveTo(0, 0);
        // Reaching the start segment sets the distance count to 2 and moves the marker to 2029.65,
        // where one ordinary segment is spawned. Take(5) leaves out PlakaFinal, which must not
        // appear yet.
        Assert.Equal(2, AnaMenu.YapilanMesafe);
        Assert.Equal(2029.65f, GameObject.Find("YolOlusturucu1").transform.position.z, 2);
        GameObject second = Engine.SceneObjects.Single(g => g.name.StartsWith("Plaka"));
        Assert.Contains(second.name, Segments.Take(5).Select(s => s + "(Clone)"));
        Assert.Equal(2029.65f, second.transform.position.z, 2);
        Assert.Null(GameObject.Find("Baslangic(Clone)"));

        DriveTo(0, 500);
        Assert.True(lorry.isStatic);
        Engine.Run(5.1f);
        Assert.DoesNotContain(lorry, Engine.SceneObjects);

        // Reaching the second segment at 2029.65 makes the count 3, equal to the selected
        // distance, so the next spawn at 3044.475 is PlakaFinal.
        DriveTo(0, 2029.65f);
        Assert.Equal(3, AnaMenu.YapilanMesafe);
        Assert.NotNull(GameObject.Find("PlakaFinal(Clone)"));
        Assert.Equal(3044.475f, GameObject.Find("PlakaFinal(Clone)").transform.position.z, 2);
        // 3129.65 is 1100 past the second segment's position. After one physics step the remover
        // has deleted that segment.
        DriveTo(0, 3129.65f);
        Engine.Step(0.02f);
        Assert.DoesNotContain(second, Engine.SceneObjects);

        // Two extra Plaka3 copies, one behind the bus at 2200 and one ahead at 5000. They show
        // that the remover deletes only segments the bus has already passed.
        GameObject ahead = Go("Plaka3(Clone)", null, new Vector3(0, 0, 5000)), behind = Go("Plaka3(Clone)", null, new Vector3(0, 0, 2200));
        Trigger(ahead, new Vector3(30, 10, 40)); Trigger(behind, new Vector3(30, 10, 40));
        DriveTo(0, 3300);
        Engine.Step(0.02f);
        Assert.DoesNotContain(behind, Engine.SceneObjects);
        Assert.Contains(ahead, Engine.SceneObjects);
    }

    [Fact]
    public void ANewSegmentIsNeverTheSameAsTheOneReached()
    {
        // A distance of 99 is never reached in this loop, so every spawn is an ordinary segment.
        LevelSelect.SeciliMesafe = 99;
        YolOlusturucu[] builders = Road();
        Engine.Step();
        YolOlusturucu plaka3 = builders[1];
        for (int i = 0; i < 10; i++)
        {
            // Each copy sits a further 100 along x, so the bus enters a fresh one on every pass.
            // The step lets the copy start before it is entered.
            var copy = (GameObject)Object.Instantiate(plaka3.gameObject, new Vector3(100 * (i + 1), 0, 0), Quaternion.identity);
            Engine.Step(0.02f);
            DriveTo(100 * (i + 1), 0);
            Assert.Equal("Plaka3", AnaMenu.GecerliYol);
        }
        // Spawned segments go to the marker at x 0. No Plaka3 clone at x 0 therefore means a
        // Plaka3 was never picked after a Plaka3 was reached.
        Assert.DoesNotContain(Engine.SceneObjects, g => g.name == "Plaka3(Clone)" && g.transform.position.x == 0);
    }

    [Fact]
    public void LeavingTownLetsPlanesGoThenFinesAnUnfastenedBeltAndMovesTheRoadOn()
    {
        // Entering the town exit grants plane take-off at once. The long-road flag, the belt fine
        // and the road move come only after a wait.
        var town = Add<EmniyetKemeriKontrolu>(Go("KasabaCikisi"));
        Trigger(town.gameObject, new Vector3(30, 10, 10));
        town.AnahtarModeli = Key; town.Kasaba = Go("Kasaba"); town.YolKapatimObjesi = Go("Kapatim"); town.YolOlusturucu1 = Go("YolOlusturucu1");
        AnaMenu.ToplamPara = 300;
        Engine.Step();
        DriveTo(0, 0);
        Assert.True(Ucak.KalkisIzni);
        Assert.False(Mikrofon.UzunYolaCikildimi);
        // The bus leaves and re-enters the trigger before the wait starts.
        DriveTo(0, 100);
        DriveTo(0, 0);
        // The long-road flag is still off 9.9 seconds later and on after 20 more. By then a 50 TL
        // fine has been taken from 300 and saved.
        Engine.Run(9.9f);
        Assert.False(Mikrofon.UzunYolaCikildimi);
        Engine.Run(20);
        Assert.True(Mikrofon.UzunYolaCikildimi);
        Assert.Equal(250, AnaMenu.ToplamPara);
        Assert.Equal(250, PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 0));
        Assert.StartsWith("Penalty:\nYour seatbelts are not installed", Message);
        // About a second after the fine, the town is removed and the closure raised to y 1.23. The
        // marker is set to one segment length (1014.825) and the distance count to 2.
        Engine.Run(1.2f);
        Assert.DoesNotContain(town.Kasaba, Engine.SceneObjects);
        Assert.Equal(1.23f, town.YolKapatimObjesi.transform.position.y, 3);
        Assert.Equal(1014.825f, town.YolOlusturucu1.transform.position.z, 2);
        Assert.Equal(2, AnaMenu.YapilanMesafe);
    }

    [Fact]
    public void SpeedSignsSetTheLimitAndRadarsFineOnlyAboveIt()
    {
        // Both text meshes end in 4 to match the sign's Yol4 flag, and the sign writes its limit
        // into each.
        Add<TextMesh>(Go("MaxSpeedYaziSol4")); Add<TextMesh>(Go("MaxSpeedYaziSag4"));
        var sign = Add<HizLimitleyici>(Go("Tabela", null, new Vector3(0, 0, 100)));
        sign.NesneKimligi = "HizTabelasi"; sign.Yol4 = true; sign.HizLimiti = 50;
        Trigger(sign.gameObject, new Vector3(30, 10, 5));
        var radar = Add<HizLimitleyici>(Go("Radar", null, new Vector3(0, 0, 200)));
        radar.NesneKimligi = "Radar";
        Trigger(radar.gameObject, new Vector3(30, 10, 5));
        AnaMenu.ToplamPara = 300;
        Engine.Step();
        DriveTo(0, 100);
        Assert.Equal("50", sign.SolSinirYazisi.text);
        Assert.Equal("50", GameObject.Find("MaxSpeedYaziSag4").GetComponent<TextMesh>().text);
        // A limit of 50 gives a required speed of 65 here.
        Assert.Equal(65, HizLimitleyici.OlmasiGerekenHiz);

        // Going back to z 150 before z 200 makes the bus enter the radar trigger anew each time.
        // At wheel rpm 130 no fine is taken. At 140 a 50 TL fine is taken, saved and sounded with
        // the cash clip on the key's audio.
        LeftWheel.rpm = 130;
        DriveTo(0, 150);
        DriveTo(0, 200);
        Assert.Equal(300, AnaMenu.ToplamPara);
        LeftWheel.rpm = 140;
        DriveTo(0, 150);
        DriveTo(0, 200);
        Assert.Equal(250, AnaMenu.ToplamPara);
        Assert.Equal(250, PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 0));
        Assert.StartsWith("Penalty:\nYou have exceeded the speed limit", Message);
        Assert.Equal("YazarKasa", Key.audio.played.Last().name);
    }

    TrafikIsigi TrafficLight(string startingLamp)
    {
        // Builds a light at z 100 that starts on the given lamp, with all six lamp fields set
        // through reflection by name.
        var light = Fill(Add<TrafikIsigi>(Go("Isik", null, new Vector3(0, 0, 100))));
        light.BaslangicLambasi = startingLamp;
        foreach (string lamp in new[] { "KirmiziLamba1", "SariLamba1", "YesilLamba1", "KirmiziLamba2", "SariLamba2", "YesilLamba2" })
            typeof(TrafikIsigi).GetField(lamp).SetValue(light, Lamp(lamp, true));
        return light;
    }

    [Fact]
    public void TrafficLightsCycleAndFineARedCrossing()
    {
        TrafikIsigi light = TrafficLight("Kirmizi");
        Trigger(light.gameObject, new Vector3(30, 10, 5));
        AnaMenu.ToplamPara = 300;
        Engine.Step();
        // The second step gives the light a frame to set its lamp materials.
        Engine.Step(0.02f);
        Assert.Equal("Kirmizi", light.YananIsik);
        Assert.Same(light.KirmiziMatA, light.KirmiziLamba2.renderer.material);
        Assert.Same(light.YesilMatK, light.YesilLamba1.renderer.material);
        // Crossing on red costs 50 TL, taking the balance from 300 to 250.
        DriveTo(0, 100);
        Assert.Equal(250, AnaMenu.ToplamPara);
        Assert.Equal("Penalty:\nYou did not stop in the red light.\nYou were fined 50 Turkish Liras.", Message);
        // Timing seen here: red lasts just over 15 seconds from the start, then yellow 5 seconds,
        // then green. Crossing on green is not fined, and green then runs about 5 seconds to
        // yellow and yellow 5 to red.
        Engine.Run(15.1f);
        Assert.Equal("Sari", light.YananIsik);
        Engine.Run(5);
        Assert.Equal("Yesil", light.YananIsik);
        Assert.Same(light.YesilMatA, light.YesilLamba2.renderer.material);
        DriveTo(0, 0);
        DriveTo(0, 100);
        Assert.Equal(250, AnaMenu.ToplamPara);
        Engine.Run(5);
        Assert.Equal("Sari", light.YananIsik);
        Engine.Run(5);
        Assert.Equal("Kirmizi", light.YananIsik);
    }

    [Fact]
    public void GreenStartingLightsRunTheOtherWayRound()
    {
        // Started on green, the light has gone round to red within 20.1 seconds.
        TrafikIsigi light = TrafficLight("Yesil");
        Engine.Step();
        Engine.Step(0.02f);
        Assert.Equal("Yesil", light.YananIsik);
        Engine.Run(20.1f);
        Assert.Equal("Kirmizi", light.YananIsik);
    }

    [Fact]
    public void OffRoadCrashesAndTheRoadCounterFineCountAndSave()
    {
        // The damage count starts at 4 so the crash can be seen to make it 5 and the wall 6.
        AnaMenu.ToplamPara = 1000; AnaMenu.HasarSayisi = 4;
        var offRoad = Add<YoldanCikma>(Go("Toprak", null, new Vector3(0, 0, 100)));
        offRoad.KontakAnahtari = Key;
        Trigger(offRoad.gameObject, new Vector3(30, 10, 5));
        var car = Go("Araba", null, new Vector3(0, 0, 200)); car.tag = "Arabalar";
        Trigger(car, new Vector3(3, 3, 5));
        var wall = Go("Duvar", null, new Vector3(0, 0, 300)); wall.tag = "Duvar";
        Trigger(wall, new Vector3(30, 10, 5));
        Trigger(Go("YolSayaci", null, new Vector3(0, 0, 400)), new Vector3(30, 10, 5));
        Engine.Step();

        // Off-road ground takes a 50 TL fine, saves it and shows the road-error icon.
        DriveTo(0, 100);
        Assert.Equal(950, AnaMenu.ToplamPara);
        Assert.Equal(950, PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 0));
        Assert.StartsWith("Penalty:\nAlways drive your car on the road.", Message);
        Assert.Same(Messages.SimgeYolHata, Messages.DiyalogPenceresiSimge.texture);

        // The crash cost is random but lies between 101 and 199 TL. It is read back from the
        // balance to check the message text.
        DriveTo(0, 200);
        int cost = 950 - AnaMenu.ToplamPara;
        Assert.InRange(cost, 101, 199);
        Assert.Equal(AnaMenu.ToplamPara, PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 0));
        Assert.Equal($"Accident:\nYou had a traffic accident and a total of {cost} TL cost\nwas charged to you. Be more careful.", Message);
        Assert.Same(Messages.SimgeKaza, Messages.DiyalogPenceresiSimge.texture);
        // After the crash the damage count is 5 both in memory and in PlayerPrefs, and the second
        // damaged part is shown. One of five crash clips plays, then about a second later a cash
        // clip.
        Assert.Equal((5, 5), (AnaMenu.HasarSayisi, PlayerPrefs.GetInt("AnadoluBusSimulatorHasar", 0)));
        Assert.True(Car.HasarliParca2.renderer.enabled);
        Assert.Matches("^KazaSesi[0-4]$", Car.Korna.audio.played.Last().name);
        Engine.Run(1.1f);
        Assert.Equal("KasaSesi", Car.Korna.audio.played.Last().name);

        // Hitting the wall adds one saved damage, and passing the road counter adds 2 to the total
        // km.
        DriveTo(0, 300);
        Assert.Equal(6, PlayerPrefs.GetInt("AnadoluBusSimulatorHasar", 0));
        int km = AnaMenu.ToplamKm;
        DriveTo(0, 400);
        Assert.Equal(km + 2, AnaMenu.ToplamKm);
    }

    [Fact]
    public void ACrashInTurkishTellsOfTheCrashAndItsCost()
    {
        // The same crash with the language set to Turkce gives the Turkish message with the same
        // cost figure.
        AnaMenu.WLanguage = "Turkce"; AnaMenu.ToplamPara = 1000;
        var car = Go("Araba", null, new Vector3(0, 0, 200)); car.tag = "Arabalar";
        Trigger(car, new Vector3(3, 3, 5));
        Engine.Step();
        DriveTo(0, 200);
        Assert.Equal($"Kaza:\nTrafik kazasi yaptiniz ve toplam {1000 - AnaMenu.ToplamPara} TL masraf\nsizden tahsil edilmiştir. Daha dikkatli olun.", Message);
        Assert.Same(Messages.SimgeKaza, Messages.DiyalogPenceresiSimge.texture);
    }

    [Fact]
    public void SpeedBumpsSoundForTheLeftWheels()
    {
        // The bump reacts to objects named like the left wheels, each given a collider below.
        var bump = Add<KasisSuspansiyon>(Go("Kasis", null, new Vector3(0, 0, 100)));
        Add<AudioSource>(bump.gameObject);
        bump.Fis = new AudioClip { name = "Fis" }; bump.Suspansiyon = new AudioClip { name = "Suspansiyon" };
        Trigger(bump.gameObject, new Vector3(30, 1, 2));
        Engine.Step();
        var frontLeft = Go("SolOnTeker", null, new Vector3(-1, 0, 95));
        Add<Collider>(frontLeft);
        var rearLeft = Go("SolArkaTeker", null, new Vector3(-1, 0, 80));
        Add<Collider>(rearLeft);
        // Moving the front left wheel onto the bump plays Suspansiyon at once and Fis about 0.25
        // seconds later. The rear left wheel then plays Suspansiyon again, three clips in all.
        frontLeft.transform.position = new Vector3(-1, 0, 100);
        Engine.Step(0.02f);
        Assert.Equal(new[] { "Suspansiyon" }, bump.audio.played.Select(c => c.name));
        Engine.Run(0.25f);
        Assert.Equal(new[] { "Suspansiyon", "Fis" }, bump.audio.played.Select(c => c.name));
        rearLeft.transform.position = new Vector3(-1, 0, 100);
        Engine.Step(0.02f);
        Assert.Equal("Suspansiyon", bump.audio.played.Last().name);
        Assert.Equal(3, bump.audio.played.Count);
    }
}
