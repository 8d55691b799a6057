/*
 * Labels the arrival terminal sign with the selected city, finding the TextMesh by the object name
 * "VarisTerminalIsmi" and replacing any inspector value.
 */
using UnityEngine;

[System.Serializable]
public class VarisTerminalAdi : MonoBehaviour
{
	public TextMesh TerminalAdSoyad;
	public bool DuzYaziOlsun = false;
	
	public void Start()
	{
		TerminalAdSoyad = (TextMesh)GameObject.Find("VarisTerminalIsmi").GetComponent("TextMesh");
		// Only "Turkce" gets Turkish text, and any other value gets English.
		if (AnaMenu.WLanguage == "Turkce")
		{
			if(DuzYaziOlsun==false){TerminalAdSoyad.text = LevelSelect.SeciliSehir + "\nOtobus Terminali";}
			else{TerminalAdSoyad.text = LevelSelect.SeciliSehir + " Otobus Terminali";}
		}
		else
		{
			if(DuzYaziOlsun==false){TerminalAdSoyad.text = LevelSelect.SeciliSehir + "\nBus Terminal";}
			else{TerminalAdSoyad.text = LevelSelect.SeciliSehir + " Bus Terminal";}
		}
	}
}
