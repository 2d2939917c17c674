// The objects each scene holds, with the scripts on them and their inspector values set, as the
// host builds them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>Every behaviour of the scene built last, in the order added.</summary>
	public static readonly List<Behaviour> Behaviours = new List<Behaviour>();

	public static readonly string[] CharachterNames = { "Jack", "Marco", "Viktor", "Sam", "Rico" };

	public static bool Build(string scene)
	{
		Behaviours.Clear();
		switch (scene)
		{
			case "CharacterSelection": CharacterSelection(); return true;
			case "LevelSelection": LevelSelection(); return true;
			default: return false;
		}
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent?.transform);
		g.SetActive(active);
		if (tag != null)
			g.tag = tag;
		return g;
	}

	static T Add<T>(GameObject g) where T : Component, new()
	{
		T c = g.AddComponent<T>();
		if (c is Behaviour b)
			Behaviours.Add(b);
		return c;
	}

	static Text Label(string name, GameObject parent, string text = "")
	{
		Text t = Add<Text>(Obj(name, parent));
		t.text = text;
		return t;
	}

	static GameObject Dialog(string name, string text, GameObject parent = null)
	{
		GameObject d = Obj(name, parent, false);
		Label(name + "Text", d, text);
		return d;
	}

	static void CharacterSelection()
	{
		var ui = Add<CharachterSelectionUI>(Obj("CharachterSelectionUI"));
		ui.Next = Obj("Next");
		ui.Previous = Obj("Previous");
		ui.Charachters = Enumerable.Range(0, 5).Select(i => Obj("Charachter" + i, null, i == 0)).ToArray();
		ui.CharcterLockedInst = Dialog("CharcterLockedInst", "This Charachter Is Locked... Buy It To Play.");
		ui.Lock = Obj("Lock", null, false);
		ui.PriceTag = Obj("PriceTag", null, false);
		Label("Price", ui.PriceTag, StaticVariables.CharacterPrice.ToString());
		ui.UnlockButton = Obj("UnlockButton", null, false);
		ui.NotEnoughCashInst = Dialog("NotEnoughCashInst", "Not Enough Cash... Play Levels To Earn More.");
		ui.PlayButton = Obj("PlayButton");
		ui.PauseButton = Obj("PauseButton");
		ui.UpperWatchVideoButton = Obj("UpperWatchVideoButton");
		ui.Loading = Obj("Loading", null, false);

		var info = Add<InfoChange>(Obj("InfoChange"));
		info.Name = Label("CharachterName", null);
		info.Names = CharachterNames;
	}

	static void LevelSelection()
	{
		var locks = Add<LevelLockControl>(Obj("LevelLockControl"));
		locks.LockImages = Enumerable.Range(1, 10).Select(i => Obj("Lock" + i)).ToArray();
		locks.LevelNames = Enumerable.Range(1, 10).Select(i => "Mission " + i).ToArray();
		locks.LevelNameTexts = Enumerable.Range(1, 10).Select(i => Label("LevelName" + i, null)).ToArray();

		var ui = Add<LevelSelectionUI>(Obj("LevelSelectionUI"));
		ui.LoadingScreen = Obj("LoadingScreen", null, false);
	}
}
