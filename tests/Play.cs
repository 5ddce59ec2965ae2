using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the game as the host does, with fresh or given saved progress, and plays commands.
/// </summary>
public abstract class Play
{
	protected Play()
	{
		Engine.reset();
		PlayerPrefs.useFile(null);
		UnityEngine.Random.InitState(3);
		ExternalInterfaceHandler.Instance.answerPurchasesForTest(false);
	}

	protected static void start(params (string key, int value)[] saved)
	{
		foreach((string key, int value) in saved) PlayerPrefs.SetInt(key, value);
		Scenes.build();
		Host.run("wait 5");
	}

	/// <summary>Starts and opens a hunt with the rifle of that menu item.</summary>
	protected static void hunt(string rifle, params (string key, int value)[] saved)
	{
		start(saved);
		run("tap " + rifle, "wait 3");
	}

	/// <summary>Runs the commands and gives back what they printed.</summary>
	protected static string run(params string[] commands)
	{
		TextWriter lOut = Console.Out;
		StringWriter lCapture = new StringWriter();
		Console.SetOut(lCapture);
		try { foreach(string c in commands) lCapture.Write(Host.run(c)); }
		finally { Console.SetOut(lOut); }
		return lCapture.ToString();
	}

	/// <summary>The text of the shown GUIText of that name (the newest one).</summary>
	protected static string text(string name)
	{
		return Engine.allGameObjects.Where(g => g.name == name && g.activeInHierarchy && g.GetComponent<GUIText>() != null)
			.Select(g => g.GetComponent<GUIText>().text).LastOrDefault();
	}

	protected static T item<T>(string name) where T : Component
	{
		return Engine.allGameObjects.Where(g => g.name == name && g.activeInHierarchy).Select(g => g.GetComponent<T>()).LastOrDefault(c => c != null);
	}

	protected static string texture(string name) { return item<GUITexture>(name).texture.name; }

	protected static string[] managers()
	{
		return UnityEngine.Object.FindObjectsOfType<GUIItemsManager>().Select(m => m.name).ToArray();
	}

	/// <summary>A flying duck that the sight can reach, after waiting for one if need be.</summary>
	protected static NormalDuck reachableDuck()
	{
		for(int i = 0; i < 600; i++){
			NormalDuck d = UnityEngine.Object.FindObjectsOfType<NormalDuck>().FirstOrDefault(n => n.gameObject.layer == 9 && !n.Die && Math.Abs(n.transform.position.x) < 6);
			if(d != null) return d;
			Engine.step();
		}
		return null;
	}

	/// <summary>Puts the sight on a flying duck and fires.</summary>
	protected static NormalDuck shootDuck()
	{
		NormalDuck d = reachableDuck();
		WeaponsManager.Instance.mWeaponCamera.transform.position = new Vector3(d.transform.position.x, d.transform.position.y, -10);
		run("tap FireWeaponButtonForAccelaratoin");
		return d;
	}

	/// <summary>Puts the sight where no duck flies and fires.</summary>
	protected static void shootMiss()
	{
		WeaponsManager.Instance.mWeaponCamera.transform.position = new Vector3(0, 9, -10);
		run("tap FireWeaponButtonForAccelaratoin", "wait 0.6");
	}
}
