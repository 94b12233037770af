/*
 * Colours the star images of the current level's four boards. A board with n stars (1 to 3) turns
 * images 1 to n of its row yellow. A count of 0, or any other value, leaves the row unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class LvlOptsLoadVar : MonoBehaviour
{
    // Use this for initialization
	private void Start()
	{
		Screen.orientation = ScreenOrientation.Portrait;
		// Each of the four boards (3x3 to 6x6) gets its row of star images.
		for(int i = 0;i < 4;i++)
		{
			byte StarNo = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().StarLevel[GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentLevel-1].Difficulty[i];
			if(StarNo == 3)
			{
				// Images are named "imageStar" + board + star number, so board 2, star 3 is
				// "imageStar23".
				GameObject.Find("imageStar" + i + "1").GetComponent<Image>().color = new Color(255, 255, 0, 255);
				GameObject.Find("imageStar" + i + "2").GetComponent<Image>().color = new Color(255, 255, 0, 255);
				GameObject.Find("imageStar" + i + "3").GetComponent<Image>().color = new Color(255, 255, 0, 255);
			}
			else if(StarNo == 2)
			{
				GameObject.Find("imageStar" + i + "1").GetComponent<Image>().color = new Color(255, 255, 0, 255);
				GameObject.Find("imageStar" + i + "2").GetComponent<Image>().color = new Color(255, 255, 0, 255);
			}
			else if(StarNo == 1)
			{
				GameObject.Find("imageStar" + i + "1").GetComponent<Image>().color = new Color(255, 255, 0, 255);
			}
		}
	}
}
