// The host: does what the engine's player does. It builds the scenes, runs frames of 1/30 s and
// reads the player's commands, one a line, from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public static class Host
{
	public static int Main(string[] args)
	{
		string lPrefs = "game.prefs";
		// Arguments are read in pairs, so a last flag with no value after it is never read, and an
		// unknown flag skips itself and the word after it. A --seed value that is not an integer
		// makes int.Parse throw before anything is built.
		for(int i = 0; i + 1 < args.Length; i += 2){
			if(args[i] == "--prefs") lPrefs = args[i + 1];
			else if(args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[i + 1]));
		}
		// The store is chosen before Scenes.build activates the boot object, so it is in place
		// before any script there runs. The relative default name resolves against the working
		// directory.
		PlayerPrefs.useFile(lPrefs);
		Scenes.build();
		string lLine;
		// The loop ends at the end of the input, when ReadLine gives null, or as soon as a command
		// has made the application quit. Any input left after that is never read.
		while(!Application.isQuitting && (lLine = Console.In.ReadLine()) != null){
			Console.WriteLine("> " + lLine);
			Console.Write(run(lLine));
		}
		return 0;
	}

	static float number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Carries out one command and gives back what it prints.</summary>
	public static string run(string command)
	{
		// Runs of spaces count as one separator. A blank line yields no words and prints nothing.
		// A command missing its arguments, such as "tap" alone, indexes past the array and throws.
		string[] w = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(w.Length == 0) return "";
		switch(w[0]){
		case "wait":
			// Seconds become whole frames: at 1/30 s a frame, "wait 0.5" runs round(15) = 15
			// frames, while "wait 0.01" rounds to 0 and runs none.
			frames((int)Math.Round(number(w[1]) / Time.deltaTime));
			return "";
		case "tap":
			GUITexture lItem = find(w[1]);
			if(lItem == null) return "no item " + w[1] + " on the screen\n";
			Rect r = lItem.screenRect;
			// The press goes to the centre of the item's rectangle: x 100, y 200, 80 by 50 gives
			// (140, 225). It is held for one frame and released at the same point on the next, so
			// the press and the release fall on separate frames.
			Input.setPointer(new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0), true);
			frames(1);
			Input.setPointer(Input.mousePosition, false);
			frames(1);
			return "";
		case "touch":
			// Screen fractions become pixels: "touch 0.5 0.25" on an 800 by 480 screen presses at
			// (400, 120). No frame runs here, so the press is seen by the next command that steps
			// frames and lasts until "release".
			Input.setPointer(new Vector3(number(w[1]) * Screen.width, number(w[2]) * Screen.height, 0), true);
			return "";
		case "release":
			Input.setPointer(Input.mousePosition, false);
			return "";
		case "key":
			// The name must match a KeyCode member exactly, case included, or Enum.Parse throws.
			Input.pressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			frames(1);
			return "";
		case "tilt":
			Input.acceleration = new Vector3(number(w[1]), number(w[2]), 0);
			return "";
		case "show":
			return show();
		}
		return "unknown command " + w[0] + "\n";
	}

	static void frames(int count)
	{
		// The loop stops early once the game quits, so a long wait does not keep stepping a game
		// that has ended.
		for(int i = 0; i < count && !Application.isQuitting; i++) Engine.step();
	}

	/// <summary>
	/// The bounds are inclusive, so an item exactly on an edge counts as on the screen, while a
	/// popup child at y 1.65 does not.
	/// </summary>
	static bool onScreen(Vector3 p) { return p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1; }

	/// <summary>The shown item of that name, on the screen.</summary>
	static GUITexture find(string name)
	{
		foreach(GameObject go in Engine.allGameObjects){
			GUITexture t = go.GetComponent<GUITexture>();
			// The first object in engine order that passes every test wins. An image of that name
			// without GUIItem is never tapped.
			if(go.name == name && go.GetComponent<GUIItem>() != null && t != null && t.isShown() && onScreen(go.transform.position)) return t;
		}
		return null;
	}

	/// <summary>The screen: open items managers, texts, buttons and images, the sight and the ducks.</summary>
	public static string show()
	{
		StringBuilder s = new StringBuilder();
		s.AppendFormat(CultureInfo.InvariantCulture, "== screen at {0:F1} s ==\n", Time.time);
		StringBuilder lManagers = new StringBuilder("managers:");
		StringBuilder lButtons = new StringBuilder("buttons:");
		StringBuilder lImages = new StringBuilder("images:");
		StringBuilder lTexts = new StringBuilder();
		StringBuilder lWorld = new StringBuilder();
		int lTrackers = 0;
		foreach(GameObject go in Engine.allGameObjects){
			if(!go.activeInHierarchy) continue;
			GUIItemsManager m = go.GetComponent<GUIItemsManager>();
			if(m != null) lManagers.Append(" " + go.name + "(" + m.meState + ")");
			Vector3 p = go.transform.position;
			GUIText t = go.GetComponent<GUIText>();
			// Texts faded fully out are left out. A partly faded one is tagged with its alpha, and
			// its line breaks become " / " so each text stays on one line.
			if(t != null && t.isShown() && onScreen(p) && t.color.a > 0){
				lTexts.Append("  " + go.name + ": " + t.text.Replace("\n", " / "));
				lTexts.Append(t.color.a < 1 ? string.Format(CultureInfo.InvariantCulture, " [alpha {0:F2}]\n", t.color.a) : "\n");
			}
			GUITexture g = go.GetComponent<GUITexture>();
			if(g != null && g.isShown() && onScreen(p)){
				GUIItemButton b = go.GetComponent<GUIItemButton>();
				string lTexture = g.texture == null ? "" : "=" + g.texture.name;
				// GUIItem objects are listed as buttons with their texture name, marked (off) only
				// when a GUIItemButton reports itself disabled. Markers named Tracker are only
				// counted. Other images are listed only if they have a texture or an Alpha name,
				// and an untextured one shows its alpha instead.
				if(go.GetComponent<GUIItem>() != null) lButtons.Append(" " + go.name + lTexture + (b != null && !b.isEnabled() ? "(off)" : ""));
				else if(go.name == "Tracker") lTrackers++;
				else if(g.texture != null || go.name.Contains("Alpha")) lImages.Append(" " + go.name + (g.texture == null ? string.Format(CultureInfo.InvariantCulture, "(alpha {0:F2})", g.color.a) : lTexture));
			}
			Cube c = go.GetComponent<Cube>();
			if(c != null) lWorld.Append("  cube " + go.name + " at " + p + "\n");
			NormalDuck d = go.GetComponent<NormalDuck>();
			// Ducks still on the hidden layer, which every camera made by Scenes.camera leaves
			// out, are not listed.
			if(d != null && go.layer != Scenes.HiddenLayer) lWorld.Append("  duck at " + p + " " + go.GetComponent<Animation>().playingClip + "\n");
		}
		s.Append(lManagers).Append('\n').Append(lTexts).Append(lButtons).Append('\n').Append(lImages).Append('\n');
		if(WeaponsManager.Instance != null){
			s.AppendFormat(CultureInfo.InvariantCulture, "  sight at {0} zoom {1}\n", WeaponsManager.Instance.mWeaponCamera.transform.position, WeaponsManager.Instance.mPlaySceanCamera.orthographicSize);
			s.Append("  trackers shown: " + lTrackers + "\n");
		}
		s.Append(lWorld);
		return s.ToString();
	}
}
