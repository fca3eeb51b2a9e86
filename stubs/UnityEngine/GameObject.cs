// Stand-in for the Unity engine: game objects and their components; messages are found by name, private ones too.
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {

		internal List<Component> components = new List<Component> ();

		public string name;

		public string tag = "Untagged";

		public int layer;

		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public static GameObject Find (string name) {
			return Engine.Objects.Find (go => go.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		internal void Send (string message, params object[] args) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ())
				behaviour.Call (message, args);
		}
	}

	public class Component {

		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }

		public string name { get { return gameObject.name; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {

		public Vector3 position;

		/// <summary>
		/// In this stub, a plain field that reads back whatever was stored, such as -60; Unity
		/// derives eulerAngles from the rotation and reads back values from 0 to 360, so -60 would
		/// come back as 300.
		/// </summary>
		public Vector3 eulerAngles;
	}

	public class MonoBehaviour : Component {

		internal bool started;

		// An exception in a message is logged and the frame goes on.
		internal void Call (string message, params object[] args) {
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				if (method != null)
					method.Invoke (this, args);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
		}
	}
}
