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
		ExternalInterfaceHandler.Instance.answerPurchasesForTest(false);
	}

	protected static void start(params (string key, int value)[] saved)
	{
		foreach((string key, int value) in saved) PlayerPrefs.SetInt(key, value);
		Scenes.build();
		Host.run("wait 5");
	}

	protected static void run(params string[] commands)
	{
		foreach(string c in commands) Host.run(c);
	}

	/// <summary>The text of the shown GUIText of that name.</summary>
	protected static string text(string name)
	{
		return Engine.allGameObjects.Where(g => g.name == name && g.activeInHierarchy && g.GetComponent<GUIText>() != null)
			.Select(g => g.GetComponent<GUIText>().text).LastOrDefault();
	}

	protected static T item<T>(string name) where T : Component
	{
		return Engine.allGameObjects.Where(g => g.name == name && g.activeInHierarchy).Select(g => g.GetComponent<T>()).LastOrDefault(c => c != null);
	}

	protected static string screen() { return Host.show(); }
}
