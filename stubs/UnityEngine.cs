// Stand-in for the Unity engine: not the engine, only the members the scripts call, plus Host, the small host
// side that Unity itself does (objects and scripts, frames, touches, contacts, keys, scene loads). No physics,
// rendering or sound: the host says when the ball touches something. Art is a named blank Sprite.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				Host.Remove(gameObject);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public bool activeSelf = true;

		public readonly Transform transform = new Transform();

		internal readonly List<Component> components = new List<Component>();

		internal bool kept;

		internal bool destroyed;

		/// <summary>
		/// Like Unity's, a new object belongs to the loaded scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			this.transform.gameObject = this;
			Host.Objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get
			{
				return !this.destroyed && this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);
			}
		}

		public virtual void SetActive(bool value)
		{
			this.activeSelf = value;
		}

		public virtual Component GetComponent(Type type)
		{
			return this.components.Find(type.IsInstanceOfType);
		}

		/// <summary>
		/// Adds a script and runs its Main (UnityScript's top-level code) and Awake.
		/// </summary>
		public virtual T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			Host.Call(component, "Main");
			Host.Call(component, "Awake");
			return component;
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public string tag
		{
			get { return this.gameObject.tag; }
		}

		public Collider2D collider2D
		{
			get { return (Collider2D)this.gameObject.GetComponent(typeof(Collider2D)); }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Transform parent;

		public Vector3 eulerAngles;

		public virtual void Rotate(Vector3 eulers)
		{
			this.eulerAngles = new Vector3(this.eulerAngles.x + eulers.x, this.eulerAngles.y + eulers.y, this.eulerAngles.z + eulers.z);
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Collider2D : Component
	{
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	/// <summary>
	/// Keeps its values in memory; a missing key, or one saved as another type, reads its default.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static float GetFloat(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : 0f;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static int GetInt(string key, int defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Like Unity's, the load takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Host.pending = name;
		}

		public static void LoadLevel(int index)
		{
			Host.pending = Host.SceneNames[index];
		}

		public static void Quit()
		{
			Host.HasQuit = true;
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keys.Contains(key);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 1280;

		public static int height = 720;
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	/// <summary>
	/// The host side that Unity itself does: scenes in build order, frames, and the messages it delivers.
	/// </summary>
	public static class Host
	{
		public static readonly List<string> SceneNames = new List<string>();

		public static readonly List<GameObject> Objects = new List<GameObject>();

		public static bool HasQuit;

		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		internal static string pending;

		/// <summary>
		/// Forgets every scene, object, key and saved value, as a fresh install would start.
		/// </summary>
		public static void Reset()
		{
			SceneNames.Clear();
			builders.Clear();
			Objects.Clear();
			keys.Clear();
			PlayerPrefs.values.Clear();
			pending = null;
			HasQuit = false;
			AudioListener.volume = 1f;
		}

		public static void AddScene(string name, Action build)
		{
			SceneNames.Add(name);
			builders[name] = build;
		}

		/// <summary>
		/// Every object not kept by DontDestroyOnLoad leaves, then the scene's builder creates its objects.
		/// </summary>
		public static void Load(string name)
		{
			foreach (GameObject gameObject in Objects.ToArray())
			{
				if (!gameObject.kept)
				{
					Remove(gameObject);
				}
			}
			Application.loadedLevelName = name;
			builders[name]();
		}

		public static GameObject Find(string name)
		{
			return Objects.Find(gameObject => gameObject.name == name);
		}

		/// <summary>
		/// Start once on each script before its first Update, then Update, on every active object.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (GameObject gameObject in Objects.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					if (gameObject.activeInHierarchy && !component.started)
					{
						component.started = true;
						Call(component, "Start");
					}
				}
			}
			foreach (GameObject gameObject in Objects.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					if (gameObject.activeInHierarchy && component.started)
					{
						Call(component, "Update");
					}
				}
			}
			keys.Clear();
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Load(name);
			}
		}

		public static void Touch(GameObject target)
		{
			Send(target, "OnMouseDown");
		}

		public static void Release(GameObject target)
		{
			Send(target, "OnMouseUp");
		}

		/// <summary>
		/// The ball enters the target's trigger.
		/// </summary>
		public static void Trigger(GameObject ball, GameObject target)
		{
			Send(target, "OnTriggerEnter2D", ball.GetComponent(typeof(Collider2D)));
		}

		public static void Collide(GameObject ball, GameObject target)
		{
			Send(target, "OnCollisionEnter2D", new Collision2D { gameObject = ball });
		}

		/// <summary>
		/// The key reads as pressed during the next frame.
		/// </summary>
		public static void Press(KeyCode key)
		{
			keys.Add(key);
		}

		internal static void Send(GameObject target, string message, params object[] args)
		{
			if (target.activeInHierarchy)
			{
				foreach (Component component in target.components.ToArray())
				{
					Call(component, message, args);
				}
			}
		}

		internal static void Call(Component component, string message, params object[] args)
		{
			MethodInfo method = component.GetType().GetMethod(message);
			if (method != null)
			{
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}

		internal static void Remove(GameObject gameObject)
		{
			gameObject.destroyed = true;
			Objects.Remove(gameObject);
		}
	}
}
