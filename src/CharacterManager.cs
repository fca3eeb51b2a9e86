/*
 * Sends a character between randomly chosen normal events from the "Events" EventManager, walking
 * there through PlayerMovement and staying TimeNeeded seconds before picking another. An action
 * event set through SetActionEvent takes priority: normal-event progress pauses while the
 * character walks to and waits at the action, then resumes.
 */
using UnityEngine;

public class CharacterManager : MonoBehaviour {

	private EventManager em;

	private GameObject currentEvent;

	private GameObject actionEvent;

	public float elapsedEventTime;

	public float elapsedActionTime;

	public bool idle;

	// Use this for initialization
	void Start () {
		em = GameObject.Find ("Events").GetComponent<EventManager> ();
		elapsedEventTime = 0;
		elapsedActionTime = 0;

		idle = true;
	}
	
	// Update is called once per frame
	void Update () {
				// Normal events advance only while no action event is pending.
				if(actionEvent==null){
				if (idle) {
						currentEvent = em.GetNormalEvent ();
						gameObject.GetComponent<PlayerMovement> ().MoveTo (currentEvent.transform.position.x, currentEvent.GetComponent<EventScript> ().Floor);
						// idle false means currentEvent is set and is being walked to or waited
						// at.
						idle = false;
				
				} else if (gameObject.GetComponent<PlayerMovement> ().AtLocation (currentEvent.transform.position.x, currentEvent.GetComponent<EventScript> ().Floor)) {
						// Time counts only while at the location; with TimeNeeded 2 the event ends
						// after about 2 seconds of frames there.
						if (elapsedEventTime >= currentEvent.GetComponent<EventScript> ().TimeNeeded) {
								idle = true;
								elapsedEventTime = 0;
								currentEvent = null;
								
						} else {
								elapsedEventTime += Time.deltaTime;
						}
				}
				}else if (gameObject.GetComponent<PlayerMovement> ().AtLocation (actionEvent.transform.position.x, actionEvent.GetComponent<EventScript> ().Floor)) {
								Debug.Log("nlaesd");
								if(elapsedActionTime >= actionEvent.GetComponent<EventScript>().TimeNeeded) {
										elapsedActionTime = 0;
										actionEvent = null;
										// After the action finishes, the character returns to the
										// interrupted normal event; elapsedEventTime keeps its
										// earlier progress. If that event had just ended, idle picks
										// the next one.
										if (currentEvent != null) {
												gameObject.GetComponent<PlayerMovement>().MoveTo(currentEvent.transform.position.x, currentEvent.GetComponent<EventScript>().Floor);
										}
								} else {
										elapsedActionTime += Time.deltaTime;
								}
				}
	}

	/// <summary>
	/// Overwrites the current move goal at once; the normal event's goal is restored when the
	/// action finishes.
	/// </summary>
	public void SetActionEvent(GameObject go) {
				actionEvent = go;
				gameObject.GetComponent<PlayerMovement> ().MoveTo (actionEvent.transform.position.x, actionEvent.GetComponent<EventScript>().Floor);
		}
}
