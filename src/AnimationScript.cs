using UnityEngine;

public class AnimationScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Animator>().SetFloat("Velocity", Mathf.Abs(GameObject.Find("Mom").GetComponent<Rigidbody2D>().velocity.x));
		// Negative x velocity turns the sprite 180 degrees; zero or positive velocity keeps the
		// default facing.
		if (GameObject.Find("Mom").GetComponent<Rigidbody2D>().velocity.x < 0) {
						transform.eulerAngles = new Vector3 (0, 180, 0);
				} else {
						transform.eulerAngles = Vector3.zero;
				}
	}
}
