/*
 * Drives an on-screen brake pedal from touch input. Pressing it with the engine running lights the
 * stop lamps and sets front wheel brake torque by the current gear, and in gears 2 to 5 starts
 * FrenSesiCal for brake sound and tyre smoke; releasing clears both. The static FrenBasikmi guards
 * press and release so each acts once per hold.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FrenPedal : MonoBehaviour {

	public Texture2D BnFrenA;
	public Texture2D BnFrenB;

	public GUITexture FrenPedali;
	public GameObject FrenModel;
		
	public Light StopSolUstLamba;
	public Light StopSagUstLamba;
	public Light StopSolAltLamba;
	public Light StopSagAltLamba;
	
	public Light SolArkaStop;
	public Light SagArkaStop;
				
	/// <summary>
	/// Start sets this false, so the initial true only holds until then.
	/// </summary>
	public static bool FrenBasikmi=true;
				
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	
	public AudioClip FrenSesi01;
	public AudioClip FrenSesi02;
	public AudioClip Tiss;

	public ParticleEmitter SolOnDuman;
	public ParticleEmitter SagOnDuman;
	
	public ParticleEmitter SolArkaDuman;
	public ParticleEmitter SagArkaDuman;
	
	// The finger that pressed the pedal; lifting it releases the pedal even off the graphic.
	int BasanParmak;
		
	public virtual void  Start () {			
		FrenBasikmi=false;				
	}
	
	public virtual IEnumerator FrenSesiCal()
	{
		// Effects play only above speed 10; at lower speeds the coroutine ends at once.
		if (PlayerCar_Script.AracHizi>10)
		{			
			// Random.Range with int arguments excludes the upper bound, giving 0 or 1, so each
			// brake clip has even odds.
			var rastgeleSes = Mathf.Round(Random.Range(0,2));
			
			if (rastgeleSes == 0)
				FrenModel.audio.PlayOneShot(FrenSesi01);
			else
				FrenModel.audio.PlayOneShot(FrenSesi02);
					
			
			SolOnDuman.emit=true;
			SagOnDuman.emit=true;
			
			SolArkaDuman.emit=true;
			SagArkaDuman.emit=true;
			
			// Smoke runs for 2 seconds, then the Tiss clip plays and emission stops.
			yield return new WaitForSeconds (2);
			
			FrenModel.audio.PlayOneShot(Tiss);
				
			SolOnDuman.emit=false;
			SagOnDuman.emit=false;
			
			SolArkaDuman.emit=false;
			SagArkaDuman.emit=false;
		}
	}
	
	public virtual void  Update () {
	
		for (int i = 0; i < Input.touchCount; i++) 
		{	
			Touch touch = Input.GetTouch(i);						
								
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{	
				i++;
				
				// A second finger on the held pedal is ignored, so BasanParmak keeps the first.
				if (FrenBasikmi==false)
				{
					FrenBasikmi=true;
					BasanParmak = touch.fingerId;
					
					FrenPedali.texture = BnFrenB;
				
					Vector3 aci = FrenModel.transform.localEulerAngles;
					aci.x = 34;
					aci.y = 0;	
					aci.z = 0;			
					FrenModel.transform.localEulerAngles = aci;
	
					// With the engine off the pedal still moves, but no lamps or torque are
					// applied.
					if (KontakAnahtari.MotorCalisiyormu==true)
					{	
						StopSolUstLamba.enabled=true;
						StopSagUstLamba.enabled=true;
						StopSolAltLamba.enabled=true;
						StopSagAltLamba.enabled=true;	
						
						SolArkaStop.enabled=true;
						SagArkaStop.enabled=true;
			
						// Torque by gear: 15 in N, R, 1 and 3, 10 in 2, 17 in 4 and 20 in 5; any
						// other gear string sets none and leaves the previous torque.
						var vites = VitesGecisi.GecerliVites;
						 	
							    if (vites == "N")
							    {					
							   	 FrontLeftWheel.brakeTorque = 15;
							   	 FrontRightWheel.brakeTorque = 15;
							   
							    }
							    else if (vites == "R")
							    {													
							   	 FrontLeftWheel.brakeTorque = 15;
							   	 FrontRightWheel.brakeTorque = 15;
							    }
							    else if (vites == "1")
							    {									
							   	 FrontLeftWheel.brakeTorque = 15;
							   	 FrontRightWheel.brakeTorque = 15;
							    }
							    else if (vites == "2")
							    {
							   	 FrontLeftWheel.brakeTorque = 10;
							   	 FrontRightWheel.brakeTorque = 10;
							   	 StartCoroutine(FrenSesiCal());
							    }
							    else if (vites == "3")
							    {
							   	 FrontLeftWheel.brakeTorque = 15;
							   	 FrontRightWheel.brakeTorque = 15;
							   	 StartCoroutine(FrenSesiCal());
							    }
							    else if (vites == "4")
							    {
							   	 FrontLeftWheel.brakeTorque = 17;
							   	 FrontRightWheel.brakeTorque = 17;
							   	 StartCoroutine(FrenSesiCal());
							    }
							    else if (vites == "5")
							    {
							   	 FrontLeftWheel.brakeTorque = 20;
							   	 FrontRightWheel.brakeTorque = 20;
							   	 StartCoroutine(FrenSesiCal());
							    }
					}
				}								
								
			}					
			else if ((touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended) && (guiTexture.HitTest(touch.position) || FrenBasikmi && touch.fingerId == BasanParmak))
			{	
				// Only a held pedal releases, so a stray touch ending on the graphic changes
				// nothing.
				if (FrenBasikmi==true)
				{					
					FrenPedali.texture = BnFrenA;
					
					FrenBasikmi=false;
					
					Vector3 aci = FrenModel.transform.localEulerAngles;
					aci.x = 0;
					aci.y = 0;					
					aci.z = 0;				
					FrenModel.transform.localEulerAngles = aci;
					
					// The lights switch off and the brakes let go only while the engine runs, as
					// they were applied.
					if (KontakAnahtari.MotorCalisiyormu==true)
					{	
						FrontLeftWheel.brakeTorque = 0;
						FrontRightWheel.brakeTorque = 0;
						StopSolUstLamba.enabled=false;
						StopSagUstLamba.enabled=false;
						StopSolAltLamba.enabled=false;
						StopSagAltLamba.enabled=false;				
		
						SolArkaStop.enabled=false;
						SagArkaStop.enabled=false;
					}
				}
			}			
		}
	}
}
