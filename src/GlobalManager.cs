using UnityEngine;

public class GlobalManager : MonoBehaviour {

	public GameObject Hero;

	// Use this for initialization
	void Start () {
		// Layers 9 and 10 pass through each other for the whole session.
		Physics2D.IgnoreLayerCollision(9,10,true);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
