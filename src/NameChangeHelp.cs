/*
 * Hides its own object once more than 4 seconds have passed since it was last enabled.
 */
using UnityEngine;

public class NameChangeHelp : MonoBehaviour
{
	[HideInInspector]
	public float t;

	void OnEnable()
	{
		t = Time.time;
	}

	void Update()
	{
		if(Time.time-t > 4)
		{
			this.gameObject.SetActive(false);
		}
	}
}
