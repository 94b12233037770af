// Stand-in for the Unity engine: objects, components and the transform hierarchy.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here, as the cast throws for anything else. Unity
			// also accepts a component and then clones its whole GameObject.
			GameObject source = (GameObject)original;
			return source.Copy(source.name + "(Clone)");
		}

		public static void Destroy(Object obj)
		{
			Player.doomed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		readonly RectTransform rect;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform in this stub, whereas in Unity only UI objects
			// have one and the others a plain Transform.
			rect = Attach(new RectTransform());
			Player.objects.Add(this);
		}

		public Transform transform => rect;
		public bool activeSelf { get; private set; } = true;
		internal bool activeInHierarchy => activeSelf && (rect.parent == null || rect.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool wasActive = activeSelf;
			activeSelf = value;
			if (value && !wasActive)
			{
				// Deactivating calls no OnDisable here, unlike Unity. A behaviour not yet woken
				// gets its Awake only on the next Player.Frame, while Unity calls it on
				// activation.
				components.OfType<MonoBehaviour>().Where(b => b.woken && b.enabled).ToList().ForEach(b => Player.Call(b, "OnEnable"));
			}
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			// As Unity's serializer does, no [Serializable] class element of a public array is left null.
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				System.Type element = field.FieldType.GetElementType();
				if (field.FieldType.IsArray && element.IsClass && element.IsDefined(typeof(System.SerializableAttribute), false) && element != typeof(string) && field.GetValue(component) is System.Array array)
				{
					for (int i = 0; i < array.Length; i++)
					{
						array.SetValue(array.GetValue(i) ?? System.Activator.CreateInstance(element), i);
					}
				}
			}
			return component;
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				received |= Player.Call(b, methodName);
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name)
		{
			return Player.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		internal T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour b)
			{
				b.woken = false;
				Player.behaviours.Add(b);
			}
			return component;
		}

		internal GameObject Copy(string copyName)
		{
			GameObject copy = new GameObject(copyName) { activeSelf = activeSelf };
			copy.rect.localPosition = rect.localPosition;
			copy.rect.localScale = rect.localScale;
			copy.rect.sizeDelta = rect.sizeDelta;
			foreach (Component c in components.Where(c => c != rect))
			{
				copy.Attach(c.Copy());
			}
			foreach (Transform child in transform)
			{
				child.gameObject.Copy(child.gameObject.name).transform.SetParent(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform)
			{
				if (found == null && child.gameObject.activeSelf)
				{
					found = child.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool woken;

		public void StartCoroutine(IEnumerator routine)
		{
			Player.Step(new Player.Routine { owner = this, steps = routine });
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
		public Transform parent { get; private set; }
		public int childCount => children.Count;

		public Vector3 position
		{
			get
			{
				Vector3 origin = parent == null ? Vector3.zero : parent.position;
				return new Vector3(origin.x + localPosition.x, origin.y + localPosition.y, origin.z + localPosition.z);
			}
			set
			{
				Vector3 origin = parent == null ? Vector3.zero : parent.position;
				localPosition = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
			}
		}

		/// <summary>
		/// The local position is kept as it is. Unity's SetParent keeps the world position by
		/// default and changes the local one.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			parent?.children.Add(this);
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void SetAsFirstSibling()
		{
			parent?.children.Remove(this);
			parent?.children.Insert(0, this);
		}

		public void SetAsLastSibling()
		{
			parent?.children.Remove(this);
			parent?.children.Add(this);
		}

		public Transform Find(string name)
		{
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }

		public Vector2 anchoredPosition
		{
			get => localPosition;
			set => localPosition = new Vector3(value.x, value.y, localPosition.z);
		}
	}
}
