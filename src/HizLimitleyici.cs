/*
 * Plays two roles, chosen by NesneKimligi. A speed sign shows its limit on shared displays and
 * sets the allowed speed, and a radar fines the bus when its measured speed is above that. The
 * allowed speed is static, so the last sign passed governs every radar.
 */
using System;
using UnityEngine;

[Serializable]
public class HizLimitleyici : MonoBehaviour
{
	public string NesneKimligi;

	[NonSerializedAttribute]
	public static int OlmasiGerekenHiz;

	public int HizLimiti;

	public GameObject AnahtarModeli;

	public AudioClip KasaSesi;

	public int AracHizi;

	public TextMesh SolSinirYazisi;

	public TextMesh SagSinirYazisi;

	public bool Yol2;

	public bool Yol4;

	public bool Yol5;

	public HizLimitleyici()
	{
		NesneKimligi = "YOK";
	}

	public virtual void Start()
	{
		AnahtarModeli = GameObject.Find("KontakAnahtari");
		KasaSesi = (AudioClip)Resources.Load("YazarKasa", typeof(AudioClip));
		if (NesneKimligi == "HizTabelasi")
		{
			// When several road flags are set, the last one wins. If a display is missing, Find
			// returns null and the thrown exception is swallowed, which leaves the fields as they
			// were.
			try
			{
				if (Yol2 == true)
				{
					SolSinirYazisi = (TextMesh)GameObject.Find("MaxSpeedYaziSol2").GetComponent("TextMesh");
					SagSinirYazisi = (TextMesh)GameObject.Find("MaxSpeedYaziSag2").GetComponent("TextMesh");
				}
				if (Yol4 == true)
				{
					SolSinirYazisi = (TextMesh)GameObject.Find("MaxSpeedYaziSol4").GetComponent("TextMesh");
					SagSinirYazisi = (TextMesh)GameObject.Find("MaxSpeedYaziSag4").GetComponent("TextMesh");
				}
				if (Yol5 == true)
				{
					SolSinirYazisi = (TextMesh)GameObject.Find("MaxSpeedYaziSol5").GetComponent("TextMesh");
					SagSinirYazisi = (TextMesh)GameObject.Find("MaxSpeedYaziSag5").GetComponent("TextMesh");
				}
			}
			catch (Exception)
			{
			}
		}
	}

	public virtual void OnTriggerEnter(Collider Nesne)
	{
		if (NesneKimligi == "HizTabelasi" && Nesne.tag == "Otobus")
		{
			SolSinirYazisi.text = string.Empty + HizLimiti;
			SagSinirYazisi.text = string.Empty + HizLimiti;
			// This adds a margin of 15: a limit of 90 lets through speeds up to 105.
			OlmasiGerekenHiz = HizLimiti + 15;
		}
		if (NesneKimligi == "Radar" && Nesne.tag == "Otobus")
		{
			// The car script's value is halved before the comparison. A reading of 220 gives 110,
			// which is fined under a 105 allowance.
			AracHizi = (int)(PlayerCar_Script.AracHizi / 2);
			if (AracHizi > OlmasiGerekenHiz)
			{
				if (AnaMenu.WLanguage == "English")
				{
					AnahtarModeli.SendMessage("MesajVer", "Penalty:\nYou have exceeded the speed limit and are caught\nin the radar You were fined 50 Turkish Liras.");
					AnahtarModeli.SendMessage("SimgeGoster", "Hiz");
				}
				else
				{
					AnahtarModeli.SendMessage("MesajVer", "Ceza:\nHiz limitini gectiniz ve radara yakalandiniz.\nSizden 50 TL ceza ucreti tahsil edildi.");
					AnahtarModeli.SendMessage("SimgeGoster", "Hiz");
				}
				AnaMenu.ToplamPara -= 50;
				PlayerPrefs.SetInt("AnadoluBusSimulatorPara", AnaMenu.ToplamPara);
				AnahtarModeli.audio.PlayOneShot(KasaSesi);
			}
		}
	}
}
