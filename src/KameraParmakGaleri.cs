/*
 * Turns this object's world yaw by 5 degrees for each accepted sideways drag step of a single
 * finger, while KameraGenel, KameraTakip or KameraTepe is enabled. Unlike KameraParmakDonder,
 * touches count anywhere on the screen with no pedal check. DokunmaSistemi returns without acting
 * unless exactly one finger is down.
 */
using System;
using UnityEngine;

[Serializable]
public class KameraParmakGaleri : MonoBehaviour
{
	private Vector2 ParmakPozisyonu = Vector2.zero;

	private Vector2 ParmakSonPozisyonu = Vector2.zero;

	private Vector2 ParmakHareketEderken = Vector2.zero;

	public float HareketYonuX;

	public float HareketYonuY;

	public Camera KameraGenel;

	public Camera KameraTakip;

	public Camera KameraTepe;

	public int EkranDikey;

	public virtual void Start()
	{
		EkranDikey = Screen.height / 4;
	}

	public virtual void FixedUpdate()
	{
		if ((KameraGenel.enabled == true || KameraTakip.enabled == true || KameraTepe.enabled == true))
		{
			DokunmaSistemi();
		}
	}

	public virtual void DokunmaSistemi()
	{
		if ((Input.touchCount == 1))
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
				// The delta is taken against the position stored on the previous handled phase;
				// its vertical part only matters for choosing the dominant axis.
				ParmakHareketEderken = parmak.position - ParmakPozisyonu;
				ParmakSonPozisyonu = ParmakPozisyonu;
				ParmakPozisyonu = parmak.position;
				HareketYonuX = ParmakHareketEderken.x / Screen.width;
				HareketYonuY = ParmakHareketEderken.y / Screen.height;
				if (((ParmakHareketEderken.x > 2 || !(ParmakHareketEderken.x >= -2))))
				{
					if ((!(Mathf.Abs(ParmakHareketEderken.x) <= Mathf.Abs(ParmakHareketEderken.y))))
					{
						// A positive x delta raises yaw by 5 and a negative one lowers it.
						// Example: 355 goes to 360, which reads back as 0.
						if ((!(HareketYonuX <= 0)))
						{
							Vector3 yeniAci = transform.eulerAngles;
							yeniAci.y += 5;
							transform.eulerAngles = yeniAci;
							HareketYonuX = 0;
							HareketYonuY = 0;
						}
						else
						{
							Vector3 yeniAci = transform.eulerAngles;
							yeniAci.y -= 5;
							transform.eulerAngles = yeniAci;
							HareketYonuX = 0;
							HareketYonuY = 0;
						}
					}
				}
			}
			else if ((parmak.phase == TouchPhase.Stationary))
			{
				ParmakSonPozisyonu = ParmakPozisyonu;
				ParmakPozisyonu = parmak.position;
				HareketYonuX = 0;
				HareketYonuY = 0;
			}
			else if (((parmak.phase == TouchPhase.Ended || parmak.phase == TouchPhase.Canceled)))
			{
				HareketYonuX = 0;
				HareketYonuY = 0;
			}
		}
	}

}
