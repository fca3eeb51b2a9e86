using UnityEngine;

public class EventManager : MonoBehaviour {

	UnityEngine.Random rand = new UnityEngine.Random ();

	public GameObject[] NormalEvents = new GameObject[1];

	public GameObject[] ActionEvents = new GameObject[1];

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameObject GetNormalEvent() {
		Debug.Log (NormalEvents.Length + "NE Length");
				// Integer Range excludes the maximum, so any index from 0 to Length-1 can be
				// picked.
				return NormalEvents [UnityEngine.Random.Range (0, NormalEvents.Length)];
}
}
