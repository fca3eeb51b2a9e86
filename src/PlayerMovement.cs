/*
 * Moves the character horizontally toward a goal set by MoveTo. On the goal floor it steers to
 * GoalX. On any other floor it picks the nearest up or down staircase of the current "Floor N"
 * object, steers there, and calls that staircase's StairsScript once within threshold. CurrFloor
 * comes from trigger contact with objects named "Floor N", and callers use AtLocation to test
 * arrival.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	public float GoalX;
	public float CurrX;
	public int GoalFloor;
	public int CurrFloor;

	public float MaxSpeed;
	public float DecelerationDist;

	public float threshold;

	public GameObject StairsTarget;


	// Use this for initialization
	void Start () {
		CurrX = gameObject.transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
		CurrX = transform.position.x;

		//maal van je dest
		if (CurrFloor == GoalFloor) { 
						// Both directions use one speed rule: MaxSpeed beyond DecelerationDist,
						// then scaled linearly by the remaining distance. With MaxSpeed 4,
						// DecelerationDist 2 and 0.5 units left, speed is 1. Within threshold it
						// stops.
						if (GoalX < CurrX - threshold) {
								if (CurrX - GoalX < DecelerationDist) {
										rigidbody2D.velocity = new Vector2 (-((CurrX - GoalX) / DecelerationDist) * MaxSpeed, 0);
								} else {
										rigidbody2D.velocity = new Vector2 (-MaxSpeed, 0);
								}
						} 
						else if (GoalX > CurrX + threshold) {
								if (GoalX - CurrX < DecelerationDist) {
										rigidbody2D.velocity = new Vector2 ((GoalX - CurrX) / DecelerationDist * MaxSpeed, 0);
								} else {
										rigidbody2D.velocity = new Vector2 (MaxSpeed, 0);
								}
						} else {
								rigidbody2D.velocity = Vector2.zero;
						}
				} 

		//van je verdieping
		if (CurrFloor != GoalFloor) { 
						if (CurrFloor < GoalFloor) { //go up >
								// Starts from the first entry and keeps the staircase with the
								// smallest absolute x distance; on a tie the earlier one stays.
								StairsTarget = GameObject.Find ("Floor " + CurrFloor).GetComponent<FloorScript> ().StairsUp [0];
								foreach (GameObject go in GameObject.Find ("Floor " + CurrFloor).GetComponent<FloorScript>().StairsUp) {
										if (Mathf.Abs (go.transform.position.x - CurrX) < Mathf.Abs (StairsTarget.transform.position.x - CurrX)) {
												StairsTarget = go;
										}
								}
						} else if (CurrFloor > GoalFloor) { //go down <
								StairsTarget = GameObject.Find ("Floor " + CurrFloor).GetComponent<FloorScript> ().StairsDown [0];
								foreach (GameObject go in GameObject.Find ("Floor " + CurrFloor).GetComponent<FloorScript>().StairsDown) {
										if (Mathf.Abs (go.transform.position.x - CurrX) < Mathf.Abs (StairsTarget.transform.position.x - CurrX)) {
												StairsTarget = go;
										}
								}
						}

						//once close enough at the stairs, move to next floor
						if (MoveToStairs ()) {
								StairsTarget.GetComponent<StairsScript>().UseStairs (gameObject);
								StairsTarget = null;
						}

				}
		}

	void OnTriggerStay2D (Collider2D other) {
		// Split() with no arguments splits on whitespace, so "Floor 2" gives "Floor" and "2";
		// int.Parse throws if the second part is not an integer.
		string[] strings = other.name.Split ();
		if (strings [0].Equals ("Floor")) {
			CurrFloor = int.Parse(strings [1]);
		}
	}
	
	//movement towards destination
	public void MoveTo(float x, int floor) {
				GoalX = x;
				GoalFloor = floor;
	}

	//movement towards staircase
	bool MoveToStairs (){
				if (StairsTarget.transform.position.x < CurrX - threshold) {
						if (CurrX - StairsTarget.transform.position.x < DecelerationDist) {
								rigidbody2D.velocity = new Vector2 (-((CurrX - StairsTarget.transform.position.x) / DecelerationDist) * MaxSpeed, 0);
						} else {
								rigidbody2D.velocity = new Vector2 (-MaxSpeed, 0);
						}
				} else if (StairsTarget.transform.position.x > CurrX + threshold) {
						if (StairsTarget.transform.position.x - CurrX < DecelerationDist) {
								rigidbody2D.velocity = new Vector2 ((StairsTarget.transform.position.x - CurrX) / DecelerationDist * MaxSpeed, 0);
						} else {
								rigidbody2D.velocity = new Vector2 (MaxSpeed, 0);
						}
				} else {
						rigidbody2D.velocity = Vector2.zero;
						return true;
				}
				return false;
		}

	//determines whether character is close enought at the location
	public bool AtLocation (float x, int floor) {
		// Comparisons are strict, so a point exactly threshold away does not count as arrived.
		return x > CurrX - threshold && x < CurrX + threshold && floor == CurrFloor;
		}
}
