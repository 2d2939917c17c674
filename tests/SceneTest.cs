using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a new player: no objects, no PlayerPrefs, level 1, character 0.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		StaticVariables.Reset();
		StaticVariables.levelId = 1;
		StaticVariables.CharachterId = StaticVariables.WeaponId = 0;
		Time.timeScale = 1;
		SceneManager.requested = null;
	}

	protected static void Do(params string[] commands)
	{
		foreach (string c in commands)
			Host.Execute(c);
	}

	protected static GameController Main => Get<GameController>();

	/// <summary>Loads the gameplay scene on a level; past the intro, the objective panel is OKed.</summary>
	protected static void Play(int level, bool pastIntro = false)
	{
		StaticVariables.levelId = level;
		Do("load GamePlayNew");
		if (pastIntro)
			Do("wait 7.5", "click OkButtonFPSObjectivePanel");
	}

	protected static T Get<T>() => Scenes.Behaviours.OfType<T>().First();

	protected static bool Active(string name) => GameObject.Find(name);

	protected static string Text(string name) => Scenes.Behaviours.OfType<UnityEngine.UI.Text>().First(t => t.name == name).text;
}
