// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which can't be had here: only the
// members the game's scripts call, and a plain player loop that wakes, starts and updates them and
// runs their coroutines. It draws nothing, plays no sound and loads no scene's objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Scenes are never unloaded here, so every object already lasts.
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Step(routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		// Awake runs as soon as the component is added, as in Unity.
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
			{
				PlayerLoop.Add((MonoBehaviour)component);
			}
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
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

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
		}
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public void Rotate(Vector3 angles)
		{
			eulerAngles = new Vector3(Wrap(eulerAngles.x + angles.x), Wrap(eulerAngles.y + angles.y), Wrap(eulerAngles.z + angles.z));
		}

		public void Rotate(Vector3 angles, Space relativeTo)
		{
			Rotate(angles);
		}

		static float Wrap(float angle)
		{
			return (angle % 360 + 360) % 360;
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
	}

	public class Sprite : Object
	{
	}

	public static class Time
	{
		public static float deltaTime = PlayerLoop.FrameTime;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	// Kept as Key=Value lines in PlayerPrefs.txt in the working folder, so they last from run to run.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (File.Exists(FileName))
			{
				foreach (string line in File.ReadAllLines(FileName))
				{
					int split = line.IndexOf('=');
					if (split > 0)
					{
						prefs[line.Substring(0, split)] = line.Substring(split + 1);
					}
				}
			}
			return prefs;
		}

		public static bool HasKey(string key)
		{
			return Read().ContainsKey(key);
		}

		public static string GetString(string key)
		{
			string value;
			return Read().TryGetValue(key, out value) ? value : string.Empty;
		}

		public static int GetInt(string key)
		{
			int value;
			return int.TryParse(GetString(key), out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value.ToString();
			File.WriteAllLines(FileName, prefs.Select(pref => pref.Key + "=" + pref.Value));
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool isPlaying;
		float level = 1;

		public float volume
		{
			get { return level; }
			set { level = Math.Clamp(value, 0f, 1f); }
		}

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public class AsyncOperation
	{
		public float progress;
		public bool isDone;

		internal IEnumerator Load(int index)
		{
			while (progress < 0.9f)
			{
				yield return null;
				progress = Math.Min(progress + 0.05f, 0.9f);
			}
			yield return null;
			Application.loadedLevel = index;
			isDone = true;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		// The scenes are not written: only loadedLevel tells which one is loaded.
		public static AsyncOperation LoadLevelAsync(int index)
		{
			AsyncOperation operation = new AsyncOperation();
			PlayerLoop.Step(operation.Load(index));
			return operation;
		}

		// There is no browser: the address is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	// The player's loop at a fixed 1/60 s a frame: Start once before the first Update, Update every
	// frame, then the coroutines that are due. An exception is printed and the loop goes on.
	public static class PlayerLoop
	{
		public const float FrameTime = 1f / 60f;

		class Routine
		{
			public IEnumerator body;
			public int frame;
			public float time;
		}

		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static List<Routine> routines = new List<Routine>();
		static int frame;

		// Begins again from an empty scene, with no scene loaded.
		public static void Reset()
		{
			behaviours.Clear();
			started.Clear();
			routines.Clear();
			frame = 0;
			Application.loadedLevel = 0;
		}

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--)
			{
				frame++;
				foreach (MonoBehaviour behaviour in behaviours.ToArray())
				{
					if (behaviour.enabled)
					{
						if (started.Add(behaviour))
						{
							Call(behaviour, "Start");
						}
						Call(behaviour, "Update");
					}
				}
				List<Routine> due = routines.FindAll(routine => routine.frame < frame && routine.time <= frame * FrameTime + 0.0001f);
				routines.RemoveAll(due.Contains);
				due.ForEach(routine => Step(routine.body));
			}
		}

		internal static void Add(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
			Call(behaviour, "Awake");
		}

		// Runs a coroutine to its next yield; null and WaitForEndOfFrame go on next frame,
		// WaitForSeconds once that much time has passed.
		internal static void Step(IEnumerator body)
		{
			try
			{
				if (!body.MoveNext())
				{
					return;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				return;
			}
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add(new Routine { body = body, frame = frame, time = frame * FrameTime + (wait != null ? wait.seconds : 0) });
		}

		static void Call(MonoBehaviour behaviour, string method)
		{
			MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				found?.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
		public Color color = new Color(1, 1, 1, 1);
	}
}
