// Stand-in for the Unity engine: assets, built-in components, the web request and the Android
// bridge. Nothing is drawn or played: there is no screen, sound device or Java VM.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace UnityEngine
{
	public class Texture2D : Object
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public int width { get; }
		public int height { get; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, rect = rect };
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; }

		public static Camera main => Player.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
	}

	public class AudioSource : Behaviour
	{
		public bool mute { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; }
	}

	public class AnimationClip : Object
	{
		public float length { get; set; }
	}

	/// <summary>
	/// An HTTP GET, done when constructed, through the proxy that the http_proxy setting names.
	/// </summary>
	public class WWW
	{
		public WWW(string url)
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy");
			HttpClientHandler handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy), Proxy = string.IsNullOrEmpty(proxy) ? null : new WebProxy(proxy) };
			using HttpClient client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(5) };
			try
			{
				using HttpResponseMessage response = client.GetAsync(url).Result;
				text = response.Content.ReadAsStringAsync().Result;
				error = response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
		}

		public string text { get; }
		public string error { get; }
		public bool isDone => true;

		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class HideInInspector : Attribute
	{
	}

	/// <summary>
	/// Wraps a .NET object given by the host and calls its methods by name.
	/// </summary>
	public class AndroidJavaObject
	{
		readonly object target;

		public AndroidJavaObject(object target)
		{
			this.target = target;
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)Invoke(methodName, args);
		}

		object Invoke(string methodName, object[] args)
		{
			return target.GetType().GetMethod(methodName).Invoke(target, args);
		}
	}
}
