/*
 * Drives a bus from an on-screen gas pedal. Each frame it sets gauge needles and engine sound from
 * the front-left wheel's rpm and the current gear, reads touches to press or release the pedal,
 * and then applies wheel motor and brake torque for the selected gear. A press or release can
 * stall the engine in three ways: heavy damage, a high gear at low speed in manual mode, or a set
 * ElFreniDurumu in automatic mode. Each stall turns the key model, plays the stall clip, starts
 * the fade coroutine and sends a message. Pedal state lives in the static GazBasikmi, which the
 * torque section reads after the touch loop in the same frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GazPedal : MonoBehaviour {
    /// <summary>
    /// Pedal graphic shown while released; BnGazB is swapped in on a press and this one on release.
    /// </summary>
    public Texture2D BnGazA;
    public Texture2D BnGazB;
    /// <summary>
    /// Only its texture is swapped here; the touch hit test reads this object's own guiTexture, not
    /// this field.
    /// </summary>
    public GUITexture GazPedali;
    /// <summary>
    /// 3D pedal tilted to 34 degrees about X while pressed and back to 0 on release.
    /// </summary>
    public GameObject GazModel;
    /// <summary>
    /// Needle whose Y angle follows the front-left wheel rpm minus 130.
    /// </summary>
    public GameObject GazIbresi;
    /// <summary>
    /// Rev needle that climbs while the pedal is held and sinks back while it is released, within
    /// the angle bands checked in Update.
    /// </summary>
    public GameObject DevirIbresi;
    /// <summary>
    /// Key model: its AudioSource carries the stall clip and fade, its rotation is set on a stall,
    /// and it receives the MesajVer and SimgeGoster messages.
    /// </summary>
    public GameObject AnahtarModeli;
    public AudioClip AracKaldiramamaSesi;
    /// <summary>
    /// Front wheels; the left one's rpm feeds the gauges and sound, and both always get the same
    /// motor and brake torque.
    /// </summary>
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    /// <summary>
    /// Its AudioSource is the engine sound whose pitch tracks wheel rpm per gear.
    /// </summary>
    public GameObject OtobusModel;
    /// <summary>
    /// Shared pressed flag; Start clears it, so the true initializer only holds until a GazPedal
    /// starts.
    /// </summary>
    [NonSerialized]
    public static bool GazBasikmi = true;
    // The finger that pressed the pedal; lifting it releases the pedal even off the graphic.
    int BasanParmak;
    public void Start() {
        GazBasikmi = false;
    }
    /// <summary>
    /// Each helper copies localEulerAngles, changes one axis and writes the whole vector back,
    /// since a field of the returned Vector3 copy cannot be set in place; the other two axes keep
    /// their current values.
    /// </summary>
    private static void SetEulerX(GameObject target, float value) {
        Vector3 angles = target.transform.localEulerAngles;
        angles.x = value;
        target.transform.localEulerAngles = angles;
    }
    private static void SetEulerY(GameObject target, float value) {
        Vector3 angles = target.transform.localEulerAngles;
        angles.y = value;
        target.transform.localEulerAngles = angles;
    }
    private static void SetEulerZ(GameObject target, float value) {
        Vector3 angles = target.transform.localEulerAngles;
        angles.z = value;
        target.transform.localEulerAngles = angles;
    }
    /// <summary>
    /// Fades the key's audio after a stall. It waits 2 s for the stall clip, then shrinks
    /// minDistance from 10 to 3 in 0.2 s steps, so the sound drops off before Stop. The whole fade
    /// takes about 2.8 s; an engine started again meanwhile keeps its sound.
    /// </summary>
    public IEnumerator AracStopEdiyor() {
        yield return new WaitForSeconds(2);
        AnahtarModeli.audio.minDistance = 10;
        yield return new WaitForSeconds(0.2f);
        AnahtarModeli.audio.minDistance = 7;
        yield return new WaitForSeconds(0.2f);
        AnahtarModeli.audio.minDistance = 5;
        yield return new WaitForSeconds(0.2f);
        AnahtarModeli.audio.minDistance = 3;
        yield return new WaitForSeconds(0.2f);
        if (KontakAnahtari.MotorCalisiyormu)
            yield break;
        AnahtarModeli.audio.Stop();
    }
    public void Update() {
        // Engine pitch is wheel rpm / 25 divided by a gear factor of 2, 3 or 5: rpm 100 in gear 1
        // gives 100/25/2 = 2, and gear 3 needs rpm 250 for the same 2. The needle sits at -130
        // with the wheel still; R and N match no case, so pitch is left to the block below.
        if (VitesGecisi.GecerliVites != "R" || VitesGecisi.GecerliVites != "N") {
            SetEulerY(GazIbresi, FrontLeftWheel.rpm - 130);
            AnahtarModeli.audio.volume = 0.5f;
            OtobusModel.audio.volume = 1;
            switch (VitesGecisi.GecerliVites) {
                case "1":
                    OtobusModel.audio.pitch = FrontLeftWheel.rpm / 25 / 2;
                    break;
                case "2":
                    OtobusModel.audio.pitch = FrontLeftWheel.rpm / 25 / 3;
                    break;
                case "3":
                    OtobusModel.audio.pitch = FrontLeftWheel.rpm / 25 / 5;
                    break;
                case "4":
                    OtobusModel.audio.pitch = FrontLeftWheel.rpm / 25 / 5;
                    break;
                case "5":
                    OtobusModel.audio.pitch = FrontLeftWheel.rpm / 25 / 5;
                    break;
            }
        }
        // In reverse the code takes the absolute rpm for the needle and an undivided pitch, so rpm
        // -50 gives pitch 50/25 = 2.
        if (VitesGecisi.GecerliVites == "R") {
            SetEulerY(GazIbresi, Mathf.Abs(FrontLeftWheel.rpm) - 130);
            OtobusModel.audio.pitch = Mathf.Abs(FrontLeftWheel.rpm) / 25;
            AnahtarModeli.audio.volume = 0.5f;
            OtobusModel.audio.volume = 1;
        }
        // With the pedal released the key sound goes to 1 and the engine to 0.5, overriding this
        // frame's volumes above, and the rev needle sinks at a rate set by the gear.
        if (!GazBasikmi) {
            AnahtarModeli.audio.volume = 1;
            OtobusModel.audio.volume = 0.5f;
            switch (VitesGecisi.GecerliVites) {
                case "N":
                    // Angles read back in 0 to 360, so the needle sinks while above 240 or below
                    // 120 and stops once it enters 120 to 240; from 10 it goes 9.4 down to 0,
                    // wraps to about 359 and keeps falling to 240. N falls through R and 1, so it
                    // drops 0.6 three times a frame, R twice and 1 once.
                    if (DevirIbresi.transform.localEulerAngles.y > 240 || !(DevirIbresi.transform.localEulerAngles.y >= 120)) {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y - 0.6f);
                    }
                    goto case "R";
                case "R":
                    if (DevirIbresi.transform.localEulerAngles.y > 240 || !(DevirIbresi.transform.localEulerAngles.y >= 120)) {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y - 0.6f);
                    }
                    goto case "1";
                case "1":
                    if (DevirIbresi.transform.localEulerAngles.y > 240 || !(DevirIbresi.transform.localEulerAngles.y >= 120)) {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y - 0.6f);
                    }
                    break;
                // Higher gears sink slower: 0.2, 0.1, 0.09 and 0.07 degrees a frame for gears 2 to
                // 5.
                case "2":
                    if (DevirIbresi.transform.localEulerAngles.y > 240 || !(DevirIbresi.transform.localEulerAngles.y >= 120)) {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y - 0.2f);
                    }
                    break;
                case "3":
                    if (DevirIbresi.transform.localEulerAngles.y > 240 || !(DevirIbresi.transform.localEulerAngles.y >= 120)) {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y - 0.1f);
                    }
                    break;
                case "4":
                    if (DevirIbresi.transform.localEulerAngles.y > 240 || !(DevirIbresi.transform.localEulerAngles.y >= 120)) {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y - 0.09f);
                    }
                    break;
                case "5":
                    if (DevirIbresi.transform.localEulerAngles.y > 240 || !(DevirIbresi.transform.localEulerAngles.y >= 120)) {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y - 0.07f);
                    }
                    break;
            }
        }
        // A touch resting on the pedal presses it; a touch that ends on the pedal, or that belongs
        // to the pressing finger wherever it lifts, releases it.
        for (int index = 0; index < Input.touchCount; ++index)
        {
            Touch t = Input.GetTouch(index);
            // A press is taken from a Stationary touch, so the finger must rest on the pedal for a
            // frame before it counts; the !GazBasikmi check below makes the press steps run once
            // per hold.
            if (t.phase == TouchPhase.Stationary && (guiTexture.HitTest(t.position)))
            {
                ++index;
                if (!GazBasikmi)
                {
                    GazBasikmi = true;
                    BasanParmak = t.fingerId;
                    GazPedali.texture = BnGazB;
                    SetEulerX(GazModel, 34);
                    SetEulerY(GazModel, 0);
                    SetEulerZ(GazModel, 0);
                    // Damage stall: with MotorCalisiyormu set, speed above 5, a gear other than N
                    // and HasarSayisi of 10 or more, each press rolls Random.Range(0, 5), whose
                    // integer form gives 0 to 4, so a 3 stalls the engine about one press in five.
                    if (KontakAnahtari.MotorCalisiyormu == true && PlayerCar_Script.AracHizi > 5 && VitesGecisi.GecerliVites != "N" && AnaMenu.HasarSayisi >= 10)
                    {
                        int AltDegerlerdenBoz = (int)Mathf.Round(UnityEngine.Random.Range(0, 5));
                        if (AltDegerlerdenBoz == 3)
                        {
                            // A stall turns the key to 40 on X, plays the stall clip loud with
                            // minDistance 20, and starts the fade that later stops the key audio.
                            KontakAnahtari.MotorCalisiyormu = false;
                            SetEulerX(AnahtarModeli, 40);
                            SetEulerZ(AnahtarModeli, 0);
                            AnahtarModeli.audio.PlayOneShot(AracKaldiramamaSesi);
                            AnahtarModeli.audio.minDistance = 20;
                            SetEulerX(AnahtarModeli, 40);
                            SetEulerZ(AnahtarModeli, 0);
                            StartCoroutine(AracStopEdiyor());
                            // The message text and the icon name go to whatever handles MesajVer
                            // and SimgeGoster on the key object; only the text changes with the
                            // language.
                            if (AnaMenu.WLanguage == "English")
                            {
                                AnahtarModeli.SendMessage("MesajVer", "Error:\nYour car has a lot of damage.\nYou must go to Car Service");
                                AnahtarModeli.SendMessage("SimgeGoster", "Tamir");
                            }
                            else
                            {
                                AnahtarModeli.SendMessage("MesajVer", "Hata:\nAracinizin motor ve diger parcalari hasarli.\nAcilen tamirciye gidip aracinizi tamir ettirin.");
                                AnahtarModeli.SendMessage("SimgeGoster", "Tamir");
                            }
                            FrontLeftWheel.brakeTorque = 30;
                            FrontRightWheel.brakeTorque = 30;
                        }
                    }
                    // Direction is 1 in R or any gear but N and 0 in N, set only while
                    // MotorCalisiyormu is set and ElFreniDurumu is not; otherwise it keeps its
                    // last value.
                    if (KontakAnahtari.MotorCalisiyormu == true && VitesGecisi.GecerliVites == "R" && !ElFreni.ElFreniDurumu)
                        {
                            PlayerCar_Script.IleriGeriYonu = 1;
                        }
                        if (KontakAnahtari.MotorCalisiyormu == true && !ElFreni.ElFreniDurumu && VitesGecisi.GecerliVites != "N" && VitesGecisi.GecerliVites != "R")
                        {
                            PlayerCar_Script.IleriGeriYonu = 1;
                        }
                        if (KontakAnahtari.MotorCalisiyormu == true && VitesGecisi.GecerliVites == "N" && !ElFreni.ElFreniDurumu)
                        {
                            PlayerCar_Script.IleriGeriYonu = 0;
                        }
                        // Gear stall in manual mode: a press below speed 5 in any gear but 1, R
                        // and N stops the engine, clears the direction and sets brake torque 10,
                        // with the Vites icon instead of Tamir.
                        if (KontakAnahtari.MotorCalisiyormu == true && PlayerCar_Script.AracHizi < 5 && VitesGecisi.GecerliVites != "1" && VitesGecisi.GecerliVites != "R" && VitesGecisi.GecerliVites != "N" && AnaMenu.VitesTipi == "Man")
                        {
                            KontakAnahtari.MotorCalisiyormu = false;
                            SetEulerX(AnahtarModeli, 40);
                            SetEulerZ(AnahtarModeli, 0);
                            AnahtarModeli.audio.PlayOneShot(AracKaldiramamaSesi);
                            AnahtarModeli.audio.minDistance = 20;
                            SetEulerX(AnahtarModeli, 40);
                            SetEulerZ(AnahtarModeli, 0);
                            StartCoroutine(AracStopEdiyor());
                            if (AnaMenu.WLanguage == "English")
                            {
                                AnahtarModeli.SendMessage("MesajVer", "Error: The movement of the standing vehicle only \n(1). Gear and (r) reverse gear. Selected gear not \nenough for engine start.");
                                AnahtarModeli.SendMessage("SimgeGoster", "Vites");
                            }
                            else
                            {
                                AnahtarModeli.SendMessage("MesajVer", "Hata: Duran aracin kalkisini sadece (1).vites ve \n(R) geri vites ile saglayabilirsiniz.\nSecili vitesin motor devri araci kaldirmaya yetmez");
                                AnahtarModeli.SendMessage("SimgeGoster", "Vites");
                            }
                            PlayerCar_Script.IleriGeriYonu = 0;
                            FrontLeftWheel.brakeTorque = 10;
                            FrontRightWheel.brakeTorque = 10;
                        }
                        // The brakes let go only while the engine still runs, so a stalled bus
                        // keeps the brake torque of 30 or 10 that its stall branch set.
                        if (KontakAnahtari.MotorCalisiyormu == true)
                        {
                            FrontLeftWheel.brakeTorque = 0;
                            FrontRightWheel.brakeTorque = 0;
                        }
                    }
            }
            else if ((t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) && (guiTexture.HitTest(t.position) || GazBasikmi && t.fingerId == BasanParmak))
            {
                // In automatic mode, lifting the pedal while the engine runs and ElFreniDurumu is
                // set stalls the engine the same way; this must run before GazBasikmi is cleared
                // below, since it checks that the pedal was held.
                if (KontakAnahtari.MotorCalisiyormu == true && GazBasikmi == true && AnaMenu.VitesTipi == "Oto")
                {
                    if (ElFreni.ElFreniDurumu)
                    {
                        KontakAnahtari.MotorCalisiyormu = false;
                        SetEulerX(AnahtarModeli, 40);
                        SetEulerZ(AnahtarModeli, 0);
                        AnahtarModeli.audio.PlayOneShot(AracKaldiramamaSesi);
                        AnahtarModeli.audio.minDistance = 20;
                        StartCoroutine(AracStopEdiyor());
                        if (AnaMenu.WLanguage == "English")
                        {
                            AnahtarModeli.SendMessage("MesajVer", "Error:\nYour bus's handbrake is locked.\nUnlock the handbrake and try again");
                            AnahtarModeli.SendMessage("SimgeGoster", "ElFreni");
                        }
                        else
                        {
                            AnahtarModeli.SendMessage("MesajVer", "Hata:\nAracinizin el freni kilitli\nEl frenini indirip tekrar deneyin.");
                            AnahtarModeli.SendMessage("SimgeGoster", "ElFreni");
                        }
                    }
                }
                // Release resets the pedal graphic and model, zeroes the direction and leaves a
                // light brake torque of 5 on both wheels.
                if (GazBasikmi == true)
                {
                    GazPedali.texture = BnGazA;
                    SetEulerX(GazModel, 0);
                    SetEulerY(GazModel, 0);
                    SetEulerZ(GazModel, 0);
                    PlayerCar_Script.IleriGeriYonu = 0;
                    FrontLeftWheel.brakeTorque = 5;
                    FrontRightWheel.brakeTorque = 5;
                    GazBasikmi = false;
                }
            }
        }
        // Torque runs after the touch loop, so a press or release this frame acts at once. In N
        // the pedal only revs: motor 5 against brake 10, with the needle rising 0.6 a frame.
        if (GazBasikmi == true && VitesGecisi.GecerliVites == "N" && KontakAnahtari.MotorCalisiyormu == true)
        {
            FrontLeftWheel.motorTorque = 5;
            FrontRightWheel.motorTorque = 5;
            FrontLeftWheel.brakeTorque = 10;
            FrontRightWheel.brakeTorque = 10;
            // Rising band: the needle climbs while above 239 or below 116, so from its rest near
            // 240 it goes up through 360, wraps to 0 and stops at about 116.
            if (DevirIbresi.transform.localEulerAngles.y > 239 || !(DevirIbresi.transform.localEulerAngles.y >= 116))
            {
                SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y + 0.6f);
            }
        }
        // Each gear has a wheel rpm limit, 50 for gear 1 rising by 50 a gear to 250 for gear 5,
        // and -50 for R; past it a motor torque is set below a larger brake torque, and under it
        // the brakes are cleared. Gear 3 at rpm 160 gets motor 15 and brake 20; at rpm 120 brake
        // 0.
        if (GazBasikmi == true && VitesGecisi.GecerliVites != "N" && KontakAnahtari.MotorCalisiyormu == true)
        {
            switch (VitesGecisi.GecerliVites)
            {
                case "R":
                    if (FrontLeftWheel.rpm < -50)
                    {
                        FrontLeftWheel.motorTorque = 5;
                        FrontRightWheel.motorTorque = 5;
                        FrontLeftWheel.brakeTorque = 10;
                        FrontRightWheel.brakeTorque = 10;
                    }
                    else
                    {
                        FrontLeftWheel.brakeTorque = 0;
                        FrontRightWheel.brakeTorque = 0;
                    }
                    if (DevirIbresi.transform.localEulerAngles.y > 239 || !(DevirIbresi.transform.localEulerAngles.y >= 116))
                    {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y + 0.6f);
                    }
                    break;
                case "1":
                    if (FrontLeftWheel.rpm > 50)
                    {
                        FrontLeftWheel.motorTorque = 5;
                        FrontRightWheel.motorTorque = 5;
                        FrontLeftWheel.brakeTorque = 10;
                        FrontRightWheel.brakeTorque = 10;
                    }
                    else
                    {
                        FrontLeftWheel.brakeTorque = 0;
                        FrontRightWheel.brakeTorque = 0;
                    }
                    if (DevirIbresi.transform.localEulerAngles.y > 239 || !(DevirIbresi.transform.localEulerAngles.y >= 116))
                    {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y + 0.6f);
                    }
                    break;
                case "2":
                    if (FrontLeftWheel.rpm > 100)
                    {
                        FrontLeftWheel.motorTorque = 10;
                        FrontRightWheel.motorTorque = 10;
                        FrontLeftWheel.brakeTorque = 15;
                        FrontRightWheel.brakeTorque = 15;
                    }
                    else
                    {
                        FrontLeftWheel.brakeTorque = 0;
                        FrontRightWheel.brakeTorque = 0;
                    }
                    // Higher gears rev the needle slower: 0.5, 0.45, 0.4 and 0.35 a frame for
                    // gears 2 to 5, against 0.6 for N, R and 1.
                    if (DevirIbresi.transform.localEulerAngles.y > 239 || !(DevirIbresi.transform.localEulerAngles.y >= 116))
                    {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y + 0.5f);
                    }
                    break;
                case "3":
                    if (FrontLeftWheel.rpm > 150)
                    {
                        FrontLeftWheel.motorTorque = 15;
                        FrontRightWheel.motorTorque = 15;
                        FrontLeftWheel.brakeTorque = 20;
                        FrontRightWheel.brakeTorque = 20;
                    }
                    else
                    {
                        FrontLeftWheel.brakeTorque = 0;
                        FrontRightWheel.brakeTorque = 0;
                    }
                    if (DevirIbresi.transform.localEulerAngles.y > 239 || !(DevirIbresi.transform.localEulerAngles.y >= 116))
                    {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y + 0.45f);
                    }
                    break;
                case "4":
                    if (FrontLeftWheel.rpm > 200)
                    {
                        FrontLeftWheel.motorTorque = 20;
                        FrontRightWheel.motorTorque = 20;
                        FrontLeftWheel.brakeTorque = 25;
                        FrontRightWheel.brakeTorque = 25;
                    }
                    else
                    {
                        FrontLeftWheel.brakeTorque = 0;
                        FrontRightWheel.brakeTorque = 0;
                    }
                    if (DevirIbresi.transform.localEulerAngles.y > 239 || !(DevirIbresi.transform.localEulerAngles.y >= 116))
                    {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y + 0.4f);
                    }
                    break;
                case "5":
                    if (FrontLeftWheel.rpm > 250)
                    {
                        FrontLeftWheel.motorTorque = 25;
                        FrontRightWheel.motorTorque = 25;
                        FrontLeftWheel.brakeTorque = 30;
                        FrontRightWheel.brakeTorque = 30;
                    }
                    else
                    {
                        FrontLeftWheel.brakeTorque = 0;
                        FrontRightWheel.brakeTorque = 0;
                    }
                    if (DevirIbresi.transform.localEulerAngles.y > 239 || !(DevirIbresi.transform.localEulerAngles.y >= 116))
                    {
                        SetEulerY(DevirIbresi, DevirIbresi.transform.localEulerAngles.y + 0.35f);
                    }
                    break;
            }
        }
    }
}
