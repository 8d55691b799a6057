using UnityEngine;

/// <summary>
/// The record button of the drive scene. With AnaMenu.VideoKayit on, PlayerCar_Script sends
/// "Kaydet" when the drive starts, and the tow and result dialogs send "Durdur" and then "Paylas"
/// before the menu loads. The recording itself is the phone's screen-recording service.
/// </summary>
[System.Serializable]
public class KayitDugmesi : MonoBehaviour
{
	public void Kaydet()
	{
		ScreenRecording.StartRecording();
	}

	public void Durdur()
	{
		ScreenRecording.StopRecording();
	}

	public void Paylas()
	{
		ScreenRecording.ShareLastRecording();
	}
}
