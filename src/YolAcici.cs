/*
 * After five seconds, removes the road obstacle half the time and writes the selected city and
 * distance on the direction sign.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class YolAcici : MonoBehaviour
{
    public GameObject Engel;
    public TextMesh IstikametYazisi;
    public bool TabelaGoster = true;
    
    public IEnumerator Start()
    {
        // Random.Range(0,2) yields 0 or 1, and only 0 destroys Engel.
        int YolManiSecimi = (int)Mathf.Round(Random.Range(0,2));
        yield return new WaitForSeconds(5);
    	if(YolManiSecimi == 0){Destroy(Engel);}
    	if(TabelaGoster == true)
    	{
		    if(AnaMenu.WLanguage == "English") {IstikametYazisi.text = LevelSelect.SeciliSehir + "\nHighway Direction\n\n\n\n"+LevelSelect.SeciliMesafe+" KM";}
		    else {IstikametYazisi.text = LevelSelect.SeciliSehir + "\nOtoyol Istikameti\n\n\n\n"+LevelSelect.SeciliMesafe+" KM";}
		}        
    }
}
