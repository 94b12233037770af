// The start: does the Unity player's part for the game's first scene, whose FistSceneAwake loads the
// save file and moves on to the next level, then prints that level, the points and the music's state.
// Usage: dotnet run --project example [save-folder]
using System;
using UnityEngine;
using UnityEngine.UI;

Player.Reset();
if (args.Length > 0)
{
	Application.persistentDataPath = args[0];
}
FirstScene.Build();
for (int i = 0; i < 600 && Application.loadedLevelName == null; i++)
{
	Player.Frame();
}
Console.WriteLine("Level: " + Application.loadedLevelName);
Console.WriteLine(GameObject.Find("Txt_Pts").GetComponent<Text>().text);
Console.WriteLine("Music: " + (GameObject.Find("ObjectAllAlong").GetComponent<AudioSource>().mute ? "muted" : "not muted"));

/// <summary>
/// The objects that the game's first scene holds, by the names that the scripts look up.
/// </summary>
public static class FirstScene
{
	public static void Build()
	{
		GameObject all = new GameObject("ObjectAllAlong");
		all.AddComponent<VarAllAlong>().mainAudio = all.AddComponent<AudioSource>();

		GameObject exit = new GameObject("Canvas_Exit");
		exit.AddComponent<ExitScript>();
		for (int i = 0; i < 6; i++)
		{
			new GameObject("Exit_" + i).transform.SetParent(exit.transform);
		}
		GameObject points = new GameObject("Txt_Pts");
		points.AddComponent<Text>();
		points.transform.SetParent(exit.transform.GetChild(5));

		GameObject ads = new GameObject("AppTrackerAndroid");
		ads.AddComponent<LeadBolt>();
		ads.AddComponent<GoogleAds>();

		new GameObject("FirstScene").AddComponent<FistSceneAwake>();
	}
}
