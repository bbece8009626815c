// Stand-in for the rest of the Unity engine that the game's scripts call: time, input, prefs, the
// application, the handheld device, logging, physics raycasts, components and attributes. Not Unity:
// what would reach the device or the screen is printed instead.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }

namespace UnityEngine {

	public static class Time {
		public static float deltaTime;
	}

	public enum KeyCode { Escape, C }

	public static class Input {
		// True in the frame for which the host pressed the key.
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static int GetInt(string key) { return prefs.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
	}

	public static class Application {
		public static string loadedLevelName = string.Empty;

		// Drops every object but those kept with DontDestroyOnLoad, then the host builds the level.
		public static void LoadLevel(string name) {
			foreach (GameObject go in Engine.scene.ToArray()) {
				if (!go.persistent) Object.Destroy(go);
			}
			loadedLevelName = name;
			Console.WriteLine("Application.LoadLevel: " + name);
			Engine.buildScene?.Invoke(name);
		}

		public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL: " + url); }

		public static void Quit() {
			Console.WriteLine("Application.Quit");
			Engine.quit = true;
		}
	}

	public enum AndroidActivityIndicatorStyle { InversedSmall }

	public static class Handheld {
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) { style = value; }
		public static void StartActivityIndicator() { Console.WriteLine("Handheld: activity indicator started, " + style); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public struct LayerMask {
		public int value;
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public struct RaycastHit {
		public float distance;
	}

	public static class Physics {
		// Hits the nearest SphereCollider of an active object on one of the mask's layers.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			direction = direction * (1 / MathF.Sqrt(Vector3.Dot(direction, direction)));
			foreach (GameObject go in Engine.scene) {
				SphereCollider sphere = go.GetComponent<SphereCollider>();
				if (sphere == null || !go.activeSelf || (layerMask & 1 << go.layer) == 0) continue;
				Vector3 toCenter = go.transform.position + sphere.center - origin;
				float along = Vector3.Dot(toCenter, direction);
				float inside = sphere.radius * sphere.radius - (Vector3.Dot(toCenter, toCenter) - along * along);
				if (inside < 0) continue;
				float distance = along - MathF.Sqrt(inside);
				if (distance >= 0 && distance <= maxDistance && distance < hitInfo.distance) hitInfo.distance = distance;
			}
			return hitInfo.distance <= maxDistance;
		}
	}

	public class SphereCollider : Component {
		public Vector3 center;
		public float radius = 0.5f;
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
	}

	public class AudioSource : Behaviour { }

	public class GUISkin : Object { }

	// The host steps a coroutine once a frame, whatever the wait.
	public class WaitForSeconds {
		public WaitForSeconds(float seconds) { }
	}

	public class TooltipAttribute : Attribute {
		public TooltipAttribute(string tooltip) { }
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) { }
	}
}
