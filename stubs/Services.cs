// Stand-in for the Unity engine's services and components that the scripts use: Random, PlayerPrefs,
// Time, Input, Touch, Application, Handheld, TextMesh, Camera, AudioSource, ParticleSystem, Material,
// LayerMask and Collision. What the host holds or records is public for it to set or read.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Random {
		static readonly System.Random random = new System.Random();
		// The max is left out; an empty range gives min.
		public static int Range (int min, int max) {
			return max > min ? random.Next(min, max) : min;
		}
		// The max is included.
		public static float Range (float min, float max) {
			return min + (max - min) * (random.Next() / (float)(int.MaxValue - 1));
		}
		public static float RandomRange (float min, float max) {
			return Range(min, max);
		}
	}

	// Read from the file in the working directory when first used; Save writes it back.
	public static class PlayerPrefs {
		const string file = "playerprefs.txt";
		static readonly Dictionary<string, string> values = File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();
		public static int GetInt (string key) {
			string text;
			int value;
			return values.TryGetValue(key, out text) && int.TryParse(text, out value) ? value : 0;
		}
		public static void SetInt (string key, int value) {
			values[key] = value.ToString(CultureInfo.InvariantCulture);
		}
		public static void SetFloat (string key, float value) {
			values[key] = value.ToString(CultureInfo.InvariantCulture);
		}
		public static void Save () {
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
		public static void DeleteAll () {
			values.Clear();
		}
	}

	public static class Time {
		public static float timeScale = 1;
		// Each frame of the host lasts 1/50 of a second, scaled by timeScale.
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
	}

	public static class Input {
		// The keys held down and the touches on the screen, as the host sets them.
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static readonly List<Touch> touches = new List<Touch>();
		public static bool GetKey (string name) {
			return keys.Contains(name);
		}
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) {
			return touches[index];
		}
	}

	public struct Touch {
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public enum TouchPhase { Moved }

	public static class Application {
		// The level asked for last, for the host to load.
		public static string loadedLevelName;
		public static void LoadLevel (string name) {
			loadedLevelName = name;
		}
	}

	public static class Handheld {
		public static int vibrations;
		public static void Vibrate () {
			vibrations++;
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Camera : Component {
	}

	public class AudioSource : Component {
		public float pitch = 1;
		public int plays;
		public void Play () {
			plays++;
		}
	}

	public class ParticleSystem : Component {
		public int plays;
		public void Play () {
			plays++;
		}
	}

	public class Material : Object {
	}

	public struct LayerMask {
	}

	public class Collision {
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		internal Collision (GameObject other) {
			gameObject = other;
		}
	}
}
