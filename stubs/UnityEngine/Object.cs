// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform), with Engine as the host part that runs frames. Not Unity: only the members
// the game's scripts call, with Unity's meaning.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// Fake null: a destroyed object equals null and reads as false.
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : (object)a == (object)b;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object other) { return other is Object o && this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) {
			if (obj is GameObject go) {
				foreach (Component c in go.components) c.destroyed = true;
				Engine.scene.Remove(go);
			} else if (obj is Component c) {
				c.gameObject.components.Remove(c);
			}
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target) {
			((target as Component)?.gameObject ?? (GameObject)target).persistent = true;
		}

		public static T FindObjectOfType<T>() where T : Component {
			foreach (GameObject go in Engine.scene) {
				T found = go.activeSelf ? go.GetComponent<T>() : null;
				if (found != null) return found;
			}
			return null;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;
		internal bool persistent;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}

		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		// Find and FindGameObjectWithTag see active objects only.
		public static GameObject Find(string name) { return Engine.scene.Find(go => go.activeSelf && go.name == name); }
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.scene.Find(go => go.activeSelf && go.tag == tag); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		// The first step runs at once, each later one in a later frame.
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) Engine.coroutines.Add((this, routine));
		}
	}

	// The host part of the stand-in: the loaded scene and its frames.
	public static class Engine {
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(MonoBehaviour, IEnumerator)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static System.Action<string> buildScene;
		public static bool quit;

		// Awake on new behaviours, then Start, then Update on enabled ones, then a coroutine step.
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour b in Live()) {
				if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			}
			foreach (MonoBehaviour b in Live()) {
				if (b.enabled && !b.started) { b.started = true; Call(b, "Start"); }
			}
			foreach (MonoBehaviour b in Live()) if (b.enabled) Call(b, "Update");
			foreach ((MonoBehaviour b, IEnumerator routine) in coroutines.ToArray()) {
				if (b == null || !routine.MoveNext()) coroutines.Remove((b, routine));
			}
			keys.Clear();
		}

		// Starts over as a new launch: no objects, prefs, keys or coroutines.
		public static void Reset() {
			foreach (GameObject go in scene.ToArray()) Object.Destroy(go);
			coroutines.Clear();
			keys.Clear();
			PlayerPrefs.prefs.Clear();
			quit = false;
		}

		static IEnumerable<MonoBehaviour> Live() {
			foreach (GameObject go in scene.ToArray()) {
				foreach (Component c in go.components.ToArray()) {
					if (c is MonoBehaviour b && go.activeSelf && b) yield return b;
				}
			}
		}

		static void Call(MonoBehaviour b, string method) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (m != null && b) m.Invoke(b, null);
		}
	}
}
