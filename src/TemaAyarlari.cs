/*
 * Lets the player pick and save a bus livery. Each theme button stores its name in the shared
 * AnaMenu.OtobusMateryalAdi and loads a Texture of that name from Resources into OtobusMateryali's
 * main texture, so the preview changes at once. "SaveTheme" writes the current name to PlayerPrefs
 * and reloads scene 0 after one second. A theme that is chosen but not saved lives only in the
 * static field.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TemaAyarlari : MonoBehaviour
{
	public string NesneKimligi = "YOK";
	public Material OtobusMateryali;
	public GameObject SolTeker,SagTeker;
	
	public IEnumerator OnMouseDown()
	{
		switch(NesneKimligi)
		{
			case "TemaNilufer":
				AnaMenu.OtobusMateryalAdi = "Nilufer";
				// The material itself is changed, so every renderer sharing OtobusMateryali shows
				// the new texture. If no resource has that name, Resources.Load returns null.
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaKamil":
				AnaMenu.OtobusMateryalAdi = "Kamil";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaMetro":
				AnaMenu.OtobusMateryalAdi = "Metro";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaAnadolu":
				AnaMenu.OtobusMateryalAdi = "Anadolu";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaSec":
				AnaMenu.OtobusMateryalAdi = "Sec";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaVaran":
				AnaMenu.OtobusMateryalAdi = "Varan";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaPamukkale":
				AnaMenu.OtobusMateryalAdi = "Pamukkale";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaHas":
				AnaMenu.OtobusMateryalAdi = "Has";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaIstanbul":
				AnaMenu.OtobusMateryalAdi = "Istanbul";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaUlusoy":
				AnaMenu.OtobusMateryalAdi = "Ulusoy";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaOsmanli":
				AnaMenu.OtobusMateryalAdi = "Osmanli";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "TemaPelleRix":
				// This button stores and loads "Flight787", not a name that matches its case
				// label, and that name is what SaveTheme saves.
				AnaMenu.OtobusMateryalAdi = "Flight787";
				OtobusMateryali.SetTexture("_MainTex", (Texture)Resources.Load(AnaMenu.OtobusMateryalAdi, typeof(Texture)));
			break;
			
			case "SaveTheme":
				PlayerPrefs.SetString("AnadoluBusSimulatorTema",AnaMenu.OtobusMateryalAdi);
				yield return new WaitForSeconds(1);
				Application.LoadLevel(0);
			break;
		}
	}
	
	public void FixedUpdate()
	{
		// This runs only on the instance whose NesneKimligi is "Otobus". Each physics step it
		// overwrites the y component of both wheel rotation quaternions with a third of the
		// sideways tilt, so a tilt of 0.6 gives 0.2.
		if(NesneKimligi =="Otobus"){Quaternion DonmeSolHedefi = SolTeker.transform.rotation;DonmeSolHedefi.y = Input.acceleration.x/3;SolTeker.transform.rotation = DonmeSolHedefi;Quaternion DonmeSagHedefi = SagTeker.transform.rotation;DonmeSagHedefi.y = Input.acceleration.x/3;SagTeker.transform.rotation = DonmeSagHedefi;}
	}
}
