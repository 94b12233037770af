/*
 * Hides lock icons "Lock10" to "Lock16" for opened levels 10 to 16. levelOpened is indexed by
 * level − 1, so level 10 reads index 9.
 */
using UnityEngine;

public class LevelLoadVar2 : MonoBehaviour
{
	public void Awake()
	{
		Screen.orientation = ScreenOrientation.Portrait;
	 	for(int i = 10;i <= 16;i++)
		{
			if(GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().levelOpened[i-1])
			{
				GameObject.Find("Lock"+i).SetActive(false);
			}
		}
	}
}
