// Stand-in of the Unity engine (UnityEngine), not Unity itself: its objects and components with
// the members that src/ calls, and Host, which does plainly what Unity does around them: the
// frame, messages found by name, coroutines, Instantiate, Destroy and the loading of levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public override string ToString()
		{
			return name;
		}

		// The clone gets copies of the original's components; references to the original or to
		// its components point at the clone's. Its Awake runs at once.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.active = source.active;
			clone.components = source.components.ConvertAll(c => c.Copy());
			foreach (Component component in clone.components)
			{
				foreach (FieldInfo field in component.GetType().GetFields())
				{
					object value = field.GetValue(component);
					int index = source.components.IndexOf(value as Component);
					if (value == source)
						field.SetValue(component, clone);
					else if (index >= 0)
						field.SetValue(component, clone.components[index]);
				}
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (MonoBehaviour behaviour in clone.components.OfType<MonoBehaviour>().ToList())
				Host.Wake(behaviour);
			return clone;
		}

		// The object goes at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj is GameObject)
				Host.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		public List<Component> components = new List<Component>();

		// A prefab is kept out of the scene: not updated, not found, only copied.
		public GameObject(string name, bool prefab = false)
		{
			this.name = name;
			AddComponent<Transform>();
			if (!prefab)
				Host.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)GetComponent(typeof(Transform)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public static GameObject Find(string name)
		{
			return Host.scene.Find(o => o.active && o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Host.scene.Find(o => o.active && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.scene.FindAll(o => o.active && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public Animation animation { get { return gameObject.animation; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		// Runs to the first yield at once.
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Step(new Host.Routine { owner = this, body = routine });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;

		// One fixed step of 0.02 s on a mass of 1, Unity's defaults.
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * 0.02f;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject found = GameObject.FindWithTag("MainCamera");
				return found == null ? null : found.GetComponent(typeof(Camera)) as Camera;
			}
		}

		// A perspective camera with fieldOfView and the screen's aspect; z along its forward.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float height = 2 * position.z * (float)Math.Tan(fieldOfView * Math.PI / 360);
			float width = height * Screen.width / Screen.height;
			Vector3 local = new Vector3((position.x / Screen.width - 0.5f) * width, (position.y / Screen.height - 0.5f) * height, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Material : Object
	{
	}

	public class Skybox : Component
	{
		public Material material;
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUITexture : Component
	{
		public Color color;

		// The rectangle is centred at position * screen size and sized localScale * screen size.
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 centre = transform.position;
			Vector3 size = transform.localScale;
			return Math.Abs(screenPosition.x - centre.x * Screen.width) <= size.x * Screen.width / 2
				&& Math.Abs(screenPosition.y - centre.y * Screen.height) <= size.y * Screen.height / 2;
		}
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Host.Print("play " + name);
		}
	}

	public class AnimationState
	{
		public float speed = 1;
		public int layer;
		public bool enabled;
	}

	public class Animation : Component
	{
		// Made on first use, so that a clone never shares its prefab's states.
		Dictionary<string, AnimationState> states;

		public AnimationState this[string name]
		{
			get
			{
				if (states == null)
					states = new Dictionary<string, AnimationState>();
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}

		// Plays the animation and stops the others of its layer.
		public void CrossFade(string animation)
		{
			AnimationState next = this[animation];
			foreach (AnimationState state in states.Values)
			{
				if (state.layer == next.layer)
					state.enabled = state == next;
			}
		}
	}

	// The host's side of the stand-in: what Unity's player does with the scripts.
	public static class Host
	{
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static readonly List<string> printed = new List<string>();
		public static bool quit;
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static string level;
		static List<Routine> routines = new List<Routine>();
		static float clock;

		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal float until;
		}

		public static void Print(string line)
		{
			Console.WriteLine(line);
			printed.Add(line);
		}

		// The scene's objects go and the builder registered under the name makes the new ones.
		public static void Load(string name)
		{
			scene.Clear();
			routines.Clear();
			level = null;
			levels[name]();
			Print("level " + name);
		}

		// A new run of the game: no scene, saved prefs, printed lines or held input.
		public static void Reset()
		{
			scene.Clear();
			routines.Clear();
			destroyed.Clear();
			printed.Clear();
			PlayerPrefs.prefs.Clear();
			level = null;
			quit = false;
			Time.timeScale = 1;
			Input.acceleration = Vector3.zero;
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.awoken)
					Wake(behaviour);
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.started)
					Send(behaviour, "Update");
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (!scene.Contains(routine.owner.gameObject))
					routines.Remove(routine);
				else if (clock >= routine.until)
					Step(routine);
			}
			foreach (GameObject o in scene)
			{
				if (o.active && o.rigidbody != null)
					o.transform.position = o.transform.position + o.rigidbody.velocity * Time.deltaTime;
			}
			scene.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if (level != null)
				Load(level);
			Input.mouseDown = false;
			Input.mouseUp = false;
			Input.keyDown = KeyCode.None;
			Input.touches = new Touch[0];
		}

		// OnTriggerEnter to both where either collider is a trigger, else OnCollisionEnter.
		public static void Contact(GameObject a, GameObject b)
		{
			Collider first = (Collider)a.GetComponent(typeof(Collider));
			Collider second = (Collider)b.GetComponent(typeof(Collider));
			if (first.isTrigger || second.isTrigger)
			{
				SendAll(a, "OnTriggerEnter", second);
				SendAll(b, "OnTriggerEnter", first);
			}
			else
			{
				SendAll(a, "OnCollisionEnter", new Collision { gameObject = b });
				SendAll(b, "OnCollisionEnter", new Collision { gameObject = a });
			}
		}

		public static void Pause(bool paused)
		{
			foreach (GameObject o in scene.ToArray())
				SendAll(o, "OnApplicationPause", paused);
		}

		internal static void Wake(MonoBehaviour behaviour)
		{
			behaviour.awoken = true;
			Send(behaviour, "Awake");
		}

		internal static void Step(Routine routine)
		{
			bool more = false;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
			}
			routines.Remove(routine);
			if (!more)
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.until = clock + (wait == null ? 0 : wait.seconds);
			routines.Add(routine);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		static void SendAll(GameObject o, string message, object argument)
		{
			foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToList())
				Send(behaviour, message, argument);
		}

		// Found by name, as Unity does; one that returns IEnumerator runs as a coroutine. An
		// exception is printed and the frame goes on, as in Unity.
		static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || !behaviour.gameObject.active)
				return;
			try
			{
				IEnumerator routine = method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : arguments, null) as IEnumerator;
				if (routine != null)
					behaviour.StartCoroutine(routine);
			}
			catch (Exception e)
			{
				Report(e);
			}
		}

		static void Report(Exception e)
		{
			Print(e.GetType().Name + ": " + e.Message);
		}
	}
}
