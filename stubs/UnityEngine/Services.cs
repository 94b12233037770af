// Stand-in for the Unity engine: the engine's services (application, screen, input, time, logging,
// maths and resources) as the game's Android build sees them.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string dataPath;

		static Application()
		{
			Reset();
		}

		public static string loadedLevelName { get; internal set; }
		public static bool quitRequested { get; private set; }
		public static string openedURL { get; private set; }
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static string version { get; set; }

		public static string persistentDataPath
		{
			get
			{
				Directory.CreateDirectory(dataPath);
				return dataPath;
			}
			set => dataPath = value;
		}

		public static void LoadLevel(string name)
		{
			Player.levelToLoad = name;
		}

		public static void Quit()
		{
			// Only records the request; Unity closes the player.
			quitRequested = true;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}

		internal static void Reset()
		{
			loadedLevelName = null;
			quitRequested = false;
			openedURL = null;
			version = "1.0";
			dataPath = Directory.GetCurrentDirectory();
		}
	}

	public static class Screen
	{
		public static ScreenOrientation orientation { get; set; }
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;

		internal static void Reset()
		{
			orientation = default;
			width = 800;
			height = 480;
		}
	}

	public static class Input
	{
		static Dictionary<KeyCode, int> held = new Dictionary<KeyCode, int>();

		public static Touch[] touches { get; set; } = new Touch[0];
		public static bool anyKey => held.Count > 0 || touches.Length > 0;
		public static int touchCount => touches.Length;

		public static bool GetKey(KeyCode key)
		{
			return held.ContainsKey(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return held.TryGetValue(key, out int firstFrame) && firstFrame == Player.frame;
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static void Hold(KeyCode key)
		{
			held.TryAdd(key, Player.frame);
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
		}

		internal static void Reset()
		{
			held.Clear();
			touches = new Touch[0];
		}
	}

	public static class Time
	{
		/// <summary>
		/// Time moves a fixed sixtieth of a second per frame, not by the clock as in Unity, so
		/// Player.Run(0.5f) runs 30 frames.
		/// </summary>
		public static float time => Player.frame / 60f;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static float value => generator.NextSingle();
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// A Texture2D is the file Resources/name.png beside the program, its size read from the PNG header.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			// Types other than Texture2D give null here. No pixels are read, only the PNG header's
			// width and height.
			if (typeof(T) != typeof(Texture2D) || !File.Exists(file))
			{
				return null;
			}
			byte[] header = new byte[24];
			using (FileStream stream = File.OpenRead(file))
			{
				stream.ReadExactly(header);
			}
			return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(20))) as T;
		}

		public static void UnloadUnusedAssets()
		{
		}
	}
}
