/*
 * Shows a help image chosen from gear type and language, and removes itself when clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class YardimMenu : MonoBehaviour
{
    public GUITexture KayitLambasi;

    public GUITexture Ben;

    public Texture2D TrHelp;

    public Texture2D EnHelp;

    public Texture2D TrOtoHelp;

    public Texture2D EnOtoHelp;

    public virtual void Start()
    {
        if (AnaMenu.VideoKayit == 0)
            Destroy(KayitLambasi);
        // "Man" picks the manual images and any other VitesTipi picks the Oto ones; only "Turkce"
        // picks the Turkish images.
        if (AnaMenu.VitesTipi == "Man")
            if (AnaMenu.WLanguage == "Turkce")
                Ben.texture = TrHelp; else Ben.texture = EnHelp;
        else if (AnaMenu.WLanguage == "Turkce")
            Ben.texture = TrOtoHelp; else Ben.texture = EnOtoHelp;
        Ben.enabled = true;
    }

    public virtual void OnMouseDown()
    {
        Destroy(gameObject);
    }
}
