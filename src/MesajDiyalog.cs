/*
 * Shows a timed message dialog with an optional icon and a sound. MesajVer opens the window and
 * starts a once-a-second count in Say, which hides the window after 5 or 10 ticks depending on the
 * menu setting. SimgeGoster then picks the icon by keyword. The instance whose identifier is
 * DiyalogKapat acts as a close button on touch.
 */
using System;
using UnityEngine;

[Serializable]
public class MesajDiyalog : MonoBehaviour
{
	public string NesneKimligi;

	public GUITexture DiyalogPenceresi;

	public GUITexture DiyalogPenceresiKapat;

	public GUITexture DiyalogPenceresiSimge;

	public GUIText DiyalogYazi;

	public Texture2D SimgeElFreni;

	public Texture2D SimgeEmniyetKemeri;

	public Texture2D SimgeHiz;

	public Texture2D SimgeIsikIhlal;

	public Texture2D SimgeVitesHatasi;

	public Texture2D SimgeKaza;

	public Texture2D SimgeMotorUyari;

	public Texture2D SimgeBilgi;

	public Texture2D SimgeMikrofon;

	public Texture2D SimgeYemek;

	public Texture2D SimgeTamir;

	public Texture2D SimgeTrafik;

	public Texture2D SimgeYakit;

	public Texture2D SimgeYolcu;

	public Texture2D SimgeYolHata;

	public AudioClip MesajSesi;

	/// <summary>
	/// Counts the seconds since the current message opened; Say increments it.
	/// </summary>
	public int Kontur;

	public MesajDiyalog()
	{
		NesneKimligi = "YOK";
	}

	public virtual void Start()
	{
	}

	public virtual void Say()
	{
		Kontur++;
		// Setting 1 hides the message after about 5 seconds and setting 2 after about 10. Any
		// other setting leaves it up until it is closed by touch.
		if (AnaMenu.MesajKapanmaSuresi == 1 && Kontur >= 5)
		{
			Kontur = 0;
			MesajiGizle();
			// Stops the repeating invoke on this component.
			CancelInvoke();
		}
		if (AnaMenu.MesajKapanmaSuresi == 2 && Kontur >= 10)
		{
			Kontur = 0;
			MesajiGizle();
			CancelInvoke();
		}
	}

	public virtual void MesajiGizle()
	{
		DiyalogPenceresi.enabled = false;
		DiyalogPenceresiKapat.enabled = false;
		DiyalogYazi.enabled = false;
		DiyalogPenceresiSimge.enabled = false;
	}

	public virtual void MesajVer(string MesajMetni)
	{
		// The first tick comes after one second. Each message starts its count afresh.
		CancelInvoke();
		Kontur = 0;
		InvokeRepeating("Say", 1f, 1f);
		// The icon is not enabled here, so callers send SimgeGoster after this to show one.
		DiyalogPenceresi.enabled = true;
		DiyalogPenceresiKapat.enabled = true;
		DiyalogYazi.enabled = true;
		DiyalogYazi.text = MesajMetni;
		audio.PlayOneShot(MesajSesi);
	}

	public virtual void SimgeGoster(string MesajTipi)
	{
		// An unknown keyword still shows the icon, with whatever texture it last had.
		DiyalogPenceresiSimge.enabled = true;
		switch(MesajTipi)
		{
			case "ElFreni":
			{
				DiyalogPenceresiSimge.texture = SimgeElFreni;
				break;
			}
			case "Emniyet":
			{
				DiyalogPenceresiSimge.texture = SimgeEmniyetKemeri;
				break;
			}
			case "Hiz":
			{
				DiyalogPenceresiSimge.texture = SimgeHiz;
				break;
			}
			case "Isik":
			{
				DiyalogPenceresiSimge.texture = SimgeIsikIhlal;
				break;
			}
			case "Vites":
			{
				DiyalogPenceresiSimge.texture = SimgeVitesHatasi;
				break;
			}
			case "Kaza":
			{
				DiyalogPenceresiSimge.texture = SimgeKaza;
				break;
			}
			case "Motor":
			{
				DiyalogPenceresiSimge.texture = SimgeMotorUyari;
				break;
			}
			case "Bilgi":
			{
				DiyalogPenceresiSimge.texture = SimgeBilgi;
				break;
			}
			case "Mikrofon":
			{
				DiyalogPenceresiSimge.texture = SimgeMikrofon;
				break;
			}
			case "Yemek":
			{
				DiyalogPenceresiSimge.texture = SimgeYemek;
				break;
			}
			case "Tamir":
			{
				DiyalogPenceresiSimge.texture = SimgeTamir;
				break;
			}
			case "Trafik":
			{
				DiyalogPenceresiSimge.texture = SimgeTrafik;
				break;
			}
			case "Yakit":
			{
				DiyalogPenceresiSimge.texture = SimgeYakit;
				break;
			}
			case "Yolcu":
			{
				DiyalogPenceresiSimge.texture = SimgeYolcu;
				break;
			}
			case "YolHata":
			{
				DiyalogPenceresiSimge.texture = SimgeYolHata;
				break;
			}
		}
	}

	public virtual void Update()
	{
		// Only the close button runs this, and that instance needs its four dialog references
		// assigned.
		if (NesneKimligi == "DiyalogKapat")
		{
			int i = 0;
			while (i < Input.touchCount)
			{
				Touch touch = Input.GetTouch(i);
				// A touch that ends or is cancelled over this button hides the dialog. The Say
				// count keeps running until it reaches its own limit or the next message arrives.
				if ((touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)) || (touch.phase == TouchPhase.Canceled && guiTexture.HitTest(touch.position)))
				{
					DiyalogPenceresi.enabled = false;
					DiyalogPenceresiKapat.enabled = false;
					DiyalogPenceresiSimge.enabled = false;
					DiyalogYazi.enabled = false;
				}
				i++;
			}
		}
	}
}
