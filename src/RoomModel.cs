using UnityEngine;

public class RoomModel : MonoBehaviour {

	public GameObject room;

	private RoomScript rs;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
				// Looks up RoomScript once, then tints this mesh every frame.
				if (rs == null) {
						rs = room.GetComponent<RoomScript> ();
				}

				GetComponent<MeshRenderer> ().material.color = rs.fColor;
		}


}
