/*
 * Handles gear changes from on-screen GUITexture buttons, one instance per button and picked out
 * by NesneKimligi. The current gear, a press latch and a needle-animation counter are static
 * fields shared by all instances. Start picks manual or automatic from AnaMenu.VitesTipi and
 * disables the buttons that do not belong to that mode. Update first advances the shared
 * rev-needle animation, then checks touches on this button. A held touch with the clutch down
 * selects a manual gear. A released touch clears the latch, and on the automatic button it toggles
 * between drive and reverse. Each gear change sets the gear index on PlayerCar_Script, rotates the
 * 3D lever, clears and redraws the markers, and plays a random shift sound.
 */
using UnityEngine;

[System.Serializable]
public class VitesGecisi : MonoBehaviour {
	
	public string NesneKimligi = "YOK";
	public GUITexture OtoVitesNesnesi;
	public Texture2D OtoVitesD;
	public Texture2D OtoVitesR;
	public Texture2D BosResim;
	public Texture2D Daire;
	public GUITexture VitesN;
	public GUITexture Vites1;
	public GUITexture Vites2;
	public GUITexture Vites3;
	public GUITexture Vites4;
	public GUITexture Vites5;
	public GUITexture VitesR;
	public GUITexture VitesBord;
	public AudioClip VitesSesi1;
	public AudioClip VitesSesi2;
	public AudioClip VitesSesi3;
	public AudioClip VitesSesi4;
	public AudioClip VitesSesi5;
	public GameObject Vites3D;
	public GameObject DevirIbresi;
	public Light GeriVitesSolLamba;
	public Light GeriVitesSagLamba;
	public GameObject AnahtarModeli;
	[System.NonSerialized]
	public static bool VitesBasikmi;
	[System.NonSerialized]
	public static string GecerliVites;
	[System.NonSerialized]
	public static bool SaymaIzni = false;
	[System.NonSerialized]
	public static int Kontur = 0;

	
	/// <summary>
	/// Every instance runs this and resets the shared fields, so the last Start to run sets the
	/// starting gear.
	/// </summary>
	public virtual void  Start (){
		if(AnaMenu.VitesTipi == "Man"){
			GecerliVites = "N";
			VitesBasikmi = false;
			SaymaIzni = false;
			Kontur = 0;
		}
		else{
			GecerliVites = "5";
			SaymaIzni = false;
			Kontur = 0;
		}
		// Buttons of the other transmission mode hide their GUITexture and disable this script, so
		// they never reach Update.
		if(AnaMenu.VitesTipi == "Man" && NesneKimligi == "OtoVites"){
			VitesBord.enabled = false;
			enabled = false;
		}
		else if(AnaMenu.VitesTipi == "Oto" && NesneKimligi == "VitesN"){
			VitesBord.enabled = false;
			VitesN.enabled = false;
			enabled = false;
		}
		else if(AnaMenu.VitesTipi == "Oto" && NesneKimligi == "Vites1"){
			Vites1.enabled = false;
			enabled = false;
		}
		else if(AnaMenu.VitesTipi == "Oto" && NesneKimligi == "Vites2"){
			Vites2.enabled = false;
			enabled = false;
		}
		else if(AnaMenu.VitesTipi == "Oto" && NesneKimligi == "Vites3"){
			Vites3.enabled = false;
			enabled = false;
		}
		else if(AnaMenu.VitesTipi == "Oto" && NesneKimligi == "Vites4"){
			Vites4.enabled = false;
			enabled = false;
		}
		else if(AnaMenu.VitesTipi == "Oto" && NesneKimligi == "Vites5"){
			Vites5.enabled = false;
			enabled = false;
		}
		else if(AnaMenu.VitesTipi == "Oto" && NesneKimligi == "VitesR"){
			VitesR.enabled = false;
			enabled = false;
		}
	}
	
