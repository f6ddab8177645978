// Stand-in for the Unity engine's objects (Object, GameObject, Component, MonoBehaviour, Transform)
// and, in Engine, for the part of the Unity player that runs a scene: its objects, frames and collisions.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		// src clones transforms only: the clone gets the original's name, tag and scale.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = ((Transform)original).gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.localScale = source.transform.localScale;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone.transform;
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public bool active { set { activeSelf = value; } }
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public ParticleSystem particleSystem { get { return components.OfType<ParticleSystem>().FirstOrDefault(); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		// Objects here have no parent, so the local position is the position.
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public void Rotate (float x, float y, float z) {
			rotation = rotation.Times(Quaternion.Euler(x, y, z));
		}
		public void Translate (float x, float y, float z) {
			position = position + rotation.Apply(new Vector3(x, y, z));
		}
	}

	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();

		// A new scene: no objects, no input, normal time, no level asked for. PlayerPrefs stay.
		public static void Reset () {
			objects.Clear();
			Input.keys.Clear();
			Input.touches.Clear();
			Time.timeScale = 1;
			Application.loadedLevelName = null;
			Handheld.vibrations = 0;
		}

		// One frame: Start on the scripts not yet started, then Update, then FixedUpdate, on the
		// scripts of active objects.
		public static void Step () {
			foreach (MonoBehaviour script in Scripts()) {
				if (!script.started) {
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in Scripts()) Call(script, "Update");
			foreach (MonoBehaviour script in Scripts()) Call(script, "FixedUpdate");
		}

		public static void Collide (GameObject target, GameObject other) {
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList()) Call(script, "OnCollisionEnter", new Collision(other));
		}

		static List<MonoBehaviour> Scripts () {
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		// Unity finds these methods by name, public or private.
		static void Call (MonoBehaviour script, string name, params object[] arguments) {
			MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(script, arguments);
		}
	}
}
