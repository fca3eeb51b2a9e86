// Stand-in for the Unity engine: 2D physics where every collider is a trigger box centred on its object; no solid collision, no gravity.
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine {

	public class Rigidbody2D : Component {

		public Vector2 velocity;
	}

	public class Collider2D : Component {
	}

	public class BoxCollider2D : Collider2D {

		public Vector2 size = new Vector2 (1, 1);

		internal bool Holds (Vector2 point) {
			return Mathf.Abs (point.x - transform.position.x) <= size.x / 2 && Mathf.Abs (point.y - transform.position.y) <= size.y / 2;
		}

		internal bool Overlaps (BoxCollider2D other) {
			return Mathf.Abs (other.transform.position.x - transform.position.x) < (size.x + other.size.x) / 2
				&& Mathf.Abs (other.transform.position.y - transform.position.y) < (size.y + other.size.y) / 2;
		}
	}

	public struct RaycastHit2D {

		public Collider2D collider;
	}

	public static class Physics2D {

		static HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)> ();

		internal static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();

		public static void IgnoreLayerCollision (int layer1, int layer2, bool ignore) {
			foreach ((int, int) pair in new[] { (layer1, layer2), (layer2, layer1) })
				if (ignore)
					ignoredLayers.Add (pair);
				else
					ignoredLayers.Remove (pair);
		}

		// Only a zero direction is passed: every collider that holds origin is hit.
		public static RaycastHit2D[] RaycastAll (Vector2 origin, Vector2 direction) {
			return Engine.All<BoxCollider2D> ().Where (c => c.Holds (origin)).Select (c => new RaycastHit2D { collider = c }).ToArray ();
		}

		// Moves each body by its velocity, then sends the trigger messages of pairs where one object has a body.
		internal static void Simulate () {
			foreach (Rigidbody2D body in Engine.All<Rigidbody2D> ()) {
				Vector3 p = body.transform.position;
				body.transform.position = new Vector3 (p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
			}
			List<BoxCollider2D> colliders = Engine.All<BoxCollider2D> ();
			HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					BoxCollider2D a = colliders [i], b = colliders [j];
					if ((a.rigidbody2D != null || b.rigidbody2D != null) && !ignoredLayers.Contains ((a.gameObject.layer, b.gameObject.layer)) && a.Overlaps (b))
						now.Add ((a, b));
				}
			foreach ((BoxCollider2D a, BoxCollider2D b) in now) {
				if (!touching.Contains ((a, b)))
					SendBoth ("OnTriggerEnter2D", a, b);
				SendBoth ("OnTriggerStay2D", a, b);
			}
			foreach ((BoxCollider2D a, BoxCollider2D b) in touching.Except (now))
				SendBoth ("OnTriggerExit2D", a, b);
			touching = now;
		}

		static void SendBoth (string message, BoxCollider2D a, BoxCollider2D b) {
			a.gameObject.Send (message, b);
			b.gameObject.Send (message, a);
		}
	}
}
