/*
 * Drag-to-rotate and pinch-to-zoom for this object and Kamera, applied to every touch, with no
 * height cutoff, no pedal check and no shared lock flag. Update calls DokunmaSistemi and then
 * PinchZoom each frame. Each of those checks the touch count itself, so a one-finger frame only
 * rotates and a two-finger frame only zooms. Rotation runs only while Kamera's field of view is
 * above 45. ZoomYasak replaces pinching with wider yaw limits.
 */
using System;
using UnityEngine;

[Serializable]
public class KameraKontrolGaleri : MonoBehaviour
{
	public Camera Kamera;

	public bool ZoomYasak;

	public bool SadeceZoomYapabilir;

	private Vector2 ParmakPozisyonu = Vector2.zero;

	private Vector2 ParmakSonPozisyonu = Vector2.zero;

	private Vector2 ParmakHareketEderken = Vector2.zero;

	public float HareketYonuX;

	public float HareketYonuY;

	public float perspectiveZoomSpeed = 0.5f;

	public float orthoZoomSpeed = 0.5f;

	/// <summary>
	/// Rightward and leftward yaw limits. Update rewrites them every frame unless
	/// SadeceZoomYapabilir is set, in which case the inspector values stay.
	/// </summary>
	public float RotasyonSinirDegeri;

