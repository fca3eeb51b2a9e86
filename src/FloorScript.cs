using UnityEngine;

public class FloorScript : MonoBehaviour {

	public GameObject GM;

	public int FloorNumber;

	/// <summary>
	/// PlayerMovement reads index 0 first, so the array used for travel must not be empty.
	/// </summary>
	public GameObject[] StairsDown = new GameObject[1];

	public GameObject[] StairsUp = new GameObject[1];

	// Use this for initialization
	void Start () {
		GM = GameObject.Find ("GlobalManager");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		Debug.Log("Floor " + FloorNumber + " MouseDown!");
	}
}
