/*
 * Hides lock icons "Lock02" to "Lock09" for levels 2 to 9 whose levelOpened entry, at index level
 * − 1, is true.
 */
using UnityEngine;

public class LevelLoadVar : MonoBehaviour
{
	public void Awake()
	{
		Screen.orientation = ScreenOrientation.Portrait;
		for(int i = 2;i <= 9;i++)
		{
			if(GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().levelOpened[i-1])
			{
				GameObject.Find("Lock0"+i).SetActive(false);
			}
		}
	}
}
