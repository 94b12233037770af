/*
 * Writes the saved score into the text under the sixth child of Canvas_Exit, then shows or hides
 * that child according to visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class PtsWriting : MonoBehaviour {
	public bool visible;

	void Start () {
		GameObject.Find("Canvas_Exit").transform.GetChild(5).GetChild(0).GetComponent<Text>().text = "Points: "+GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().scorePts;
		GameObject.Find("Canvas_Exit").transform.GetChild(5).gameObject.SetActive(visible);
	}
}
