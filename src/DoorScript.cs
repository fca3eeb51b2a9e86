using UnityEngine;

public class DoorScript : MonoBehaviour {

	private Vector3 origRotation;
	
	public float rotTime;
	
	private float elapsedTime;

	// Use this for initialization
	void Start () {
		origRotation = transform.eulerAngles;
		rotTime = 0.5f;
		elapsedTime = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay2D (Collider2D other) {
		if (other.tag.Equals ("Enemy") || other.tag.Equals("Player")) {
						// The door swings from origRotation to 90 degrees less on y over rotTime
						// seconds of overlap, then holds.
						if (elapsedTime / rotTime <= 1) {
								elapsedTime += Time.deltaTime;
								transform.eulerAngles = Vector3.Lerp (origRotation, new Vector3 (origRotation.x, origRotation.y - 90, origRotation.z), elapsedTime / rotTime);
						}
				}
	}

	void OnTriggerExit2D (Collider2D other) {
				if (other.tag.Equals ("Enemy") || other.tag.Equals ("Player")) {
						// Leaving resets the swing, so the next entry starts again from the closed
						// angle.
						elapsedTime = 0.0f;
						transform.eulerAngles = origRotation;
				}
		}
}
