using UnityEngine;

//works on the wall(one lvl under the roof and walls level)
public class RoomChanger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the room's fade colour each frame; needs a RoomScript on this object.
		GetComponent<MeshRenderer> ().materials [0].color = GetComponent<RoomScript>().fColor;

	}


}
