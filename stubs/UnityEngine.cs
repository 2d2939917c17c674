// Stand-in for the Unity engine (UnityEngine): a plain stand-in, not Unity. It holds only the members
// the game's scripts call, plus the host's calls in Engine (Frame, Run, Clear).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Any non-null object converts to true; Unity also turns destroyed objects false, which
		/// this stub has no notion of.
		/// </summary>
		public static implicit operator bool(Object o) => o is not null;
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Deactivation stops coroutines and calls OnDisable on woken behaviours below; unlike
		/// Unity, reactivation calls no OnEnable, and behaviours never woken get Awake only at the
		/// next Engine.Frame rather than at once.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was && !activeInHierarchy)
				Engine.Disabled(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			// A new MonoBehaviour gets Awake at the next Engine.Frame, not inside AddComponent as
			// in Unity for an active object.
			T c = new T { gameObject = this, name = name };
			components.Add(c);
			if (c is MonoBehaviour b)
				Engine.behaviours.Add(b);
			return c;
		}

		public bool CompareTag(string t) => tag == t;

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string t) => FindGameObjectsWithTag(t).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string t) => Engine.objects.Where(g => g.tag == t && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public bool CompareTag(string t) => gameObject.CompareTag(t);
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }

		public void SetParent(Transform p)
		{
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}

		public int childCount => children.Count;
		public int GetChildCount() => children.Count;
		public Transform GetChild(int i) => children[i];
		public Transform FindChild(string n) => children.FirstOrDefault(c => c.gameObject.name == n);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool woken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Engine.Routine { owner = this, body = routine };
			Engine.routines.Add(r);
			Engine.Step(r);
		}

		public void StopAllCoroutines()
		{
			foreach (var r in Engine.routines.Where(r => r.owner == this))
				r.stopped = true;
			Engine.routines.RemoveAll(r => r.owner == this);
		}

		public static void print(object message) => Console.WriteLine(message);
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The host's calls: frames, and a scene change.</summary>
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
			public int frame;
			public bool stopped;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Routine> routines = new List<Routine>();
		static int frameCount;

		/// <summary>Runs one frame of the given length: Awake, Start, Update, then coroutines.</summary>
		public static void Frame(float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> waking;
			while ((waking = behaviours.Where(b => !b.woken && b.gameObject.activeInHierarchy).ToList()).Count > 0)
				foreach (var b in waking)
				{
					b.woken = true;
					Call(b, "Awake");
				}
			foreach (var b in behaviours.ToList())
				if (b.woken && !b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (var b in behaviours.ToList())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					Call(b, "Update");
			// a wait ends once its seconds have passed, allowing for the rounding of summed frame times.
			foreach (var r in routines.ToList())
				if (!r.stopped && r.frame < frameCount && Time.time >= r.resumeAt - 0.001f)
					Step(r);
		}

		/// <summary>Runs frames of a fixed step for the given seconds.</summary>
		public static void Run(float seconds, float step = 0.05f)
		{
			for (float t = 0; t < seconds - 0.0001f; t += step)
				Frame(step);
		}

		/// <summary>Drops every object, as a scene change does.</summary>
		public static void Clear()
		{
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
		}

		internal static void Step(Routine r)
		{
			if (!r.body.MoveNext() || r.stopped)
			{
				routines.Remove(r);
				return;
			}
			r.frame = frameCount;
			r.resumeAt = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		internal static void Disabled(GameObject g)
		{
			foreach (var b in behaviours.Where(b => b.woken && IsUnder(b.gameObject, g)).ToList())
			{
				b.StopAllCoroutines();
				if (b.enabled)
					Call(b, "OnDisable");
			}
		}

		// o was active in the hierarchy under g: every object between them is active itself.
		static bool IsUnder(GameObject o, GameObject g) => o == g || (o.activeSelf && o.transform.parent != null && IsUnder(o.transform.parent.gameObject, g));

		static void Call(MonoBehaviour b, string method) =>
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(b, null);
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Int keys only, held in memory for the run; Unity also stores floats and strings and
		/// keeps its values on disk.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static void DeleteAll() => ints.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public static class Mathf
	{
		public static float Clamp01(float v) => Math.Clamp(v, 0f, 1f);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this * (1f / magnitude) : default;

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>The rotation that turns forward (0, 0, 1) onto the given direction, with world up kept up.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			Vector3 r = new Vector3(f.z, 0, -f.x).normalized;
			if (r.magnitude < 0.5f)
				r = new Vector3(1, 0, 0);
			Vector3 u = new Vector3(f.y * r.z - f.z * r.y, f.z * r.x - f.x * r.z, f.x * r.y - f.y * r.x);
			float trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				float s = MathF.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = MathF.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = MathF.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = MathF.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0)
			{
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			float wa = 1 - t, wb = t;
			if (dot < 0.9995f)
			{
				float angle = MathF.Acos(dot), sin = MathF.Sin(angle);
				wa = MathF.Sin((1 - t) * angle) / sin;
				wb = MathF.Sin(t * angle) / sin;
			}
			Quaternion q = new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
			float n = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		/// <summary>Rotates a vector.</summary>
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 c = new Vector3(u.y * v.z - u.z * v.y, u.z * v.x - u.x * v.z, u.x * v.y - u.y * v.x) * 2;
			return v + c * q.w + new Vector3(u.y * c.z - u.z * c.y, u.z * c.x - u.x * c.z, u.x * c.y - u.y * c.x);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }

	public class CharacterController : Collider
	{
		/// <summary>
		/// Move just adds the motion, with none of the collision or ground checks that Unity does.
		/// </summary>
		public void Move(Vector3 motion) => transform.position += motion;
	}

	public class RuntimeAnimatorController : Object { }
	public class AudioClip : Object { }
	public class Material : Object { }

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public string currentState;

		/// <summary>
		/// Play only records the state name, here and in Animation; no animation is evaluated,
		/// unlike Unity.
		/// </summary>
		public void Play(string state) => currentState = state;
	}

	public class Animation : Behaviour
	{
		public string currentState;

		public void Play(string state) => currentState = state;
	}

	public class Renderer : Component
	{
		Material[] mats = new Material[1];

		public Material[] materials { get => (Material[])mats.Clone(); set => mats = (Material[])value.Clone(); }
	}

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000f;
	}

	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public AudioClip lastPlayed;

		/// <summary>
		/// PlayOneShot only remembers the clip; nothing is heard.
		/// </summary>
		public void PlayOneShot(AudioClip clip) => lastPlayed = clip;
	}

	public class GUITexture : Behaviour { }

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
	public class HideInInspector : Attribute { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
		public float fillAmount = 1f;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene last asked for, kept for the host to build.</summary>
		public static string requested;

		/// <summary>
		/// Only prints and records the name; the host builds the scene after the current command
		/// ends, whereas Unity switches scenes itself.
		/// </summary>
		public static void LoadScene(string name)
		{
			Console.WriteLine("LoadScene " + name);
			requested = name;
		}
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float speed, acceleration;
	}
}
