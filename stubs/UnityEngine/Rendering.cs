// Stand-in for the Unity engine: the camera, and what a renderer would draw; there is no renderer and no art.
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine {

	public class Camera : Component {

		public float orthographicSize = 5;

		public int pixelWidth, pixelHeight;

		public static Camera main { get { return Engine.All<Camera> ().FirstOrDefault (); } }

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float unitsPerPixel = 2 * orthographicSize / pixelHeight;
			return new Vector3 (transform.position.x + (position.x - pixelWidth / 2f) * unitsPerPixel, transform.position.y + (position.y - pixelHeight / 2f) * unitsPerPixel, position.z);
		}
	}

	// A named blank placeholder: there is no art.
	public class Sprite {

		public string name;
	}

	public class SpriteRenderer : Component {

		public Sprite sprite;

		public Color color = Color.white;
	}

	public class Material {

		public Color color = Color.white;
	}

	public class MeshRenderer : Component {

		public Material[] materials = { new Material () };

		public Material material { get { return materials [0]; } }
	}

	public class Animator : Component {

		Dictionary<string, float> parameters = new Dictionary<string, float> ();

		public void SetFloat (string name, float value) {
			parameters [name] = value;
		}

		public float GetFloat (string name) {
			float value;
			parameters.TryGetValue (name, out value);
			return value;
		}
	}
}
