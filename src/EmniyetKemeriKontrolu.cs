/*
 * Runs once, when the bus first enters this trigger. It grants take-off, waits a random delay and
 * fines 50 if the seatbelt is unfastened. After one more second it removes the town, moves the
 * road blocker and pushes the road builder forward.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EmniyetKemeriKontrolu : MonoBehaviour
{
	public bool TemasEttimi;

	public GameObject AnahtarModeli;

	public GameObject Kasaba;

	public GameObject YolKapatimObjesi;

	public GameObject YolOlusturucu1;

	public virtual IEnumerator OnTriggerEnter(Collider Nesne)
	{
		if (Nesne.tag == "Otobus" && !TemasEttimi)
		{
			// Range with integer bounds excludes the top value, so the wait is 10 to 29 seconds.
			int beklemeSuresi = (int)Mathf.Round(UnityEngine.Random.Range(10, 30));
			// This is set before the first yield, so later entries during the wait fall through.
			// It is never cleared, so the sequence runs once per component.
			TemasEttimi = true;
			Ucak.KalkisIzni = true;
			yield return new UnityEngine.WaitForSeconds(beklemeSuresi);
			Mikrofon.UzunYolaCikildimi = true;
			if (!EmniyetKemeriFn.EmniyetKemeriTakilimi)
			{
				if (AnaMenu.WLanguage == "English")
				{
					AnahtarModeli.SendMessage("MesajVer", "Penalty:\nYour seatbelts are not installed\nYou were fined 50 Turkish Liras.");
					AnahtarModeli.SendMessage("SimgeGoster", "Emniyet");
				}
				else
				{
					AnahtarModeli.SendMessage("MesajVer", "Ceza:\nEmniyet kemeriniz takili degil.\nSizden 50 TL ceza ucreti tahsil edildi.");
					AnahtarModeli.SendMessage("SimgeGoster", "Emniyet");
				}
				AnaMenu.ToplamPara -= 50;
				PlayerPrefs.SetInt("AnadoluBusSimulatorPara", AnaMenu.ToplamPara);
			}
			yield return new UnityEngine.WaitForSeconds(1);
			Destroy(Kasaba);
			Vector3 KapatimKonumu = YolKapatimObjesi.transform.position;
			KapatimKonumu.y = 1.23f;
			YolKapatimObjesi.transform.position = KapatimKonumu;
			Vector3 OlusturucuKonumu = YolOlusturucu1.transform.position;
			OlusturucuKonumu.z = OlusturucuKonumu.z + 1014.825f;
			YolOlusturucu1.transform.position = OlusturucuKonumu;
			AnaMenu.YapilanMesafe++;
		}
	}
}
