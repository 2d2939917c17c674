// The host's part: builds a scene's objects, runs frames and passes input, one command a line,
// from standard input or from the file named as the argument.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Each frame lasts 0.05 s of game time, so "wait 1" runs 20 frames and every other command
	/// advances by one frame of this length.
	/// </summary>
	public const float Step = 0.05f;

	public static void Main(string[] args)
	{
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		while ((line = input.ReadLine()) != null)
			if (line.Trim().Length > 0)
				Execute(line.Trim());
	}

	public static void Execute(string line)
	{
		Console.WriteLine("> " + line);
		// At most three words are kept: the third holds the rest of the line, spaces included, so
		// only the last argument may contain spaces.
		string[] w = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		switch (w[0])
		{
			case "load": Load(w[1]); break;
			case "click": Click(w[1]); break;
			case "enter": Trigger(w[1], w[2], "OnTriggerEnter"); break;
			case "exit": Trigger(w[1], w[2], "OnTriggerExit"); break;
			case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture), Step); break;
			case "set": Set(w[1], w[2]); break;
			case "show": Show(); break;
			default: Console.WriteLine("unknown command: " + w[0]); break;
		}
		// load runs its own first frame, wait runs its own frames and show only reads, so only the
		// other commands need one frame for their effects to be processed.
		if (w[0] != "load" && w[0] != "wait" && w[0] != "show")
			Engine.Frame(Step);
		// A LoadScene call made during this command is built now; the request is cleared first, so
		// one made during that load's own frame waits for the next command.
		string asked = SceneManager.requested;
		SceneManager.requested = null;
		if (asked != null)
			Load(asked);
	}

	static void Load(string scene)
	{
		Engine.Clear();
		if (!Scenes.Build(scene))
		{
			Console.WriteLine(scene + " is not part of this project.");
			return;
		}
		Engine.Frame(Step);
	}

	static void Click(string method)
	{
		// Active behaviours are searched in the order added, and only the first with a public
		// parameterless method of this name is invoked; later matches are not called.
		foreach (var b in Scenes.Behaviours.Where(b => b.gameObject.activeInHierarchy))
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
			if (m != null)
			{
				m.Invoke(b, null);
				return;
			}
		}
		Console.WriteLine("no active button calls " + method);
	}

	static void Trigger(string objectName, string tag, string message)
	{
		GameObject who = GameObject.Find(objectName), zone = GameObject.FindGameObjectWithTag(tag);
		if (!who || !zone)
		{
			Console.WriteLine("no active " + (who ? "zone tagged " + tag : objectName));
			return;
		}
		// entering moves the object into the zone, where it stays for the next physics step too.
		if (message == "OnTriggerEnter")
			who.transform.position = zone.transform.position;
		// Enter also sends OnTriggerStay right after; each behaviour on the object gets a message
		// only if it has a public method of that name taking a Collider.
		foreach (string m in message == "OnTriggerEnter" ? new[] { message, "OnTriggerStay" } : new[] { message })
			foreach (var b in Scenes.Behaviours.OfType<MonoBehaviour>().Where(b => b.gameObject == who))
				b.GetType().GetMethod(m, new[] { typeof(Collider) })?.Invoke(b, new object[] { zone.GetComponent<Collider>() });
	}

	static void Set(string field, string value)
	{
		// Sets a public static field of StaticVariables from text, converted to the field's type:
		// "set levelId 3" stores the int 3.
		FieldInfo f = typeof(StaticVariables).GetField(field);
		f.SetValue(null, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
	}

	static void Show()
	{
		foreach (var t in Scenes.Behaviours.OfType<Text>().Where(t => t.gameObject.activeInHierarchy))
			Console.WriteLine("  " + t.name + ": " + t.text);
		Console.WriteLine("  cash " + PlayerPrefs.GetInt(StaticVariables.Cash) + ", unlocked levels " + PlayerPrefs.GetInt(StaticVariables.LevelPrefs));
	}
}
