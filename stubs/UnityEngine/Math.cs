// Stand-in for the Unity engine: vectors, colours, Mathf and Random.
namespace UnityEngine {

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0, 0); } }

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = t < 0 ? 0 : t > 1 ? 1 : t;
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1, 1); } }
	}

	public static class Mathf {

		public static float Abs (float f) {
			return System.Math.Abs (f);
		}
	}

	public sealed class Random {

		static System.Random generator = new System.Random ();

		/// <summary>
		/// The same seed gives System.Random's sequence here, not the numbers Unity's own generator
		/// gives for that seed.
		/// </summary>
		public static int seed { set { generator = new System.Random (value); } }

		// Excludes max.
		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}
	}
}
