/*
 * Once armed with SetActive(true), checks each frame whether the "Hero" PlayerMovement is at this
 * object's x on Floor; DoAction then hands this object to the parent's CharacterManager and
 * disarms, so it fires once per arming.
 */
using UnityEngine;

public class ActionObjectScript : MonoBehaviour {

	private GameObject hero;

	public GameObject parent;

	private bool active;

	public int Floor;

	// Use this for initialization
	void Start () {
		hero = GameObject.Find("Hero");

		active = false;
	}
	
	// Update is called once per frame
	void Update () {
				if (active) {
						if (hero.GetComponent<PlayerMovement>().AtLocation(transform.position.x, Floor)) {
								Debug.Log ("Yo");
										DoAction();
						}
				}
	}

	public void SetActive(bool b) {
				Debug.Log ("Pipo");
				if (b) {
						active = true;
				} else {
						active = false;
				}
		}

	public void DoAction() {
				Debug.Log ("Henk");
				parent.GetComponent<CharacterManager> ().SetActionEvent (gameObject);
				SetActive (false);
	}
}
