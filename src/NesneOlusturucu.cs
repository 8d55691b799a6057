/*
 * Decides at start whether a mountain appears here. With mountain detail on, an odd roll (1, 3 or
 * 5 out of 0 to 5, half the cases) clones the prefab as a child after 0.1 seconds; otherwise the
 * spawner removes itself. Other identifiers do nothing.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NesneOlusturucu : MonoBehaviour
{
	public string NesneKimligi;

	public GameObject Dags;

	public NesneOlusturucu()
	{
		NesneKimligi = "YOK";
	}

	public virtual IEnumerator Start()
	{
		switch (NesneKimligi)
		{
			case "DagModelleri":
			{
				if (AnaMenu.DetayDaglar == 1)
				{
					int sans = (int)Mathf.Round(UnityEngine.Random.Range(0, 6));
					if (sans == 1 || sans == 3 || sans == 5)
					{
						yield return new UnityEngine.WaitForSeconds(0.1f);
						GameObject Dag = (GameObject)Instantiate(Dags, transform.position, transform.rotation);
						Dag.transform.parent = gameObject.transform;
						break;
					}
					Destroy(gameObject);
					break;
				}
				Destroy(gameObject);
				break;
			}
		}
	}
}
