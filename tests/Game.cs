using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the Unity player's part: the game's first scene, then the objects of each later scene by the
/// names that the scripts look up.
/// </summary>
static class Game
{
	public static VarAllAlong Data => GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>();

	/// <summary>
	/// A fresh run of the game on an empty save folder, or on one that before fills.
	/// </summary>
	public static void Start(Action<VarAllAlong> before = null)
	{
		string folder = Path.Combine(Path.GetTempPath(), "puzzle-tests", Guid.NewGuid().ToString());
		Player.Reset();
		Application.persistentDataPath = folder;
		if (before != null)
		{
			VarAllAlong saver = new GameObject("ObjectAllAlong").AddComponent<VarAllAlong>();
			before(saver);
			saver.Save();
			Player.Reset();
			Application.persistentDataPath = folder;
		}
		FirstScene.Build();
		Player.Frame();
	}

	public static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		obj.transform.SetParent(parent?.transform);
		return obj;
	}

	public static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	public static Text Text(string name, GameObject parent = null)
	{
		return Add<Text>(name, parent);
	}

	/// <summary>
	/// The object that every scene holds for the ad networks.
	/// </summary>
	public static GameObject Ads()
	{
		GameObject ads = Obj("AppTrackerAndroid");
		ads.AddComponent<LeadBolt>();
		ads.AddComponent<GoogleAds>();
		return ads;
	}

	/// <summary>
	/// The main camera, which each scene has.
	/// </summary>
	public static GameObject MainCamera()
	{
		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>
	/// The MainMenu scene, started.
	/// </summary>
	public static ClickMainMenu MainMenu()
	{
		MainCamera().AddComponent<DatabaseUploader>();
		Ads();
		GameObject sound = Obj("Button_Sound");
		sound.AddComponent<Button>();
		Text("Label", sound);
		ClickMainMenu menu = Add<ClickMainMenu>("Menu");
		menu.Btn_Resume = Add<Button>("Btn_Resume");
		menu.PopUpImage = Obj("PopUpImage");
		menu.PopUpImage.SetActive(false);
		menu.PlayerNameText = Text("PlayerNameText").gameObject;
		menu.PicPuzzleMasterText = Text("PicPuzzleMasterText").gameObject;
		menu.MsgText = Obj("MsgText");
		Player.Frame();
		return menu;
	}

	/// <summary>
	/// What the save file holds, read into a VarAllAlong that no scene runs.
	/// </summary>
	public static VarAllAlong Saved()
	{
		GameObject holder = new GameObject("Saved");
		holder.SetActive(false);
		VarAllAlong saved = holder.AddComponent<VarAllAlong>();
		saved.Load();
		return saved;
	}

	public static string TextOf(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	public static void Press(KeyCode key)
	{
		Input.Hold(key);
		Player.Frame();
		Input.Release(key);
	}
}
