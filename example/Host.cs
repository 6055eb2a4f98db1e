// The example host: the part Unity and the game's scene files would play. It registers the six
// scenes in build order, builds each scene's objects in code, runs the frames, and turns the
// commands typed on standard input into taps, contacts and drags. It holds no game rule.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
	public static bool quit;

	static readonly Dictionary<string, string> contacts = new Dictionary<string, string> {
		["enter"] = "OnTriggerEnter", ["exit"] = "OnTriggerExit", ["hit"] = "OnCollisionStay", ["part"] = "OnCollisionExit"
	};

	public static void Main ()
	{
		Start ();
		Console.WriteLine (Show ());
		string line;
		while (!quit && (line = Console.ReadLine ()) != null) {
			Console.WriteLine ("> " + line);
			Console.WriteLine (Run (line) ?? Show ());
		}
	}

	/// <summary>Registers the scenes and opens the first one ("Loading" goes on to "MainMenu").</summary>
	public static void Start (string scene = "Loading")
	{
		SceneManager.SetBuild (("Loading", () => Application.LoadLevel ("MainMenu")), ("MainMenu", MainMenu),
			("carselection", CarSelectionScene), ("levelselection", LevelSelection), ("gameplay", Gameplay),
			("failcomplete", () => Script<failcomplete> ()));
		quit = false;
		Application.quitting -= Quit;
		Application.quitting += Quit;
		Application.LoadLevel (scene);
		Frames (1);
	}

	static void Quit () => quit = true;

	/// <summary>Carries out one command; returns the line to print in place of the screen (an error or a look), or null.</summary>
	public static string Run (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var command = words.FirstOrDefault () ?? "";
		var argument = words.Skip (1).FirstOrDefault ();
		if (command != "tap" && command != "wait" && command != "drag" && command != "look" && !contacts.ContainsKey (command))
			return $"error: unknown command '{line}'";
		if (argument == null)
			return $"error: {command} needs an argument";
		if (command == "tap")
			return Tap (argument);
		if (command == "look")
			return Look (argument);
		if (contacts.TryGetValue (command, out var message))
			return Contact (message, argument);
		if (!float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
			return $"error: {command} needs a number";
		if (command == "wait")
			Frames ((int)Math.Round (number * 60));
		else {
			Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 (number, 0) } };
			Frames (1);
			Input.touches = new Touch[0];
		}
		return null;
	}

	/// <summary>A button press: the public method of that name on an active script of the scene.</summary>
	static string Tap (string name)
	{
		foreach (var script in Object.FindObjectsOfType<MonoBehaviour> ().Where (s => s.enabled)) {
			var method = script.GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			if (method != null) {
				method.Invoke (script, null);
				Frames (1);
				return null;
			}
		}
		return $"error: no button '{name}' here";
	}

	/// <summary>A contact with the active object so tagged, given to every active object.</summary>
	static string Contact (string message, string tag)
	{
		var other = GameObject.FindWithTag (tag);
		if (!other)
			return $"error: nothing tagged '{tag}' here";
		object contact = message.StartsWith ("OnTrigger") ? other.GetComponent<Collider> () ?? other.AddComponent<Collider> () : new Collision (other);
		foreach (var obj in Object.FindObjectsOfType<GameObject> ())
			obj.SendMessage (message, contact);
		Frames (1);
		return null;
	}

	/// <summary>Where the first shown object of that name is and how it is turned, and its light,
	/// field of view, colour and sound where it has them.</summary>
	static string Look (string name)
	{
		var obj = Object.FindObjectsOfType<GameObject> ().FirstOrDefault (o => o.name == name);
		if (!obj)
			return $"error: nothing named '{name}' shown here";
		var line = $"{name} at {obj.transform.position} turned {obj.transform.eulerAngles}";
		if (obj.GetComponent<Light> () is Light light)
			line += "; light intensity " + light.intensity.ToString ("F2", CultureInfo.InvariantCulture);
		if (obj.GetComponent<Camera> () is Camera camera)
			line += "; field of view " + camera.fieldOfView.ToString ("F2", CultureInfo.InvariantCulture);
		if (obj.GetComponent<Renderer> () is Renderer renderer)
			line += "; colour " + renderer.material.color;
		if (obj.GetComponent<AudioSource> () is AudioSource sound)
			line += "; sound " + (sound.enabled ? "on" : "off");
		return line;
	}

	/// <summary>Runs frames, and one more after each that loaded a scene, so that it has started.</summary>
	public static void Frames (int count)
	{
		bool loaded = false;
		for (int i = 0; i < count; i++)
			loaded = SceneManager.RunFrame ();
		while (loaded)
			loaded = SceneManager.RunFrame ();
	}

	/// <summary>What the screen shows: the scene, its shown objects, texts, ads and any page opened.</summary>
	public static string Show ()
	{
		var lines = new List<string> { $"[{Application.loadedLevelName}] " + string.Join (" ", Object.FindObjectsOfType<GameObject> ().Select (o => o.name)) };
		lines.AddRange (Object.FindObjectsOfType<Text> ().Where (t => t.enabled).Select (t => $"  {t.gameObject.name}: {t.text}"));
		lines.Add ($"  banners: {string.Join (", ", AdsManager.Instance.banners)}; full-screen ad: {AdsManager.Instance.fullScreenAd ?? "none"}");
		if (Application.openedURL != null)
			lines.Add ("  opened " + Application.openedURL);
		if (quit)
			lines.Add ("  quit");
		Application.openedURL = null;
		return string.Join ("\n", lines);
	}

	static T Script<T> () where T : MonoBehaviour => Fill (new GameObject (typeof(T).Name).AddComponent<T> ());

	/// <summary>
	/// Gives each public or [SerializeField] field of the script that names an object, a component or
	/// an array of them (five) what the scene file would: new objects named after the field, hidden,
	/// under the script's object. A field set already is left as it is.
	/// </summary>
	static T Fill<T> (T script) where T : MonoBehaviour
	{
		foreach (var field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
			var type = field.FieldType.IsArray ? field.FieldType.GetElementType () : field.FieldType;
			if (!typeof(Object).IsAssignableFrom (type) || !field.IsPublic && !field.IsDefined (typeof(SerializeField)) || field.GetValue (script) != null)
				continue;
			if (field.FieldType.IsArray) {
				var array = Array.CreateInstance (type, 5);
				for (int i = 0; i < array.Length; i++)
					array.SetValue (Part (script, type, field.Name + i), i);
				field.SetValue (script, array);
			} else
				field.SetValue (script, Part (script, type, field.Name));
		}
		return script;
	}

	static object Part (Component owner, Type type, string name)
	{
		var part = new GameObject (name);
		part.SetActive (false);
		part.transform.parent = owner.transform;
		return type == typeof(GameObject) ? part : type == typeof(Transform) ? part.transform : part.AddComponent (type);
	}

	static void ShowAtStart (params GameObject[] objects)
	{
		foreach (var obj in objects)
			obj.SetActive (true);
	}

	static void MainMenu ()
	{
		var menu = Script<mainmenu> ();
		ShowAtStart (menu.menupanel, menu.sound);
		Script<ad> ();
	}

	static void CarSelectionScene ()
	{
		var selection = Script<CarSelection> ();
		ShowAtStart (selection.car_rates.gameObject, selection.highscoretext.gameObject);
		Script<FreeCoins> ();
	}

	static void LevelSelection () => ShowAtStart (Script<levelselection> ().panel1);

	static void Gameplay ()
	{
		// The health bar's object comes after the level and second bays, so its flags reach gameplay
		// in the next frame before a bay clears them; third bays are hidden while a flag is up.
		var game = Script<gameplay> ();
		ShowAtStart (game.cars [0], game.collisiontxt.gameObject, game.click, game.l13car1, game.l13car2);
		foreach (var car in game.cars)
			car.tag = "Player";
		game.click.AddComponent<AudioSource> ().enabled = false;
		game.hb.AddComponent<Image> ();
		game.hb.AddComponent<healthbar> ();
		foreach (var field in typeof(gameplay).GetFields ().Where (f => f.FieldType == typeof(GameObject))) {
			var obj = (GameObject)field.GetValue (game);
			if (Regex.IsMatch (field.Name, "^(level|secondpark|thirdpark)")) {
				var bay = obj.AddComponent<stay> ();
				bay.hb = game.hb;
				ShowAtStart (Fill (bay).block, bay.cubeblock);
			}
			// The wheels t1 to t16 belong to levels 13, 25 and 30, whose Start turns them.
			if (Regex.IsMatch (field.Name, @"^t\d+$")) {
				var number = int.Parse (field.Name.Substring (1));
				obj.transform.parent = (number <= 8 ? game.level13 : number <= 12 ? game.level25 : game.level30).transform;
				ShowAtStart (obj);
				obj.AddComponent<wheelrotation> ().enabled = false;
			}
		}
		foreach (var car in new[] { game.l13car1, game.l13car2 }) {
			car.transform.parent = game.level13.transform;
			var mover = car.AddComponent<BezierMover> ();
			mover.enabled = false;
			mover.speed = 5;
			ShowAtStart (Fill (mover).route.gameObject);
			mover.route.check = car == game.l13car2;
			foreach (var (x, z) in new[] { (0, 0), (20, 0), (20, 20), (0, 20) }) {
				var waypoint = new GameObject ("waypoint").transform;
				waypoint.parent = mover.route.transform;
				waypoint.position = new Vector3 (x, 0, z);
				mover.route.waypoints.Add (waypoint);
			}
			car.AddComponent<AIcollide> ();
		}
		Script<reverseparking> ();
		var camera = Script<CamRoate> ();
		camera.gameObject.AddComponent<Camera> ();
		camera.gameObject.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 5, -10);
		var siren = Script<OBDAVIO_LightsSiren> ();
		siren.sirenOn = true;
		ShowAtStart (siren.lightGroup1.Concat (siren.lightGroup2).Concat (siren.headLights).Select (light => light.gameObject).ToArray ());
		Script<Rotate> ();
		Script<rotate> ().speed = 90;
		var paint = Script<clrchnge> ();
		paint.mycolor = Color.red;
		paint.gameObject.AddComponent<Renderer> ();
		Script<Reporter> ().gameObject.AddComponent<ReporterGUI> ();
		foreach (var tag in new[] { "tyre1", "tyre2", "tyre3", "tyre4", "accident", "Finish", "reversepark", "rp", "collide" })
			new GameObject (tag).tag = tag;
	}
}
