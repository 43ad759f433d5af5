/*
 * Builds each scene's objects in code and drives the game from text commands. Setup hands
 * Engine.Start the build list, whose builders create a scene's objects when that scene loads, and
 * Main passes each line of standard input to Execute until input ends or the game quits. Execute
 * turns a command into input state, a message or a scene request. Most commands then run one frame
 * so the game sees the input once. wait runs as many frames as fit its seconds, and show prints
 * state without running a frame.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using TouchControlsKit;
using Examples;

/// <summary>
/// The host's part: builds each scene's objects in code, loads scene 0 and runs frames from the
/// commands on standard input, one a line.
/// </summary>
public static class Program
{
	/// <summary>
	/// Every frame is 0.1 s of game time, so "wait 1.5" runs 15 frames.
	/// </summary>
	const float frameTime = 0.1f;

	public static void Main()
	{
		Setup();
		string line;
		// Application.Quit sets Engine.quit, which ends the loop as surely as the end of input,
		// where ReadLine returns null.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Execute(line);
		}
	}

	/// <summary>Sets the build list and loads scene 0.</summary>
	public static void Setup()
	{
		// The tuples' order is the build list, so the indexes of LoadLevel(int) and loadedLevel
		// follow it. Start loads scene 0 at once, so the main menu's objects exist when Setup
		// returns.
		Engine.Start(
			("MainMenu", () =>
			{
				GameObject camera = new GameObject("Main Camera");
				camera.AddComponent<AudioListener>();
				camera.AddComponent<mainMenu>();
			}),
			// The selection slides between the cars' slots, from car 0's at x 62.
			("CarSelection", () => new GameObject("CarSelection").AddComponent<carselection>().transform.position = new Vector3(62, 0, 0)),
			("Loading", () =>
			{
				GameObject loading = new GameObject("Loading");
				loading.AddComponent<loadingscreen>();
				loading.AddComponent<StartAppBackPlugin>();
			}),
			("LevelSelection", () => new GameObject("LevelSelection").AddComponent<levelSelection>()),
			("level1", Level),
			("level2", Level),
			("level3", Level),
			("CarExample", () =>
			{
				AddController("steeringWheel", ControllerAnchor.LowerLeft);
				AddController("moveJoystick", ControllerAnchor.LowerRight);
				GameObject car = new GameObject("Car");
				car.AddComponent<CharacterController>();
				car.AddComponent<CarMove>();
			}),
			("TwoDExample", () =>
			{
				AddController("shootButton", ControllerAnchor.LowerRight);
				GameObject player = new GameObject("Player");
				player.AddComponent<Animator>();
				player.AddComponent<TwoDPlayerControl>();
				GameObject gun = new GameObject("Gun");
				gun.transform.parent = player.transform;
				GameObject rocket = new GameObject("rocket");
				// Taking the rocket out of the scene's list keeps it from getting Start, Update or
				// OnGUI and from being found by name. It stays a template whose clones, named
				// "rocket(Clone)", do join the scene.
				Engine.objects.Remove(rocket);
				gun.AddComponent<TwoDGun>().rocket = rocket.AddComponent<Rigidbody2D>();
				// Added after the removal, it still gets Awake and stays on the template.
				// Instantiate copies every component but the Transform, so each clone carries it.
				rocket.AddComponent<rocketLifetime>();
			}));
	}

	static void Level()
	{
		startRace race = new GameObject("Race").AddComponent<startRace>();
		// Each car carries a Collider, so "send FinishLine OnTriggerEnter Vulcan" can hand the
		// finish line that car's Collider.
		race.player = AddCar("Vulcan", "PlayerCar");
		race.enemy = AddCar("Bullet350", "EnemyCar");
		new GameObject("FinishLine").AddComponent<finishline>();
		GameObject results = new GameObject("Results");
		results.AddComponent<levelComplete>();
		results.AddComponent<levelFailed>();
		GameObject perfect = new GameObject("Perfect");
		perfect.AddComponent<Animator>().SetBool("perfect", true);
		perfect.AddComponent<stopAnimation>();
	}

	static GameObject AddCar(string name, string tag)
	{
		GameObject car = new GameObject(name) { tag = tag };
		car.AddComponent<RCCCarControllerV2>();
		car.AddComponent<RCCAICarController>();
		car.AddComponent<Collider>();
		return car;
	}

	static void AddController(string name, ControllerAnchor anchor)
	{
		Controller controller = new GameObject(name).AddComponent<Controller>();
		// Setting the name after AddComponent is in time, because the controller first reads it in
		// Update, during a frame.
		controller.myName = name;
		controller.anchor = anchor;
	}

	/// <summary>Runs one command; an unknown one is reported and skipped.</summary>
	public static void Execute(string line)
	{
		// Dropping empty entries turns a blank line into no words, so FirstOrDefault gives null
		// and no frame runs.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					return;
				case "wait":
					// The seconds are rounded to whole frames, and the loop stops early once a
					// frame quits the game. A negative time runs none.
					for (int i = (int)Math.Round(Number(words[1]) / frameTime); i > 0 && !Engine.quit; i--)
					{
						Engine.Frame(frameTime);
					}
					return;
				case "click":
					// Frame clears clicked at its end, so only the one frame run below sees the
					// button pressed.
					GUI.clicked = words[1];
					break;
				case "key":
					Input.tapped = Enum.Parse<KeyCode>(words[1]);
					break;
				case "axis":
					// Axes and touches stay held with no frame run; they take effect in the next
					// frame.
					Input.axes[words[1]] = Number(words[2]);
					return;
				case "touch":
					Input.heldTouches.Add(new Vector2(Number(words[1]), Number(words[2])));
					return;
				case "release":
					Input.heldTouches.Clear();
					return;
				case "send":
					// A fourth word names the object whose Collider is passed. Without it, the
					// message gets null.
					Find(words[1]).SendMessage(words[2], words.Length > 3 ? Find(words[3]).GetComponent<Collider>() : null);
					break;
				case "load":
					// The frame run below still belongs to the old scene; the requested one loads
					// at that frame's end. Its objects then exist but have not yet run a frame.
					Application.LoadLevel(words[1]);
					break;
				case "show":
					Show();
					return;
				default:
					throw new ArgumentException("no such command");
			}
			Engine.Frame(frameTime);
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			// Missing words, bad numbers and unknown names, keys or objects end up here. Any other
			// exception passes the filter by and leaves Execute.
			Console.WriteLine("Unknown command '" + line + "': " + e.Message);
		}
	}

	static float Number(string word)
	{
		// With the invariant culture, "2.9" parses the same under any locale; other text throws
		// FormatException.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static GameObject Find(string name)
	{
		// Only objects in the scene's list are found, so the rocket template never is.
		return GameObject.Find(name) ?? throw new ArgumentException("no object " + name);
	}

	/// <summary>Prints the last frame's screen, the scene's objects and the PlayerPrefs.</summary>
	static void Show()
	{
		Console.WriteLine("Screen: " + string.Join(" | ", GUI.drawn));
		foreach (GameObject o in Engine.objects)
		{
			// Each line lists the object's disabled behaviours and its Animator's parameters.
			Console.WriteLine(o.name + " at " + o.transform.position + ", rotation " + o.transform.rotation.eulerAngles
				+ string.Concat(o.components.OfType<Behaviour>().Where(b => !b.enabled).Select(b => ", " + b.GetType().Name + " off"))
				+ string.Concat(o.components.OfType<Animator>().SelectMany(a => a.parameters).Select(p => ", " + p.Key + "=" + p.Value)));
		}
		Console.WriteLine("PlayerPrefs: " + string.Join(", ", PlayerPrefs.Values.Select(p => p.Key + "=" + p.Value)));
	}
}
