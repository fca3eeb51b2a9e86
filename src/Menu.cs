/*
 * Play button that shows PlayButton3 while hovered and PlayButton1 after the cursor leaves, and
 * loads scene index 1 on click.
 */
using UnityEngine;

public class Menu : MonoBehaviour {


	public Sprite PlayButton1;
	public Sprite PlayButton2;
	public Sprite PlayButton3;

	private SpriteRenderer myRenderer;

	public int actuState = 2;

	// Use this for initialization
	void Start () {
		myRenderer = gameObject.GetComponent<SpriteRenderer>();

	}
	
	// Update is called once per frame
	void Update () {

		// Only states 1 and 3 change the sprite; any other value leaves it as it is.
		if (actuState == 1) {
			myRenderer.sprite = PlayButton1;
				}
		if (actuState == 3) {
			myRenderer.sprite = PlayButton3;
				}
	}
	
	void OnMouseOver() {
		actuState = 3;
		Debug.Log("huidige actuState over");

	}

	void OnMouseDown() {
		Application.LoadLevel (1);
	}


	void OnMouseExit() {
		actuState = 1;
	}

}
