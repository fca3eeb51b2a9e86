using UnityEngine;

public class RoomSprite : MonoBehaviour {

	public GameObject room;

	private RoomScript rs;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (rs == null) {
						rs = room.GetComponent<RoomScript> ();
				}

				// Same tint as RoomModel, applied to a sprite; room must have a RoomScript.
				GetComponent<SpriteRenderer> ().color = rs.fColor;

	}
}
