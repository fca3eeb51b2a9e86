// The start: does the engine's part, building the menu (level 0) and the house (level 1) in code and running frames from typed mouse commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Each line of standard input is one command for Run; the loop ends only when input ends, and
	/// Start comes first so that a scene and a camera exist.
	/// </summary>
	public static void Main () {
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
	}

	// Registers the scenes by build index and loads level 0.
	public static void Start () {
		Engine.Scenes = new List<Action> { BuildMenu, BuildHouse };
		// Engine.Load clears the previous objects, trigger pairs and hovered colliders before
		// building, so calling Start again restarts from a fresh menu.
		Engine.Load (0);
	}

	public static void Run (string line) {
		// An empty line or an unknown first word falls through the switch to the usage text; a
		// doubled space yields an empty word, which fails to parse.
		string[] words = line.Split (' ');
		try {
			switch (words [0]) {
			case "mouse":
			case "click":
				// The pointer stays where it was put for later frames, so a wait keeps hovering
				// there; the click's button state lasts only this frame, because Engine.Frame
				// clears it.
				Input.mousePosition = new Vector3 (Number (words [1]), Number (words [2]), 0);
				if (words [0] == "click")
					Input.buttonDown = "Fire1";
				Engine.Frame ();
				return;
			case "wait":
				// Seconds become whole frames of 0.02: wait 3 runs 150 frames, wait 0.9 runs 45,
				// and less than half a frame runs none.
				for (int frames = (int)Math.Round (Number (words [1]) / Time.deltaTime); frames > 0; frames--)
					Engine.Frame ();
				return;
			case "show":
				foreach (GameObject go in Engine.Objects)
					Console.WriteLine (Show (go));
				return;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
		}
		// Reached only when no case returned: an unknown word, a missing argument or a number that
		// would not parse.
		Console.WriteLine ("commands: mouse X Y, click X Y (pixels), wait SECONDS, show");
	}

	// Stands in for the renderer.
	static string Show (GameObject go) {
		string line = go.name + " x=" + Text (go.transform.position.x) + " y=" + Text (go.transform.position.y) + " rot=" + Text (go.transform.eulerAngles.y);
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer> ();
		MeshRenderer mesh = go.GetComponent<MeshRenderer> ();
		Animator animator = go.GetComponent<Animator> ();
		if (sprite != null && sprite.sprite != null)
			line += " sprite=" + sprite.sprite.name;
		if (sprite != null || mesh != null)
			line += " alpha=" + Text (sprite != null ? sprite.color.a : mesh.material.color.a);
		if (animator != null)
			line += " Velocity=" + Text (animator.GetFloat ("Velocity"));
		return line;
	}

	static float Number (string word) {
		// Invariant culture, so 0.5 parses on any machine and 0,5 gives a FormatException.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static string Text (float number) {
		return number.ToString ("0.00", CultureInfo.InvariantCulture);
	}

	// A box collider 1x1 where w is not given, none where w is 0.
	static GameObject Make (string name, float x, float y, string tag = "Untagged", float w = 1, float h = 1) {
		// Constructing the object adds it to Engine.Objects, so creation order is also the order
		// in which its behaviours get Start and Update.
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		go.tag = tag;
		if (w > 0)
			go.AddComponent<BoxCollider2D> ().size = new Vector2 (w, h);
		return go;
	}

	// Pixel (X, Y) is world ((X-500)/50, (Y-250)/50).
	static void MainCamera () {
		// With the default orthographicSize 5 and a height of 500, one pixel is 10/500 = 0.02
		// units from the centre (500, 250): pixel (650, 125) is world (3, -2.5).
		Camera camera = Make ("Main Camera", 0, 0, w: 0).AddComponent<Camera> ();
		camera.pixelWidth = 1000;
		camera.pixelHeight = 500;
	}

	static void BuildMenu () {
		MainCamera ();
		// A 4x2 box at the origin covers pixels 400 to 600 across and 200 to 300 up.
		GameObject play = Make ("Play", 0, 0, w: 4, h: 2);
		Menu menu = play.AddComponent<Menu> ();
		menu.PlayButton1 = new Sprite { name = "PlayButton1" };
		menu.PlayButton2 = new Sprite { name = "PlayButton2" };
		menu.PlayButton3 = new Sprite { name = "PlayButton3" };
		play.AddComponent<SpriteRenderer> ().sprite = menu.PlayButton2;
	}

	static void BuildHouse () {
		MainCamera ();
		GameObject manager = Make ("GlobalManager", 0, 0, w: 0);
		GlobalManager global = manager.AddComponent<GlobalManager> ();
		manager.AddComponent<GlobalMouse> ();
		// Each floor box is 18x5: floor 0 spans y -5 to 0 and floor 1 spans y 0 to 5, both from x
		// -9 to 9.
		FloorScript floor0 = Floor (0, -2.5f), floor1 = Floor (1, 2.5f);
		GameObject[] a = Stairs ("A", -8), b = Stairs ("B", 8);
		// Floor 0 lists the bottom ends and floor 1 the top ends, with staircase A at x -8 and B
		// at x 8.
		floor0.StairsUp = new GameObject[] { a [0], b [0] };
		floor1.StairsDown = new GameObject[] { a [1], b [1] };
		global.Hero = Character ("Hero", -2, "Player", 9, 4);
		GameObject mom = Character ("Mom", 4, "Enemy", 10, 3);
		mom.AddComponent<CharacterManager> ();
		mom.AddComponent<Animator> ();
		mom.AddComponent<SpriteRenderer> ();
		mom.AddComponent<AnimationScript> ();
		EventManager events = Make ("Events", 0, 0, w: 0).AddComponent<EventManager> ();
		// Kitchen (floor 0, x 5) and Bedroom (floor 1, x -5) each take 2 seconds and have no
		// collider, so clicks pass through them.
		events.NormalEvents = new GameObject[] { Event (Make ("Kitchen", 5, -4, w: 0), 0, 2), Event (Make ("Bedroom", -5, 1, w: 0), 1, 2) };
		ActionObjectScript tv = Event (Make ("TV", -6, -4, "ActionObject"), 0, 1).AddComponent<ActionObjectScript> ();
		tv.Floor = 0;
		tv.parent = mom;
		// Half a unit wide at x 1, so a character at y -4 overlaps it while within 0.75 of x 1.
		Make ("Door", 1, -4, w: 0.5f).AddComponent<DoorScript> ();
		// Covers x -10 to 0 of floor 0; Sofa and Painting reach it through their room field.
		GameObject room = Make ("Room 0", -5, -2.5f, w: 10, h: 5);
		room.AddComponent<RoomScript> ();
		room.AddComponent<RoomChanger> ();
		room.AddComponent<MeshRenderer> ();
		GameObject sofa = Make ("Sofa", -3, -4, w: 0);
		sofa.AddComponent<MeshRenderer> ();
		sofa.AddComponent<RoomModel> ().room = room;
		GameObject painting = Make ("Painting", -4, -2, w: 0);
		painting.AddComponent<SpriteRenderer> ();
		painting.AddComponent<RoomSprite> ().room = room;
	}

	static FloorScript Floor (int number, float y) {
		FloorScript floor = Make ("Floor " + number, 0, y, "Floor", 18, 5).AddComponent<FloorScript> ();
		floor.FloorNumber = number;
		return floor;
	}

	// A staircase's two ends, on floor 0 and floor 1, each the other's OtherEnd.
	static GameObject[] Stairs (string letter, float x) {
		StairsScript bottom = Make ("Stairs " + letter + "0", x, -4, w: 0).AddComponent<StairsScript> ();
		StairsScript top = Make ("Stairs " + letter + "1", x, 1, w: 0).AddComponent<StairsScript> ();
		bottom.OtherEnd = top.gameObject;
		top.OtherEnd = bottom.gameObject;
		return new GameObject[] { bottom.gameObject, top.gameObject };
	}

	static GameObject Character (string name, float x, string tag, int layer, float maxSpeed) {
		// Characters stand at y -4 with a 1x1 box, and GoalX starts at their own x.
		GameObject go = Make (name, x, -4, tag);
		go.layer = layer;
		go.AddComponent<Rigidbody2D> ();
		PlayerMovement movement = go.AddComponent<PlayerMovement> ();
		movement.MaxSpeed = maxSpeed;
		movement.DecelerationDist = 1;
		movement.threshold = 0.1f;
		movement.GoalX = x;
		return go;
	}

	static GameObject Event (GameObject go, int floor, float timeNeeded) {
		EventScript script = go.AddComponent<EventScript> ();
		script.Floor = floor;
		script.TimeNeeded = timeNeeded;
		return go;
	}
}
