/*
 * Toggles groups of bus lights when a 3D dashboard button is clicked through the camera. Update
 * casts a ray from the mouse position, sorts each click into a single or a quick repeat by its
 * timing, and calls Algilayici for the kind that AnaMenu.DokunmaTipi selects. Each instance acts
 * as one button, chosen by NesneKimligi, and flips a static flag shared by all instances along
 * with its lights, a click sound and the button's pose.
 */
using System;
using UnityEngine;

[Serializable]
public class Isiklar : MonoBehaviour {
    /// <summary>
    /// Which button this instance is: FarDugmesi, KokpitDugmesi or KabinDugmesi; the default YOK
    /// matches none, so such an instance ignores clicks.
    /// </summary>
    public string NesneKimligi;
    public Light SolFar;
    public Light SagFar;
    public Light SolFarYanan;
    public Light SagFarYanan;
    public Light SolFarArka;
    public Light SagFarArka;
    public Light KokpitIsigi;
    public Light KabinIsigi1;
    public Light KabinIsigi2;
    public Light KabinIsigi3;
    public Camera Kamera;
    public GameObject Dugme;
    /// <summary>
    /// Filled by the raycast in Update and read by Algilayici, so Algilayici relies on a hit from
    /// that raycast.
    /// </summary>
    public RaycastHit hit;
    public bool is3d;
    [NonSerialized]
    public static bool FarlarAcikmi;
    [NonSerialized]
    public static bool KokpitIsigiAcikmi;
    [NonSerialized]
    public static bool KabinIsigiAcikmi;
    public AudioClip DugmeSesi;
    private float lastClickTime;
    /// <summary>
    /// Seconds within which a second click counts as a repeat; 0.5 by default.
    /// </summary>
    public float catchTime;
    public Isiklar() {
        NesneKimligi = "YOK";
        catchTime = 0.5f;
    }
    public void Start() {
        FarlarAcikmi = false;
        KokpitIsigiAcikmi = false;
        KabinIsigiAcikmi = false;
    }
    private void SetDugmeEulerX(float value) {
        Vector3 angles = Dugme.transform.localEulerAngles;
        angles.x = value;
        Dugme.transform.localEulerAngles = angles;
    }
    private void SetDugmePositionY(float value) {
        Vector3 position = Dugme.transform.localPosition;
        position.y = value;
        Dugme.transform.localPosition = position;
    }
    public void Update() {
        if (is3d == true && !KameraKontrol.DokunmaKilidi && Kamera.enabled == true) {
            Ray ray = Kamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit) && Input.GetMouseButtonDown(0)) {
                // A click 0.5 s or more after the last one counts as single and acts only when
                // DokunmaTipi is 0; a sooner one acts only when it is 1. With clicks at 1.0 and
                // 1.3 s, the second is a repeat. Clicks whose ray hits nothing leave lastClickTime
                // unchanged.
                if (Time.time - lastClickTime >= catchTime) {
                    if (AnaMenu.DokunmaTipi == 0) Algilayici();
                } else {
                    if (AnaMenu.DokunmaTipi == 1) Algilayici();
                }
                lastClickTime = Time.time;
            }
        }
    }
    public void Algilayici() {
        // Each toggle needs the clicked collider's name, this instance's NesneKimligi and
        // MotorCalisiyormu to agree; the headlight button switches six lights together and tilts
        // to 18.5 on X.
        if (hit.collider.name == "FarlarBn" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "FarDugmesi")
        {
            if (!FarlarAcikmi)
            {
                FarlarAcikmi = true;
                SolFar.enabled = true;
                SagFar.enabled = true;
                SolFarYanan.enabled = true;
                SagFarYanan.enabled = true;
                SolFarArka.enabled = true;
                SagFarArka.enabled = true;
                audio.PlayOneShot(DugmeSesi);
                SetDugmeEulerX(18.5f);
            }
            else
            {
                FarlarAcikmi = false;
                SolFar.enabled = false;
                SagFar.enabled = false;
                SolFarYanan.enabled = false;
                SagFarYanan.enabled = false;
                SolFarArka.enabled = false;
                SagFarArka.enabled = false;
                audio.PlayOneShot(DugmeSesi);
                SetDugmeEulerX(0);
            }
        }
        // The cockpit and cabin buttons move along Y instead, to 0 when turned on and 0.004 when
        // turned off.
        if (hit.collider.name == "KokpitBn" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "KokpitDugmesi")
        {
            if (!KokpitIsigiAcikmi)
            {
                KokpitIsigiAcikmi = true;
                KokpitIsigi.enabled = true;
                audio.PlayOneShot(DugmeSesi);
                SetDugmePositionY(0);
            }
            else
            {
                KokpitIsigiAcikmi = false;
                KokpitIsigi.enabled = false;
                audio.PlayOneShot(DugmeSesi);
                SetDugmePositionY(0.004f);
            }
        }
        if (hit.collider.name == "KabinBn" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "KabinDugmesi")
        {
            if (!KabinIsigiAcikmi)
            {
                KabinIsigiAcikmi = true;
                KabinIsigi1.enabled = true;
                KabinIsigi2.enabled = true;
                KabinIsigi3.enabled = true;
                audio.PlayOneShot(DugmeSesi);
                SetDugmePositionY(0);
            }
            else
            {
                KabinIsigiAcikmi = false;
                KabinIsigi1.enabled = false;
                KabinIsigi2.enabled = false;
                KabinIsigi3.enabled = false;
                audio.PlayOneShot(DugmeSesi);
                SetDugmePositionY(0.004f);
            }
        }
    }
}
