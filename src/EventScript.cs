using UnityEngine;

public class EventScript : MonoBehaviour {

	/// <summary>
	/// Compared against PlayerMovement.CurrFloor.
	/// </summary>
	public int Floor;

	/// <summary>
	/// Seconds the character must stay at the event before it completes.
	/// </summary>
	public float TimeNeeded;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
