// Stand-in for the Unity engine: its loop, which loads the scenes that the start registers by build index and runs frames.
using System;
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Engine {

		public static List<Action> Scenes = new List<Action> ();

		// The loaded scene's objects, in the order they were made.
		public static List<GameObject> Objects = new List<GameObject> ();

		internal static int levelToLoad = -1;

		public static void Load (int level) {
			Objects.Clear ();
			Physics2D.touching.Clear ();
			Input.hovered.Clear ();
			Scenes [level] ();
		}

		// Start on each new behaviour, then physics, then the mouse, then Update.
		public static void Frame () {
			foreach (MonoBehaviour behaviour in All<MonoBehaviour> ())
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
			Physics2D.Simulate ();
			Input.SendMouseMessages ();
			foreach (MonoBehaviour behaviour in All<MonoBehaviour> ())
				behaviour.Call ("Update");
			Input.buttonDown = null;
			int level = levelToLoad;
			levelToLoad = -1;
			if (level >= 0)
				Load (level);
		}

		internal static List<T> All<T> () where T : Component {
			return Objects.SelectMany (go => go.components.OfType<T> ()).ToList ();
		}
	}

	public static class Application {

		// Takes effect at the end of the frame.
		public static void LoadLevel (int index) {
			Engine.levelToLoad = index;
		}
	}

	public static class Time {

		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Debug {

		// Standard error, so that standard output stays the screen.
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public static class Input {

		// In pixels.
		public static Vector3 mousePosition;

		// The button that goes down in this frame, or null.
		public static string buttonDown;

		internal static List<Collider2D> hovered = new List<Collider2D> ();

		public static bool GetButtonDown (string buttonName) {
			return buttonName == buttonDown;
		}

		internal static void SendMouseMessages () {
			List<Collider2D> under = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint (mousePosition), Vector2.zero).Select (hit => hit.collider).ToList ();
			foreach (Collider2D collider in under) {
				collider.gameObject.Send ("OnMouseOver");
				if (GetButtonDown ("Fire1"))
					collider.gameObject.Send ("OnMouseDown");
			}
			foreach (Collider2D collider in hovered.Except (under))
				collider.gameObject.Send ("OnMouseExit");
			hovered = under;
		}
	}
}
