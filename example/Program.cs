using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MadLevelManager;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It builds the scenes, reads the player's input one command
/// a line from standard input, plays a frame after each and prints what the player sees.
/// </summary>
public static class Program {

	const float FrameTime = 1 / 50f;
	static bool quit;
	// The scene's objects that the player sees, in the order they were built.
	static readonly List<GameObject> shown = new List<GameObject> ();
	static readonly List<GameObject> zones = new List<GameObject> ();

	public static void Main () {
		quit = false;
		Application.quitting += () => quit = true;
		MadLevel.configuration = new[] { "Level 1", "Level 2" };
		Host.BuildScene = Build;
		SceneManager.LoadScene ("MainMenu");
		Host.Frame (FrameTime);
		Show ();
		for (string line; !quit && (line = System.Console.ReadLine ()) != null;) {
			System.Console.WriteLine ("> " + line);
			if (!Do (line.Trim ()))
				System.Console.WriteLine ("can't read: " + line);
			else if (!quit) {
				Host.Frame (FrameTime);
				Show ();
			}
		}
	}

	static bool Do (string line) {
		string[] words = line.Split (' ');
		string rest = line.Substring (words [0].Length).Trim ();
		RCC_CarControllerV3 car = Object.FindObjectOfType (typeof (RCC_CarControllerV3)) as RCC_CarControllerV3;
		switch (words [0]) {
		case "load":
			if (rest == "")
				return false;
			SceneManager.LoadScene (rest);
			return true;
		case "click":
			string[] names = rest.Split ('.');
			System.Type type = typeof (MainMenu).Assembly.GetType (names [0]);
			MethodInfo method = names.Length == 2 ? type?.GetMethod (names [1], System.Type.EmptyTypes) : null;
			Object script = type == null ? null : Object.FindObjectOfType (type);
			if (method == null || script == null)
				return false;
			method.Invoke (script, null);
			return true;
		case "drive":
			if (car == null || words.Length != 4 || !Number (words [1], out float gas) || !Number (words [2], out float steer)
				|| !System.Enum.TryParse (words [3], out RCC_CarControllerV3.IndicatorsOn indicator))
				return false;
			car.gasInput = gas;
			car.steerInput = steer;
			car.indicatorsOn = indicator;
			return true;
		case "engine":
			if (car == null || (rest != "on" && rest != "off"))
				return false;
			car.engineRunning = rest == "on";
			return true;
		case "enter":
		case "exit":
			// The engine sends trigger events only for a zone that is switched on.
			GameObject zone = zones.FirstOrDefault (z => z.name == rest && Active (z));
			if (car == null || zone == null)
				return false;
			car.gameObject.SendMessage (words [0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", zone.GetComponent<Collider> ());
			return true;
		case "wait":
			if (!Number (rest, out float seconds) || seconds < FrameTime)
				return false;
			for (int frame = 1; frame < System.Math.Round (seconds / FrameTime); frame++)
				Host.Frame (FrameTime);
			return true;
		}
		return false;
	}

	static bool Number (string text, out float value) {
		return float.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static bool Active (GameObject o) {
		for (Transform t = o.transform; t != null; t = t.parent)
			if (!t.gameObject.activeSelf)
				return false;
		return o != null;
	}

	static void Show () {
		System.Console.WriteLine ("scene: " + SceneManager.GetActiveScene ().name);
		foreach (GameObject o in shown.Where (Active)) {
			string line = "  " + o.name;
			Text text = o.GetComponent<Text> ();
			Image image = o.GetComponent<Image> ();
			Animation animation = o.GetComponent<Animation> ();
			if (text != null)
				line += ": " + text.text;
			if (image != null)
				line += ": " + image.sprite.name;
			if (animation != null && animation.isPlaying)
				line += " playing";
			if (!o.transform.position.Equals (default (Vector3)))
				line += " at " + o.transform.position;
			if (!o.transform.eulerAngles.Equals (default (Vector3)))
				line += " turned " + o.transform.eulerAngles;
			System.Console.WriteLine (line);
		}
	}

	// A shown object, such as a panel, a text, an image or a checkpoint.
	static GameObject Shown (string name, bool active = true, GameObject parent = null) {
		GameObject o = new GameObject (name);
		o.SetActive (active);
		o.transform.parent = parent?.transform;
		shown.Add (o);
		return o;
	}

	static Text ShownText (string name, bool active = true, GameObject parent = null) {
		return Shown (name, active, parent).AddComponent<Text> ();
	}

	static GameObject Zone (string name, string tag = "Untagged") {
		GameObject zone = new GameObject (name) { tag = tag };
		zone.AddComponent<Collider> ();
		zones.Add (zone);
		return zone;
	}

	static void Build (string scene) {
		shown.Clear ();
		zones.Clear ();
		if (scene == "MainMenu")
			BuildMenu ();
		else if (MadLevel.configuration.Contains (scene))
			BuildLevel ();
	}

	static void BuildMenu () {
		new GameObject ("Allads").AddComponent<Allads> ();
		MainMenu menu = new GameObject ("MainMenu").AddComponent<MainMenu> ();
		menu.MainPanel = Shown ("MainPanel");
		menu.rate = Shown ("rate", false);
		menu.exit = Shown ("exit", false);
		menu.settings = Shown ("settings", false);
		menu.VolOn = new Sprite { name = "VolOn" };
		menu.VolOff = new Sprite { name = "VolOff" };
		menu.Volume = Shown ("Volume").AddComponent<Button> ();
		menu.Volume.gameObject.AddComponent<Image> ().sprite = menu.VolOn;
	}

	static void BuildLevel () {
		new GameObject ("Allads").AddComponent<Allads> ();
		GameObject car = new GameObject ("Car");
		car.AddComponent<Rigidbody> ();
		GameController controller = car.AddComponent<GameController> ();
		controller.Rcc3 = car.AddComponent<RCC_CarControllerV3> ();
		controller.hint = ShownText ("hint", false);
		controller.Illegal = ShownText ("Illegal", false);
		controller.engineimg = Shown ("engineimg", false);

		PopWindows hud = new GameObject ("HUD").AddComponent<PopWindows> ();
		hud.Players = new[] { car };
		hud.TimerText = ShownText ("TimerText");
		hud.TotalScore = ShownText ("TotalScore");
		hud.misTxt = ShownText ("misTxt");
		hud.CanLevelUp = Shown ("CanLevelUp", false);
		hud.SmisTxt = ShownText ("SmisTxt", true, hud.CanLevelUp);
		hud.SSisTxt = ShownText ("SSisTxt", true, hud.CanLevelUp);
		hud.CanLevelfail = Shown ("CanLevelfail", false);
		hud.FmisTxt = ShownText ("FmisTxt", true, hud.CanLevelfail);
		hud.FSTxt = ShownText ("FSTxt", true, hud.CanLevelfail);
		hud.CanPause = Shown ("CanPause", false);
		hud.PmisTxt = ShownText ("PmisTxt", true, hud.CanPause);
		hud.PSisTxt = ShownText ("PSisTxt", true, hud.CanPause);

		foreach (string name in new[] { "Lane 1", "Lane 2", "Lane 3", "Red Halo", "Green Halo", "Yellow Halo" })
			Zone (name);
		Zone ("Parking", "Parking");
		CheckPoint checkPoint = new GameObject ("CheckPoints").AddComponent<CheckPoint> ();
		checkPoint.checkPoints = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			GameObject trigger = checkPoint.checkPoints [i] = Zone ("CheckPoint " + (i + 1), "CheckPoint");
			trigger.transform.parent = checkPoint.transform;
			trigger.SetActive (i == 0);
			shown.Add (trigger);
		}

		Shown ("Ground").AddComponent<GroundRotate> ();
		Shown ("MoveBy").AddComponent<SOmobileFX_MoveBy> ().moveby = new Vector3 (0, 0, 2);
		Shown ("Rotate").AddComponent<SOmobileFX_Rotate> ().rotation = new Vector3 (0, 45, 0);
		GameObject animated = Shown ("FlyOutAnim");
		animated.AddComponent<Animation> ();
		Shown ("FlyOut").AddComponent<SOMobileFXFlyOutGUI> ().animatedObject = animated;
		new GameObject ("FXBlock").AddComponent<FXBlock> ();
	}
}
