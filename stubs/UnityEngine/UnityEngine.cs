// Stand-in for the Unity engine (UnityEngine): not a game engine, only the members that the game's
// scripts call, each doing what they need of it, and in Host the part that Unity plays: frames, keys
// and a log of what was played and opened.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Copies the object with its children and components; a component field that points into
		/// the copied tree points into the copy.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Clone(root, map);
			foreach (KeyValuePair<Object, Object> pair in map.Where(p => p.Key is Component))
			{
				for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(pair.Key);
						Object mapped;
						if (value is Object && map.TryGetValue((Object)value, out mapped))
							value = mapped;
						f.SetValue(pair.Value, value);
					}
				}
			}
			copy.transform.SetParent(null);
			foreach (Object c in map.Values)
				Host.Awake(c as Component);
			return map[original];
		}

		static GameObject Clone(GameObject original, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name);
			copy.SetActive(original.activeSelf);
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components.Skip(1))
				map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
			foreach (Transform child in original.transform.children.ToArray())
				Clone(child.gameObject, map);
			return copy;
		}

		/// <summary>
		/// Destroy takes effect at once here, marking the object and taking it out of the scene
		/// list, whereas Unity waits until the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				((Component)obj).gameObject.components.Remove((Component)obj);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
				Destroy(child.gameObject);
			foreach (Component c in go.components)
				c.destroyed = true;
			GameObject.scene.Remove(go);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// The components of active objects, in the order their objects were made.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
		}

		public override string ToString()
		{
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			// Every new object gets a RectTransform here, where Unity's new GameObject gets a
			// plain Transform. Scenes' cast of content's transform to RectTransform relies on
			// this.
			Attach(new RectTransform());
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Only the flag changes here. Unity also calls OnEnable or OnDisable, and runs the delayed
		/// Awake of components added while the object was inactive.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Attach((Component)Activator.CreateInstance(typeof(T)));
			// Awake runs at once even on an inactive object, whereas Unity puts it off until the
			// object first becomes active.
			Host.Awake(c);
			return c;
		}

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// A component without the method is passed over silently. Unity's SendMessage logs an
		/// error by default when no component receives the message.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke(c, new object[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Resume(this, routine);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			// World position is only the parents' positions plus the local one. Unity also applies
			// the parents' rotation and scale, so turned or scaled parents would place children
			// elsewhere there.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		internal IEnumerable<Transform> children { get { return GameObject.scene.Select(g => g.transform).Where(t => t.parentTransform == this); } }

		/// <summary>
		/// Keeps the world position, as Unity does by default.
		/// </summary>
		public void SetParent(Transform p)
		{
			Vector3 world = position;
			parentTransform = p;
			position = world;
		}

		/// <summary>
		/// Moves in self space, turned by the z angle.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			double a = localEulerAngles.z * Math.PI / 180;
			float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
			Translate(new Vector3(translation.x * cos - translation.y * sin, translation.x * sin + translation.y * cos, translation.z), Space.World);
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			if (relativeTo == Space.Self)
				Translate(translation);
			else
				position = position + translation;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	public enum Space { World, Self }

	public enum KeyCode { Escape }

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public void Normalize()
		{
			float m = (float)Math.Sqrt(x * x + y * y + z * z);
			this = m > 1E-05f ? this * (1 / m) : zero;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1) { }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>
		/// The upper bound is left out.
		/// </summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }
		/// <summary>
		/// The float form also leaves out max, since NextDouble stays below 1, whereas Unity's
		/// float Range can return max itself.
		/// </summary>
		public static float Range(float min, float max) { return min + (max - min) * (float)generator.NextDouble(); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play()
		{
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Host.played.Add(clip == null ? null : clip.name);
		}
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// The state last played, for whoever watches it.
		/// </summary>
		public string state;

		public void Play(string stateName)
		{
			state = stateName;
		}
	}

	public class Camera : Behaviour { }

	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera);
	}

	public static class Resources
	{
		/// <summary>
		/// Finds Resources/path.* beside the program: .txt gives a TextAsset, .png a Sprite, .wav an
		/// AudioClip and .prefab a GameObject outside the scene; nothing found gives null.
		/// </summary>
		public static Object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string name = Path.GetFileName(path);
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault() : null;
			switch (file == null ? null : Path.GetExtension(file))
			{
				case ".txt":
					return new TextAsset { name = name, text = File.ReadAllText(file) };
				case ".png":
					return new Sprite { name = name };
				case ".wav":
					return new AudioClip { name = name };
				case ".prefab":
					GameObject prefab = new GameObject(name);
					GameObject.scene.Remove(prefab);
					return prefab;
			}
			return null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// Records the scene's name and ends the objects of the scene before it; scenes are not
		/// written.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (GameObject go in GameObject.scene.ToArray())
				Object.Destroy(go);
		}

		public static void OpenURL(string url)
		{
			Host.opened.Add(url);
			Console.WriteLine("open " + url);
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keys.Contains(key);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the life of the process; Unity stores PlayerPrefs on
		/// disk, so there they last between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	/// <summary>
	/// The part of the host that Unity plays and no script names: frames, keys, and what was played
	/// and opened.
	/// </summary>
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float at;
		}

		static float time;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly List<string> played = new List<string>();
		public static readonly List<string> opened = new List<string>();

		/// <summary>
		/// The key is down in the next frame.
		/// </summary>
		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		/// <summary>
		/// Runs one frame of the given length: Start once on each behaviour of an active object, then
		/// Update, then the coroutines whose wait is over.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			time += seconds;
			keys.UnionWith(pressed);
			pressed.Clear();
			MonoBehaviour[] live = GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToArray();
			foreach (MonoBehaviour b in live)
				if (!b.destroyed && started.Add(b))
					Call(b, "Start");
			foreach (MonoBehaviour b in live)
				if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy)
					Call(b, "Update");
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed)
					routines.Remove(r);
				else if (r.at <= time)
				{
					routines.Remove(r);
					Resume(r.owner, r.body);
				}
			}
			keys.Clear();
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator body)
		{
			if (!body.MoveNext())
				return;
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add(new Routine { owner = owner, body = body, at = time + (wait == null ? 0 : wait.seconds) });
		}

		internal static void Awake(Component c)
		{
			if (c is MonoBehaviour)
				Call(c, "Awake");
		}

		static void Call(Component c, string method)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
				m.Invoke(c, null);
		}
	}
}
