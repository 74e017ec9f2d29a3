// Stand-in for the Unity engine, the host of these scripts (not a rebuild): the members the
// scripts call, and a player loop. Engine.Frame() is one frame: Awake (once the scene is built),
// Start, Update, coroutines and due timers, OnGUI, scene loading, then the frame's destroys.
// Game time is simulated, a fixed step a frame. There is no renderer, audio device or Android side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 0.05f;
		public static bool quit;
		public static List<GameObject> objects = new List<GameObject>();
		private static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
		private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private static KeyCode? pressed;
		internal static AsyncOperation loading;

		/// <summary>The key is released during the next frame.</summary>
		public static void PressKey(KeyCode key)
		{
			Engine.pressed = key;
		}

		internal static void After(float seconds, Action action)
		{
			Engine.timers.Add(new KeyValuePair<float, Action>(Time.time + seconds, action));
		}

		internal static object Call(object target, string methodName)
		{
			string key = target.GetType().FullName + "." + methodName;
			MethodInfo method;
			if (!Engine.methods.TryGetValue(key, out method))
			{
				method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				Engine.methods[key] = method;
			}
			return method == null ? null : method.Invoke(target, null);
		}

		private static MonoBehaviour[] Active()
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}

		private static void Each(string message, Func<MonoBehaviour, bool> when)
		{
			foreach (MonoBehaviour behaviour in Engine.Active())
			{
				if (!behaviour.dead && behaviour.gameObject.activeInHierarchy && when(behaviour))
				{
					Engine.Call(behaviour, message);
				}
			}
		}

		public static void Frame()
		{
			Time.deltaTime = Engine.step;
			Time.time += Engine.step;
			Input.up = Engine.pressed;
			Engine.pressed = null;
			// Awake runs here, in the first frame after a component is added, with Start in the
			// same pass; Unity calls Awake inside AddComponent on an active object, so here
			// statics set in Awake stay null until Engine.Frame runs.
			Engine.Each("Awake", b => !b.awake && (b.awake = true));
			Engine.Each("Start", b => !b.started && (b.started = true));
			Engine.Each("Update", b => b.started);
			// Coroutines of an inactive object are skipped and resume when it is reactivated;
			// Unity stops a GameObject's coroutines when it is deactivated.
			foreach (MonoBehaviour behaviour in Engine.Active())
			{
				foreach (Routine routine in behaviour.routines.ToArray())
				{
					if (!behaviour.dead && behaviour.routines.Contains(routine) && routine.Ready() && !routine.Step())
					{
						behaviour.routines.Remove(routine);
					}
				}
			}
			foreach (KeyValuePair<float, Action> timer in Engine.timers.Where(t => t.Key <= Time.time).ToArray())
			{
				Engine.timers.Remove(timer);
				timer.Value();
			}
			Engine.Each("OnGUI", b => b.started);
			AsyncOperation op = Engine.loading;
			if (op != null && op.progress < 0.9f)
			{
				op.progress = Math.Min(0.9f, op.progress + 0.1f);
			}
			else if (op != null && op.allowSceneActivation)
			{
				// Every object is dropped on load, since this stub has no DontDestroyOnLoad; Unity
				// keeps objects marked with it.
				Engine.objects.ForEach(o => o.dead = true);
				Application.loadedLevel = op.level;
				op.progress = 1f;
				op.isDone = true;
				Engine.loading = null;
			}
			foreach (GameObject o in Engine.objects.Where(o => o.dead).ToArray())
			{
				Engine.objects.Remove(o);
				o.components.OfType<MonoBehaviour>().ToList().ForEach(b => b.dead = true);
				o.transform.parent = null;
			}
		}
	}

	internal class Routine
	{
		internal string name;
		private IEnumerator body;
		private float until;
		private AsyncOperation op;

		internal Routine(string name, IEnumerator body)
		{
			this.name = name;
			this.body = body;
		}

		internal bool Ready()
		{
			return Time.time >= this.until && (this.op == null || this.op.isDone);
		}

		internal bool Step()
		{
			if (!this.body.MoveNext())
			{
				return false;
			}
			WaitForSeconds wait = this.body.Current as WaitForSeconds;
			this.until = wait == null ? 0f : Time.time + wait.seconds;
			this.op = this.body.Current as AsyncOperation;
			return true;
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			// Only a GameObject is destroyed; destroying a component does nothing here, while
			// Unity removes that component.
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				gameObject.dead = true;
				gameObject.transform.children.ForEach(c => Object.Destroy(c.gameObject));
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool dead;
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return this.active; }
		}

		public bool activeInHierarchy
		{
			get { return this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			this.active = value;
		}

		public T GetComponent<T>()
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
			return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return this.gameObject.name; }
			set { this.gameObject.name = value; }
		}

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Transform parent
		{
			get { return this.parentTransform; }
			set
			{
				if (this.parentTransform != null)
				{
					this.parentTransform.children.Remove(this);
				}
				this.parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public Transform FindChild(string name)
		{
			return this.children.Find(c => c.name == name);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake;
		internal bool started;
		internal bool dead;
		internal List<Routine> routines = new List<Routine>();

		private void Begin(string name, IEnumerator body)
		{
			Routine routine = new Routine(name, body);
			if (routine.Step())
			{
				this.routines.Add(routine);
			}
		}

		public void StartCoroutine(IEnumerator routine)
		{
			this.Begin(null, routine);
		}

		public void StartCoroutine(string methodName)
		{
			this.Begin(methodName, (IEnumerator)Engine.Call(this, methodName));
		}

		public void StopCoroutine(string methodName)
		{
			this.routines.RemoveAll(r => r.name == methodName);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.After(time, () =>
			{
				if (!this.dead)
				{
					Engine.Call(this, methodName);
				}
			});
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static KeyCode? up;

		public static bool GetKeyUp(KeyCode key)
		{
			return Input.up == key;
		}
	}

	public enum RuntimePlatform { Android, WindowsEditor }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static RuntimePlatform platform
		{
			// Always Android here; Unity reports the platform actually running.
			get { return RuntimePlatform.Android; }
		}

		/// <summary>The build index of "mapN" is N; the level scenes are not part of this code, so the loaded scene is empty.</summary>
		public static AsyncOperation LoadLevelAsync(string name)
		{
			// Only names of the form mapN load, and N becomes the build index; any other name
			// throws FormatException, unlike Unity, which finds the scene by its name.
			Engine.loading = new AsyncOperation(int.Parse(name.Replace("map", string.Empty)));
			return Engine.loading;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public class AsyncOperation
	{
		public float progress;
		public bool isDone;
		public bool allowSceneActivation = true;
		internal int level;

		internal AsyncOperation(int level)
		{
			this.level = level;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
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

		public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f, 1f); } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", this.r, this.g, this.b, this.a);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>Kept in the file PlayerPrefs.txt in the working folder, so progress survives a restart.</summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";
		private static Dictionary<string, string> prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();

		private static void Set(string key, string value)
		{
			PlayerPrefs.prefs[key] = value;
			// Each set rewrites the whole file at once; Unity writes prefs to disk on Save or at
			// quit.
			File.WriteAllLines(file, PlayerPrefs.prefs.Select(p => p.Key + "\t" + p.Value));
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			return PlayerPrefs.prefs.TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			string value;
			return PlayerPrefs.prefs.TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.Set(key, value.ToString());
		}

		public static void SetFloat(string key, float value)
		{
			PlayerPrefs.Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void DeleteAll()
		{
			PlayerPrefs.prefs.Clear();
			File.Delete(file);
		}
	}

	public class AudioClip : Object
	{
	}

	/// <summary>No audio device here: nothing is heard.</summary>
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	/// <summary>The Android side is not here: a call is written to the log with its method and arguments.</summary>
	public class AndroidJavaObject
	{
		private string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject(this.className + "." + fieldName);
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Log("Android " + this.className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
