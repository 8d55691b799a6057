/*
 * Places one of seven terminal prefabs, picked at random, at this object's position and rotation
 * when the scene starts. The copy becomes a child of this object, so it moves with it and is
 * destroyed with it.
 */
using UnityEngine;

[System.Serializable]
public class TerminalOlustur : MonoBehaviour
{
	public GameObject Terminal1,Terminal2,Terminal3,Terminal4,Terminal5,Terminal6,Terminal7;
	public void Start()
	{
		// The int overload of Random.Range excludes 7 and gives 0 to 6, so every case below is
		// reachable and each prefab has a one-in-seven chance.
		int TerminalSecici = (int)Mathf.Round(Random.Range(0,7));
		switch(TerminalSecici)
		{
			case 0:
			GameObject YeniTerminal1 = (GameObject)Instantiate(Terminal1,transform.position,transform.rotation);
			YeniTerminal1.transform.parent = gameObject.transform;
			break;
			
			case 1:
			GameObject YeniTerminal2 = (GameObject)Instantiate(Terminal2,transform.position,transform.rotation);
			YeniTerminal2.transform.parent = gameObject.transform;
			break;
			
			case 2:
			GameObject YeniTerminal3 = (GameObject)Instantiate(Terminal3,transform.position,transform.rotation);
			YeniTerminal3.transform.parent = gameObject.transform;
			break;
			
			case 3:
			GameObject YeniTerminal4 = (GameObject)Instantiate(Terminal4,transform.position,transform.rotation);
			YeniTerminal4.transform.parent = gameObject.transform;
			break;
			
			case 4:
			GameObject YeniTerminal5 = (GameObject)Instantiate(Terminal5,transform.position,transform.rotation);
			YeniTerminal5.transform.parent = gameObject.transform;
			break;
			
			case 5:
			GameObject YeniTerminal6 = (GameObject)Instantiate(Terminal6,transform.position,transform.rotation);
			YeniTerminal6.transform.parent = gameObject.transform;
			break;
			
			case 6:
			GameObject YeniTerminal7 = (GameObject)Instantiate(Terminal7,transform.position,transform.rotation);
			YeniTerminal7.transform.parent = gameObject.transform;
			break;						
		}
	}
}
