/*
 * Serializable group of sliding settings: on/off switch, speed and control factors.
 */
using UnityEngine;
using System;

[Serializable]
public class CharacterMotorSliding {

	public bool enabled = true;
	public float slidingSpeed = 15;
	public float sidewaysControl = 1f;
	public float speedControl = 0.4f;
}
