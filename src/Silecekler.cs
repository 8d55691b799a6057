/*
 * Toggles the windshield wipers from a click on a 3D button and swaps the windshield texture to
 * match the weather. Start clears the shared on/off flag and picks the texture for LevelSelect's
 * weather. Update raycasts from the camera on each press and, depending on tap timing and the
 * touch mode, calls Algilayici, which starts or stops the wiper sound, the animation and the wiped
 * texture.
 */
using System;
using UnityEngine;

[Serializable]
public class Silecekler : MonoBehaviour
{
    /// <summary>
    /// Algilayici acts only when this is "Silecekler", so several instances can share the script
    /// while only one handles the button.
    /// </summary>
    public string NesneKimligi;
    public GameObject SileceklerButonu;
    public GameObject SilecekModeli;
    public Material OnCamMateryali;
    public Camera Kamera;
    public GameObject Dugme;
    public RaycastHit hit;
    public bool is3d;
    [NonSerialized]
    public static bool SileceklerAcikmi;
    private float lastClickTime;
    /// <summary>
    /// Presses closer together than this many seconds count as a double tap.
    /// </summary>
    public float catchTime;
    public Silecekler()
    {
        NesneKimligi = "YOK";
        catchTime = 0.5f;
    }


    public virtual void Start()
    {
        SileceklerAcikmi = false;
        string Hava = LevelSelect.HavaDurumu;
        // Only these four weather values set a texture; any other value leaves the material as it
        // was.
        if (Hava == "Yagmur")
            OnCamMateryali.SetTexture("_MainTex", (Texture)Resources.Load("CamYagmurluTexture", typeof(Texture)));
        else if (Hava == "Kar")
            OnCamMateryali.SetTexture("_MainTex", (Texture)Resources.Load("CamTextureKarli", typeof(Texture)));
        else if (Hava == "Normal")
            OnCamMateryali.SetTexture("_MainTex", (Texture)Resources.Load("CamTemizTexture", typeof(Texture)));
        else if (Hava == "Ruzgar")
            OnCamMateryali.SetTexture("_MainTex", (Texture)Resources.Load("CamTemizTexture", typeof(Texture)));
    }


    public virtual void Update()
    {
        if (is3d == true && Kamera.enabled == true)
        {
            Ray ray = Kamera.ScreenPointToRay(Input.mousePosition);
            // Any collider hit lets the press through; Algilayici then checks the collider's name.
            if (Physics.Raycast(ray, out hit) && Input.GetMouseButtonDown(0))
            {
                // A press 0.5 s or more after the previous one acts in touch mode 0, and a quicker
                // one acts in mode 1. With presses at 1.0 s and 1.3 s, the second comes 0.3 s
                // later and fires only in mode 1.
                if (Time.time - lastClickTime >= catchTime)
                {
                    if (AnaMenu.DokunmaTipi == 0)
                        Algilayici();
                }
                else
                {
                    if (AnaMenu.DokunmaTipi == 1)
                        Algilayici();
                }
                // Updated on every press that hits something, so the next press is timed from this
                // one.
                lastClickTime = Time.time;
            }
        }
    }


    public virtual void Algilayici()
    {
        // Needs the wiper button to be hit and the engine to be running.
        if (hit.collider.name == "SileceklerBn" && KontakAnahtari.MotorCalisiyormu == true && NesneKimligi == "Silecekler")
        {
            if (SileceklerAcikmi == false)
            {
                SileceklerAcikmi = true;
                SileceklerButonu.GetComponent<AudioSource>().Play();
                SilecekModeli.GetComponent<Animation>().Play("SilecekSil");
                SilecekModeli.GetComponent<Animation>()["SilecekSil"].speed = 1.3f;
                string Hava = LevelSelect.HavaDurumu;
                // Rain and snow get a wiped texture; other weather keeps its texture while the
                // wipers run.
                if (Hava == "Yagmur")
                    OnCamMateryali.SetTexture("_MainTex", (Texture)Resources.Load("CamTextureYagmurSilecekli", typeof(Texture)));
                else if (Hava == "Kar")
                    OnCamMateryali.SetTexture("_MainTex", (Texture)Resources.Load("CamTextureKarliSilecekli", typeof(Texture)));
            }
            else
            {
                SileceklerAcikmi = false;
                SileceklerButonu.GetComponent<AudioSource>().Stop();
                // Rewinding before stopping leaves the wipers in their start pose.
                SilecekModeli.GetComponent<Animation>()["SilecekSil"].time = 0;
                SilecekModeli.GetComponent<Animation>().Stop("SilecekSil");
                string Hava = LevelSelect.HavaDurumu;
                if (Hava == "Yagmur")
                    OnCamMateryali.SetTexture("_MainTex", (Texture)Resources.Load("CamYagmurluTexture", typeof(Texture)));
                else if (Hava == "Kar")
                    OnCamMateryali.SetTexture("_MainTex", (Texture)Resources.Load("CamTextureKarli", typeof(Texture)));
            }
        }
    }
}