	public float RotasyonSinirDegeri2;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if ((SadeceZoomYapabilir == true))
		{
			PinchZoom();
		}
		else
		{
			DokunmaSistemi();
			// The limits are set even when no finger is down: 60/65 while pinching is allowed,
			// 90/95 when it is not.
			if ((ZoomYasak == false))
			{
				PinchZoom();
				RotasyonSinirDegeri = 60;
				RotasyonSinirDegeri2 = 65;
			}
			else
			{
				RotasyonSinirDegeri = 90;
				RotasyonSinirDegeri2 = 95;
			}
		}
	}

	public virtual void DokunmaSistemi()
	{
		// Needs exactly one finger and a field of view above 45. Zooming in to 45 or less blocks
		// rotation until a pinch widens the view again.
		if (((Input.touchCount == 1 && !(Kamera.fieldOfView <= 45))))
		{
			Touch parmak = Input.GetTouch(0);
			if ((parmak.phase == TouchPhase.Began))
			{
				ParmakPozisyonu = Vector2.zero;
				ParmakSonPozisyonu = Vector2.zero;
				ParmakHareketEderken = Vector2.zero;
				HareketYonuX = 0;
				HareketYonuY = 0;
				ParmakPozisyonu = parmak.position;
			}
			else if ((parmak.phase == TouchPhase.Moved))
			{
				// The delta is taken against the position saved on the last handled frame of this
				// touch.
				ParmakHareketEderken = parmak.position - ParmakPozisyonu;
				ParmakSonPozisyonu = ParmakPozisyonu;
				ParmakPozisyonu = parmak.position;
				HareketYonuX = ParmakHareketEderken.x / Screen.width;
				HareketYonuY = ParmakHareketEderken.y / Screen.height;
				Vector3 donus = transform.localEulerAngles;
				donus.z = 0;
				transform.localEulerAngles = donus;
				// A move must exceed 2 pixels on at least one axis. The dominant axis then steps
				// yaw or pitch by a fixed 4 degrees.
				if (((ParmakHareketEderken.x > 2 || ParmakHareketEderken.x < -2 || ParmakHareketEderken.y < -2 || !(ParmakHareketEderken.y <= 2))))
				{
					if ((!(Mathf.Abs(ParmakHareketEderken.x) <= Mathf.Abs(ParmakHareketEderken.y))))
					{
						if ((!(HareketYonuX <= 0)))
						{
							// Angles read back in 0–360, so this checks the positive side. With
							// limit 60, yaw 57 becomes 61, and the next rightward step is refused.
							if ((!(transform.localEulerAngles.y >= RotasyonSinirDegeri)))
							{
								Vector3 yeniAci = transform.localEulerAngles;
								yeniAci.y += 4;
								transform.localEulerAngles = yeniAci;
								HareketYonuX = 0;
								HareketYonuY = 0;
							}
							// Wrapped negative yaw above 295 climbs by 4 each step until it passes
							// 360 and reads small again.
							if ((!(transform.localEulerAngles.y <= 295)))
							{
								if ((!(transform.localEulerAngles.y >= 359.99f)))
								{
									Vector3 yeniAci = transform.localEulerAngles;
									yeniAci.y += 4;
									transform.localEulerAngles = yeniAci;
									HareketYonuX = 0;
									HareketYonuY = 0;
								}
							}
						}
						else
						{
							// Leftward: under the second limit, yaw drops by 4 and may wrap into
							// the 300s. Above 300 it keeps dropping, so 303 goes to 299 and then
							// stops.
							if ((!(transform.localEulerAngles.y >= RotasyonSinirDegeri2)))
							{
								Vector3 yeniAci = transform.localEulerAngles;
								yeniAci.y -= 4;
								transform.localEulerAngles = yeniAci;
								HareketYonuX = 0;
								HareketYonuY = 0;
							}
							else if ((!(transform.localEulerAngles.y <= 300)))
							{
								if ((!(transform.localEulerAngles.y >= 359.99f)))
								{
									Vector3 yeniAci = transform.localEulerAngles;
									yeniAci.y -= 4;
									transform.localEulerAngles = yeniAci;
									HareketYonuX = 0;
									HareketYonuY = 0;
								}
							}
						}
					}
					if ((!(Mathf.Abs(ParmakHareketEderken.y) <= Mathf.Abs(ParmakHareketEderken.x))))
					{
						// Upward finger motion lowers pitch. Below 45 it steps down and may wrap;
						// after that it continues only while above 300.
						if ((!(HareketYonuY <= 0)))
						{
							if ((!(transform.localEulerAngles.x >= 45)))
							{
								Vector3 yeniAci = transform.localEulerAngles;
								yeniAci.x -= 4;
								transform.localEulerAngles = yeniAci;
								HareketYonuX = 0;
								HareketYonuY = 0;
							}
							else if ((!(transform.localEulerAngles.x <= 300)))
							{
								if ((!(transform.localEulerAngles.x >= 359.99f)))
								{
									Vector3 yeniAci = transform.localEulerAngles;
									yeniAci.x -= 4;
									transform.localEulerAngles = yeniAci;
									HareketYonuX = 0;
									HareketYonuY = 0;
								}
							}
						}
						else
						{
							// Downward motion raises pitch while it is under 40, settling between
							// 40 and 43. Values in 296–359.99 climb back toward zero.
							if ((!(transform.localEulerAngles.x >= 40)))
							{
								Vector3 yeniAci = transform.localEulerAngles;
								yeniAci.x += 4;
								transform.localEulerAngles = yeniAci;
								HareketYonuX = 0;
								HareketYonuY = 0;
							}
							if ((!(transform.localEulerAngles.x <= 295)))
							{
								if ((!(transform.localEulerAngles.x >= 359.99f)))
								{
									Vector3 yeniAci = transform.localEulerAngles;
									yeniAci.x += 4;
									transform.localEulerAngles = yeniAci;
									HareketYonuX = 0;
									HareketYonuY = 0;
								}
							}
						}
					}
				}
			}
			else if ((parmak.phase == TouchPhase.Stationary))
			{
				// Re-anchors the stored position so a pause does not cause a jump on the next
				// move.
				ParmakSonPozisyonu = ParmakPozisyonu;
				ParmakPozisyonu = parmak.position;
				HareketYonuX = 0;
				HareketYonuY = 0;
				Vector3 donus = transform.localEulerAngles;
				donus.z = 0;
				transform.localEulerAngles = donus;
			}
			else if (((parmak.phase == TouchPhase.Ended || parmak.phase == TouchPhase.Canceled)))
			{
				HareketYonuX = 0;
				HareketYonuY = 0;
			}
		}
	}

	public virtual void PinchZoom()
	{
		if (((Input.touchCount == 2 && Kamera.enabled == true)))
		{
			Touch parmak1 = Input.GetTouch(0);
			Touch parmak2 = Input.GetTouch(1);
			// Subtracting each touch's deltaPosition gives its position on the previous frame.
			Vector2 parmak1OncekiPos = parmak1.position - parmak1.deltaPosition;
			Vector2 parmak2OncekiPos = parmak2.position - parmak2.deltaPosition;
			float oncekiParmakMesafesi = (parmak1OncekiPos - parmak2OncekiPos).magnitude;
			float SimdikiParmakMesafesi = (parmak1.position - parmak2.position).magnitude;
			// fark is old spacing minus new. Spreading the fingers from 150 to 170 gives −20,
			// which lowers the field of view by 10 before the 30–65 clamp.
			float fark = oncekiParmakMesafesi - SimdikiParmakMesafesi;
			if ((Kamera.enabled == true))
			{
				Kamera.fieldOfView += fark * perspectiveZoomSpeed;
				Kamera.fieldOfView = Mathf.Clamp(Kamera.fieldOfView, 30f, 65f);
			}
		}
	}

}
