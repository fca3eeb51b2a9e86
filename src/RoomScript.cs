using UnityEngine;

//works on the walls level
public class RoomScript : MonoBehaviour {

	public float FantasyLevel;

	public Color fColor;

	public bool Growing;



	// Use this for initialization
	void Start () {
		FantasyLevel = 0.0f;
		fColor = Color.white;
		Growing = true;
	}
	
	// Update is called once per frame
	void Update () {
		// A step of 0.02 per frame takes about 50 frames for a full fade; float sums may end
		// slightly past 0 or 1.
		if (Growing && FantasyLevel < 1.0f) {
			FantasyLevel += 0.02f;
		} else if (!Growing && FantasyLevel>0.0f) {
			FantasyLevel -= 0.02f;
		}


		// Only alpha changes; rgb stays as set in Start.
		fColor = new Color (fColor.r, fColor.g, fColor.b, FantasyLevel);
	}

	void OnTriggerEnter2D (Collider2D other) {
		// An enemy in the room reverses the fade, so alpha falls while it stays.
		if (other.gameObject.tag.Equals ("Enemy")) {
						Growing = false;
				}
	}

	void OnTriggerExit2D (Collider2D other){
		if (other.gameObject.tag.Equals ("Enemy")) {
						Growing = true;
				}
	}
}
