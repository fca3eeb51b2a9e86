/*
 * On each Fire1 press, casts a zero-length ray at the cursor's world point and handles every
 * collider hit: "ActionObject" tags arm that ActionObjectScript, and "Floor" tags send the Hero to
 * the cursor x on that floor's FloorNumber.
 */
using UnityEngine;

public class GlobalMouse : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetButtonDown ("Fire1")) {
						RaycastHit2D[] hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
		foreach(RaycastHit2D hit in hits){
				if (hit.collider.tag.Equals("ActionObject")) {
						Debug.Log (hit.collider.name);
						hit.collider.gameObject.GetComponent<ActionObjectScript>().SetActive(true);
				}
						
				if (hit.collider.tag.Equals("Floor")){
						GameObject.Find("Hero").GetComponent<PlayerMovement>().MoveTo(GetMouseWorldPosition().x, hit.collider.gameObject.GetComponent<FloorScript>().FloorNumber);
				}
		}
				}
	}

	public Vector2 GetMouseWorldPosition(){
				// ScreenToWorldPoint also gives a z, which is dropped here.
				Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				return new Vector2(pos.x, pos.y);
		}
}