	public virtual void  Update (){
		// Frame-based needle drop: Kontur goes 1, 2, … 100; at 20, 40, 60 and 80 the needle turns
		// −20° on Y (−80° in total), and at 100 it snaps to 300°. Every enabled instance advances
		// the same static counter in its own Update.
		if(SaymaIzni == true)
		{
			if(Kontur < 100){
				Kontur = Kontur + 1;
				switch(Kontur){
				case 20:
					var konumV3 = DevirIbresi.transform.localEulerAngles;
					konumV3.y -= 20;
					DevirIbresi.transform.localEulerAngles = konumV3;
					break;
				case 40:
					var konumV3_2 = DevirIbresi.transform.localEulerAngles;
					konumV3_2.y -= 20;
					DevirIbresi.transform.localEulerAngles = konumV3_2;
					break;
				case 60:
					var konumV3_3 = DevirIbresi.transform.localEulerAngles;
					konumV3_3.y -= 20;
					DevirIbresi.transform.localEulerAngles = konumV3_3;
					break;
				case 80:
					var konumV3_4 = DevirIbresi.transform.localEulerAngles;
					konumV3_4.y -= 20;
					DevirIbresi.transform.localEulerAngles = konumV3_4;
					break;
				case 100:
					var konumV3_5 = DevirIbresi.transform.localEulerAngles;
					konumV3_5.y = 300;
					DevirIbresi.transform.localEulerAngles = konumV3_5;
					break;
				}
			}
			else{
				// Runs on the first frame after Kontur reaches 100 and ends the animation.
				SaymaIzni = false;
				Kontur = 0;
			}
		}
		int count;
		
		// touch are checked one by one against this button's rectangle.
		for (count = 0; count < Input.touchCount; count++){
			Touch touch = Input.GetTouch (count);
			// A held touch selects a manual gear; this needs the clutch pressed and the latch
			// clear.
			if(touch.phase == TouchPhase.Stationary && guiTexture.HitTest(touch.position))
			{
				count = count + 1;
				if(VitesBasikmi == false && DebriyajPedal.DebriyajBasikmi == true)
				{
					VitesBasikmi = true;
					// Reverse lights are switched off before the switch runs, even when a reverse
					// request is later refused.
					GeriVitesSolLamba.enabled = false;
					GeriVitesSagLamba.enabled = false;
					switch(NesneKimligi){
					case "VitesN":
						VitesleriTemizle();
						VitesN.texture = Daire;
						GecerliVites = "N";
						// Only neutral sets IleriGeriYonu to 0.
						PlayerCar_Script.IleriGeriYonu = 0;
						// Engine gear index: N, 1 and R all give 0, and 2 to 5 give 1 to 4.
						PlayerCar_Script.MotorGecerliVites = 0;
						// Each Euler axis is written in its own read-modify-write step; together
						// they set the lever to (0, 0, 0).
						var konumV3 = Vites3D.transform.localEulerAngles;
						konumV3.x = 0;
						Vites3D.transform.localEulerAngles = konumV3;
						var konumV3_2 = Vites3D.transform.localEulerAngles;
						konumV3_2.y = 0;
						Vites3D.transform.localEulerAngles = konumV3_2;
						var konumV3_3 = Vites3D.transform.localEulerAngles;
						konumV3_3.z = 0;
						Vites3D.transform.localEulerAngles = konumV3_3;
						// Shifting above speed 50 starts the needle-drop animation in Update.
						if(PlayerCar_Script.AracHizi > 50) SaymaIzni = true;
						break;
					case "Vites1":
						VitesleriTemizle();
						Vites1.texture = Daire;
						GecerliVites = "1";
						PlayerCar_Script.MotorGecerliVites = 0;
						var konumV3_4 = Vites3D.transform.localEulerAngles;
						konumV3_4.x = 28;
						Vites3D.transform.localEulerAngles = konumV3_4;
						var konumV3_5 = Vites3D.transform.localEulerAngles;
						konumV3_5.y = -15;
						Vites3D.transform.localEulerAngles = konumV3_5;
						var konumV3_6 = Vites3D.transform.localEulerAngles;
						konumV3_6.z = 24;
						Vites3D.transform.localEulerAngles = konumV3_6;
						if(PlayerCar_Script.AracHizi > 50) SaymaIzni = true;
						break;
					case "Vites2":
						VitesleriTemizle();
						Vites2.texture = Daire;
						GecerliVites = "2";
						PlayerCar_Script.MotorGecerliVites = 1;
						var konumV3_7 = Vites3D.transform.localEulerAngles;
						konumV3_7.x = -28;
						Vites3D.transform.localEulerAngles = konumV3_7;
						var konumV3_8 = Vites3D.transform.localEulerAngles;
						konumV3_8.y = 15;
						Vites3D.transform.localEulerAngles = konumV3_8;
						var konumV3_9 = Vites3D.transform.localEulerAngles;
						konumV3_9.z = 24;
						Vites3D.transform.localEulerAngles = konumV3_9;
						if(PlayerCar_Script.AracHizi > 50) SaymaIzni = true;
						break;
					case "Vites3":
						VitesleriTemizle();
						Vites3.texture = Daire;
						GecerliVites = "3";
						PlayerCar_Script.MotorGecerliVites = 2;
						var konumV3_10 = Vites3D.transform.localEulerAngles;
						konumV3_10.x = 24;
						Vites3D.transform.localEulerAngles = konumV3_10;
						var konumV3_11 = Vites3D.transform.localEulerAngles;
						konumV3_11.y = 0;
						Vites3D.transform.localEulerAngles = konumV3_11;
						var konumV3_12 = Vites3D.transform.localEulerAngles;
						konumV3_12.z = 0;
						Vites3D.transform.localEulerAngles = konumV3_12;
						if(PlayerCar_Script.AracHizi > 50) SaymaIzni = true;
						break;
					case "Vites4":
						VitesleriTemizle();
						Vites4.texture = Daire;
						GecerliVites = "4";
						PlayerCar_Script.MotorGecerliVites = 3;
						var konumV3_13 = Vites3D.transform.localEulerAngles;
						konumV3_13.x = -24;
						Vites3D.transform.localEulerAngles = konumV3_13;
						var konumV3_14 = Vites3D.transform.localEulerAngles;
						konumV3_14.y = 0;
						Vites3D.transform.localEulerAngles = konumV3_14;
						var konumV3_15 = Vites3D.transform.localEulerAngles;
						konumV3_15.z = 0;
						Vites3D.transform.localEulerAngles = konumV3_15;
						if(PlayerCar_Script.AracHizi > 50) SaymaIzni = true;
						break;
					case "Vites5":
						VitesleriTemizle();
						Vites5.texture = Daire;
						GecerliVites = "5";
						PlayerCar_Script.MotorGecerliVites = 4;
						var konumV3_16 = Vites3D.transform.localEulerAngles;
						konumV3_16.x = 28;
						Vites3D.transform.localEulerAngles = konumV3_16;
						var konumV3_17 = Vites3D.transform.localEulerAngles;
						konumV3_17.y = 15;
						Vites3D.transform.localEulerAngles = konumV3_17;
						var konumV3_18 = Vites3D.transform.localEulerAngles;
						konumV3_18.z = -24;
						Vites3D.transform.localEulerAngles = konumV3_18;
						if(PlayerCar_Script.AracHizi > 50) SaymaIzni = true;
						break;
					case "VitesR":
						// Reverse is only taken below speed 5; otherwise a message and the gear
						// icon are sent to AnahtarModeli by SendMessage, and the gear stays the
						// same.
						if(PlayerCar_Script.AracHizi < 5 ){
							VitesleriTemizle();
							VitesR.texture = Daire;
							GecerliVites = "R";
							PlayerCar_Script.MotorGecerliVites = 0;
							var konumV3_19 = Vites3D.transform.localEulerAngles;
							konumV3_19.x = -28;
							Vites3D.transform.localEulerAngles = konumV3_19;
							var konumV3_20 = Vites3D.transform.localEulerAngles;
							konumV3_20.y = 15;
							Vites3D.transform.localEulerAngles = konumV3_20;
							var konumV3_21 = Vites3D.transform.localEulerAngles;
							konumV3_21.z = -24;
							Vites3D.transform.localEulerAngles = konumV3_21;
							GeriVitesSolLamba.enabled = true;
							GeriVitesSagLamba.enabled = true;
						}
						else{
							// The message language follows AnaMenu.WLanguage; any value other than
							// "English" gets the Turkish text.
							if(AnaMenu.WLanguage == "English"){
					        AnahtarModeli.SendMessage("MesajVer", "Error:\nYou can not move the gear to the 'R' position while\nyour vehicle is moving. First you must stop the bus");
					        AnahtarModeli.SendMessage("SimgeGoster", "Vites");
							}
					        else{
					          AnahtarModeli.SendMessage("MesajVer", "Hata:\nAraciniz ileri giderken geri vitese alamazsınız\nOncelikle aracı durdurmalisiniz.");
					          AnahtarModeli.SendMessage("SimgeGoster", "Vites");
					        }
						}
						break;
					}
				}
			}
			else if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) || touch.phase == TouchPhase.Canceled && guiTexture.HitTest(touch.position))
			{
				// If the clutch is already released when the finger lifts, the latch stays set,
				// and held touches shift nothing until a later release with the clutch pressed.
				if(VitesBasikmi == true && DebriyajPedal.DebriyajBasikmi == true)VitesBasikmi = false;
				// The automatic button acts on release and needs no clutch: from drive ("5") it
				// tries reverse, and from any other gear it returns to drive.
				if(NesneKimligi == "OtoVites")
				{
					if(GecerliVites == "5")
					{
						if(PlayerCar_Script.AracHizi < 5 )
						{
							OtoVitesNesnesi.texture = OtoVitesR;
							VitesleriTemizle();
							GecerliVites = "R";
							PlayerCar_Script.MotorGecerliVites = 0;
							var konumV3_19 = Vites3D.transform.localEulerAngles;
							konumV3_19.x = -28;
							Vites3D.transform.localEulerAngles = konumV3_19;
							var konumV3_20 = Vites3D.transform.localEulerAngles;
							konumV3_20.y = 15;
							Vites3D.transform.localEulerAngles = konumV3_20;
							var konumV3_21 = Vites3D.transform.localEulerAngles;
							konumV3_21.z = -24;
							Vites3D.transform.localEulerAngles = konumV3_21;
							GeriVitesSolLamba.enabled = true;
							GeriVitesSagLamba.enabled = true;
							}
							else{
								if(AnaMenu.WLanguage == "English"){
						         AnahtarModeli.SendMessage("MesajVer", "Error:\nYou can not move the gear to the 'R' position while\nyour vehicle is moving. First you must stop the bus");
						         AnahtarModeli.SendMessage("SimgeGoster", "Vites");
					    		}
						        else{
						          AnahtarModeli.SendMessage("MesajVer", "Hata:\nAraciniz ileri giderken geri vitese alamazsınız\nOncelikle aracı durdurmalisiniz.");
						          AnahtarModeli.SendMessage("SimgeGoster", "Vites");
						        }
						}
					}
					else
					{
						// Back to drive: reverse lights off, engine gear index 4, lever at the
						// fifth-gear angle, and the needle animation if faster than 50.
						OtoVitesNesnesi.texture = OtoVitesD;
						VitesleriTemizle();
						GecerliVites = "5";
						GeriVitesSolLamba.enabled = false;
						GeriVitesSagLamba.enabled = false;
						PlayerCar_Script.MotorGecerliVites = 4;
						var konumV3_22 = Vites3D.transform.localEulerAngles;
						konumV3_22.x = 28;
						Vites3D.transform.localEulerAngles = konumV3_22;
						var konumV3_23 = Vites3D.transform.localEulerAngles;
						konumV3_23.y = 15;
						Vites3D.transform.localEulerAngles = konumV3_23;
						var konumV3_24 = Vites3D.transform.localEulerAngles;
						konumV3_24.z = -24;
						Vites3D.transform.localEulerAngles = konumV3_24;
						if(PlayerCar_Script.AracHizi > 50) SaymaIzni = true;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Clears all seven manual gear markers before the caller draws the new one, and plays one
	/// shift sound, so every gear change that calls it makes a sound.
	/// </summary>
	public virtual void VitesleriTemizle(){
		VitesN.texture = BosResim;
		Vites1.texture = BosResim;
		Vites2.texture = BosResim;
		Vites3.texture = BosResim;
		Vites4.texture = BosResim;
		Vites5.texture = BosResim;
		VitesR.texture = BosResim;
		// The int overload of Random.Range gives 0 to 4, so Round changes nothing and each of the
		// five clips can be chosen.
		var ses = Mathf.Round(Random.Range(0, 5));
		if(ses == 0) Vites3D.audio.PlayOneShot(VitesSesi1);
		else if(ses == 1) Vites3D.audio.PlayOneShot(VitesSesi2);
		else if(ses == 2) Vites3D.audio.PlayOneShot(VitesSesi3);
		else if(ses == 3) Vites3D.audio.PlayOneShot(VitesSesi4);
		else if(ses == 4) Vites3D.audio.PlayOneShot(VitesSesi5);
	}
}
