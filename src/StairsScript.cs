using UnityEngine;

public class StairsScript : MonoBehaviour {

	/// <summary>
	/// The staircase at the other end, on the floor above or below.
	/// </summary>
	public GameObject OtherEnd;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//puts the character at the other end of the staircase
	public void UseStairs(GameObject go) {
				go.transform.position = OtherEnd.transform.position;
		}
}
