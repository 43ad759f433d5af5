// Stands in for the Unity engine: the host that loads the scenes and runs their frames, kept to
// what the game's scripts, the start and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's surface: the build list of scenes, the objects of the loaded scene and the frames.
	/// </summary>
	public static class Engine
	{
		public static (string name, Action build)[] scenes;
		public static List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static int next = -1;
		internal static List<Object> destroyed = new List<Object>();

		/// <summary>Sets the build list, clears what the last run left and loads scene 0.</summary>
		public static void Start(params (string name, Action build)[] buildList)
		{
			scenes = buildList;
			quit = false;
			Time.timeScale = 1f;
			Input.axes.Clear();
			Input.heldTouches.Clear();
			Load(0);
		}

		/// <summary>
		/// Runs one frame: Start and Update on each enabled behaviour, then OnGUI; what was destroyed
		/// goes and a requested scene loads at its end.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			GameObject[] scene = objects.ToArray();
			foreach (Component component in Active(scene))
			{
				if (!component.started)
				{
					component.started = true;
					Call(component, "Start");
				}
				Call(component, "Update");
			}
			GUI.drawn.Clear();
			foreach (Component component in Active(scene))
			{
				Call(component, "OnGUI");
			}
			GUI.clicked = null;
			Input.tapped = null;
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if (next >= 0)
			{
				Load(next);
			}
		}

		static void Load(int index)
		{
			next = -1;
			objects.Clear();
			Application.loadedLevel = index;
			Debug.Log("Scene " + scenes[index].name + " loaded");
			scenes[index].build();
		}

		static IEnumerable<Component> Active(GameObject[] scene)
		{
			return scene.SelectMany(o => o.components.ToArray()).Where(c => !(c is Behaviour b) || b.enabled);
		}

		/// <summary>Calls the component's method of that name, private or public, if it has one.</summary>
		internal static void Call(Component component, string methodName, object value = null)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			}
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Request(index, index);
		}

		public static void LoadLevel(string name)
		{
			Request(Array.FindIndex(Engine.scenes, s => s.name == name), name);
		}

		static void Request(int index, object scene)
		{
			if (index < 0 || index >= Engine.scenes.Length)
			{
				Debug.Log("Scene " + scene + " is not in the build list");
			}
			else
			{
				Engine.next = index;
			}
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Open URL " + url);
		}

		public static void Quit()
		{
			Debug.Log("Quit");
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
		public static int frameCount;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 800;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Keeps its values in PlayerPrefs.txt in the working directory, one key=value a line.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		internal static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = System.IO.File.Exists(file)
						? System.IO.File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save()
		{
			System.IO.File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
