/*
 * Drives an on-screen clutch pedal from touch input and stalls the engine when the clutch is let
 * out in the wrong state. A touch beginning on this object's GUI texture presses the pedal,
 * records the finger, swaps the graphic and tilts the 3D pedal; a touch ending on the graphic or
 * by that finger releases it. On release with the engine running, the static flags of the gas
 * pedal, handbrake, gear and ignition decide whether to stall, and a stall starts AracStopEdiyor
 * to fade the engine audio.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DebriyajPedal : MonoBehaviour {
			
	public Texture2D BnDebriyajA;		
	public Texture2D BnDebriyajB;
	
	public GUITexture DebriyajPedali;
	
	public GameObject DebriyajModel;

	public GameObject AnahtarModeli;
	
	public AudioClip AracKaldiramamaSesi;

	/// <summary>
	/// Static, so it is shared by every instance and read without a reference; Start resets it to
	/// false.
	/// </summary>
	public static bool DebriyajBasikmi = false;
	
	public WheelCollider FrontLeftWheel;
	
	// The finger that pressed the pedal; lifting it releases the pedal even off the graphic.
	int BasanParmak;
	
	public virtual void  Start () {			
		DebriyajBasikmi=false;	
		// With an automatic gearbox the pedal graphic is hidden and the component disabled, so
		// Update never runs and DebriyajBasikmi stays false.
		if (AnaMenu.VitesTipi =="Oto")
		{
			DebriyajPedali.enabled = false;
			enabled=false;
		}
	}
		
	public virtual void  Update () {
		
		for (int i = 0; i < Input.touchCount; i++) 
		{	
			Touch touch = Input.GetTouch(i);
								
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{	
				i++;
				
				// A second press while the pedal is held is ignored, so BasanParmak keeps the
				// first finger.
				if (DebriyajBasikmi==false)
				{
					DebriyajBasikmi=true;
					BasanParmak = touch.fingerId;
					DebriyajPedali.texture = BnDebriyajB;
					Vector3 aci = DebriyajModel.transform.localEulerAngles;
					aci.x = 34;
					aci.y = 0;
					aci.z = 0;
					DebriyajModel.transform.localEulerAngles = aci;
				}							
								
			}								
			else if ((touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended) && (guiTexture.HitTest(touch.position) || DebriyajBasikmi && touch.fingerId == BasanParmak))
			{	
				DebriyajPedali.texture = BnDebriyajA;
				
				Vector3 aci = DebriyajModel.transform.localEulerAngles;
				aci.x = 0;
				aci.y = 0;
				aci.z = 0;
				DebriyajModel.transform.localEulerAngles = aci;
				
				DebriyajBasikmi=false;
											
				if (KontakAnahtari.MotorCalisiyormu==true)
				{
					// First stall case: gas held while the handbrake is on.
					if (GazPedal.GazBasikmi == true)
					{
						if (ElFreni.ElFreniDurumu ==true)
						{
							// Stalling clears the ignition flag, turns the key model to 40
							// degrees, plays the stall clip at a minDistance of 20 and starts the
							// fade.
							KontakAnahtari.MotorCalisiyormu = false;
								
							Vector3 anahtarAci = AnahtarModeli.transform.localEulerAngles;
							anahtarAci.x =40;
							anahtarAci.z =0;
							AnahtarModeli.transform.localEulerAngles = anahtarAci;
								
							AnahtarModeli.audio.PlayOneShot(AracKaldiramamaSesi);
							AnahtarModeli.audio.minDistance = 20;									
							StartCoroutine(AracStopEdiyor());				
							if (AnaMenu.WLanguage == "English")
							{
								AnahtarModeli.SendMessage("MesajVer", "Error:\nYour bus's handbrake is locked.\nUnlock the handbrake and try again");
								AnahtarModeli.SendMessage("SimgeGoster","ElFreni");
							}
							else
							{
								AnahtarModeli.SendMessage("MesajVer", "Hata:\nAracinizin el freni kilitli\nEl frenini indirip tekrar deneyin.");
								AnahtarModeli.SendMessage("SimgeGoster","ElFreni");				
							}
						}
					}
					else if ( VitesGecisi.GecerliVites != "N" && FrontLeftWheel.rpm < 5 && DebriyajBasikmi==false)
					{
						KontakAnahtari.MotorCalisiyormu = false;					
						
						Vector3 anahtarAci = AnahtarModeli.transform.localEulerAngles;
						anahtarAci.x =40;
						anahtarAci.z =0;					
						AnahtarModeli.transform.localEulerAngles = anahtarAci;
						
						AnahtarModeli.audio.PlayOneShot(AracKaldiramamaSesi);
						AnahtarModeli.audio.minDistance = 20;									
						StartCoroutine(AracStopEdiyor());								
						if (AnaMenu.WLanguage == "English")
						{
							AnahtarModeli.SendMessage("MesajVer", "Error: You left the clutch pedal without giving any\n gas to the bus. Release the clutch after restarting \nthe engine and giving it some gas");
							AnahtarModeli.SendMessage("SimgeGoster","Motor");
						}
						else
						{
							AnahtarModeli.SendMessage("MesajVer", "Hata: Araca hic gaz vermeden debriyaj pedalini \nbiraktiniz. Motoru tekrar calistirip biraz gaz verdikten \nsonra debriyaji bırakın.");
							AnahtarModeli.SendMessage("SimgeGoster","Motor");
						}

					}
				}
			}			
		}
	}
		
	/// <summary>
	/// Fade timing: 20 is held for 2 s, then it steps to 10, 7, 5 and 3 every 0.2 s, and audio
	/// stops 2.8 s after the stall, unless the engine was started again meanwhile.
	/// </summary>
	public virtual IEnumerator  AracStopEdiyor (){
		yield return new WaitForSeconds (2);
		AnahtarModeli.audio.minDistance=10;
		yield return new WaitForSeconds (0.2f);			
		AnahtarModeli.audio.minDistance=7;		
		yield return new WaitForSeconds (0.2f);				
		AnahtarModeli.audio.minDistance=5;		
		yield return new WaitForSeconds (0.2f);				
		AnahtarModeli.audio.minDistance=3;				
		yield return new WaitForSeconds (0.2f);		
		if (KontakAnahtari.MotorCalisiyormu==true)
			yield break;
		AnahtarModeli.audio.Stop();		
	}
}
