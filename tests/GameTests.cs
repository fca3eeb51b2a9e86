/*
 * Drives the game end to end through Program.Start and Program.Run, with the same typed commands
 * the console takes, then finds objects by name to check their state. House seeds Random, starts
 * at the menu and clicks the play button, so each test begins in the freshly built house. Until
 * runs waits of 0.02 seconds until a condition holds or its time runs out. Each test calls
 * Program.Start, whose Engine.Load clears the previous scene, so no test sees another's objects.
 */
using System;
using UnityEngine;
using Xunit;

// The engine's state is static, so all tests stay in this one class and run one at a time.
// Pixel (X, Y) is world ((X-500)/50, (Y-250)/50).
public class GameTests {

	/// <summary>
	/// Seeds for Random.seed; the tests rely on seed 1 sending Mom to the kitchen first and seed 2
	/// to the bedroom first.
	/// </summary>
	const int KitchenFirst = 1, BedroomThenKitchen = 2;

	// Starts Play and clicks the menu's play button.
	static PlayerMovement House (int seed) {
		UnityEngine.Random.seed = seed;
		Program.Start ();
		// Pixel (500, 250) is world (0, 0), the Play button's centre; the house is built by the
		// end of this frame.
		Program.Run ("click 500 250");
		return Movement ("Hero");
	}

	static PlayerMovement Movement (string name) {
		return GameObject.Find (name).GetComponent<PlayerMovement> ();
	}

	static bool Until (Func<bool> condition, float seconds) {
		// At most seconds/0.02 waits; the final check means a condition met on the last wait still
		// counts.
		for (float t = 0; t < seconds && !condition (); t += Time.deltaTime)
			Program.Run ("wait 0.02");
		return condition ();
	}

	[Fact]
	public void MenuButtonShowsHoverAndLoadsTheHouse () {
		Program.Start ();
		SpriteRenderer button = GameObject.Find ("Play").GetComponent<SpriteRenderer> ();
		Program.Run ("mouse 500 250");
		Assert.Equal ("PlayButton3", button.sprite.name);
		Program.Run ("mouse 100 100");
		Assert.Equal ("PlayButton1", button.sprite.name);
		Program.Run ("click 500 250");
		Assert.Null (GameObject.Find ("Play"));
		Assert.NotNull (GameObject.Find ("Hero"));
	}

	[Fact]
	public void HeroWalksToTheClickOnHisFloor () {
		PlayerMovement hero = House (KitchenFirst);
		// World (3, -2.5), on floor 0, so the hero walks from x -2 to 3.
		Program.Run ("click 650 125");
		Program.Run ("wait 3");
		Assert.True (hero.AtLocation (3, 0));
		Assert.Equal (0, hero.rigidbody2D.velocity.x);
	}

	[Fact]
	public void HeroTakesTheNearerStairsToAnotherFloor () {
		PlayerMovement hero = House (KitchenFirst);
		// World (-2, 2.5) is on floor 1; staircase A at x -8 is 6 away against 10 for B, so the
		// hero comes out at A's top end (-8, 1).
		Program.Run ("click 400 375");
		Assert.True (Until (() => hero.CurrFloor == 1, 5));
		Assert.Equal (new Vector2 (-8, 1), (Vector2)hero.transform.position);
		Program.Run ("wait 3");
		Assert.True (hero.AtLocation (-2, 1));
	}

	[Fact]
	public void MomAnswersTheActionObjectTheHeroReaches () {
		PlayerMovement hero = House (KitchenFirst), mom = Movement ("Mom");
		// World (-6, -4), inside the TV's collider.
		Program.Run ("click 200 50");
		Assert.True (Until (() => mom.GoalX == -6, 5));
		Assert.True (hero.AtLocation (-6, 0));
		Assert.True (Until (() => mom.AtLocation (-6, 0), 10));
		// The TV takes 1 second: Mom is still there at 0.9 and has moved on to the kitchen (x 5)
		// by 1.1.
		Program.Run ("wait 0.9");
		Assert.Equal (-6, mom.GoalX);
		Program.Run ("wait 0.2");
		Assert.Equal (5, mom.GoalX);
	}

	// The TV fires in the frame that Mom ends her event, so she has no event to go back to.
	[Fact]
	public void MomAnswersAnActionThatFiresAsHerEventEnds () {
		PlayerMovement hero = House (KitchenFirst), mom = Movement ("Mom");
		CharacterManager manager = mom.GetComponent<CharacterManager> ();
		// World (-6, -1) is floor 0 but above the TV's box, so the hero walks under it without
		// using it.
		Program.Run ("click 200 200");
		Assert.True (Until (() => manager.elapsedEventTime >= 2, 8));
		Assert.True (hero.AtLocation (-6, 0));
		System.IO.TextWriter error = Console.Error;
		System.IO.StringWriter log = new System.IO.StringWriter ();
		// Debug.Log writes exceptions from messages to standard error while the frame goes on, so
		// the log is captured here.
		Console.SetError (log);
		Program.Run ("click 200 50");
		Assert.Equal (-6, mom.GoalX);
		Assert.True (Until (() => mom.GoalX != -6, 10));
		Console.SetError (error);
		Assert.DoesNotContain ("NullReferenceException", log.ToString ());
	}

	[Fact]
	public void MomWalksHerRoundOfEvents () {
		House (BedroomThenKitchen);
		PlayerMovement mom = Movement ("Mom");
		Assert.True (Until (() => mom.AtLocation (-5, 1), 15));
		Program.Run ("wait 1.9");
		Assert.True (mom.AtLocation (-5, 1));
		Assert.Equal (-5, mom.GoalX);
		Program.Run ("wait 0.2");
		Assert.Equal (5, mom.GoalX);
		Assert.Equal (0, mom.GoalFloor);
	}

	[Fact]
	public void MomsAnimationFollowsHerWalk () {
		House (BedroomThenKitchen);
		PlayerMovement mom = Movement ("Mom");
		Animator animator = mom.GetComponent<Animator> ();
		Program.Run ("wait 0.5");
		// Walking right reads 0 and walking left reads 180: Mom takes staircase B (4 away against
		// 12), then turns back toward x -5.
		Assert.Equal (3, animator.GetFloat ("Velocity"));
		Assert.Equal (0, mom.transform.eulerAngles.y);
		Assert.True (Until (() => mom.CurrFloor == 1, 5));
		Program.Run ("wait 1");
		Assert.Equal (3, animator.GetFloat ("Velocity"));
		Assert.Equal (180, mom.transform.eulerAngles.y);
		Assert.True (Until (() => mom.AtLocation (-5, 1), 8));
		Assert.Equal (0, animator.GetFloat ("Velocity"));
		Assert.Equal (0, mom.transform.eulerAngles.y);
	}

	[Fact]
	public void DoorSwingsFromItsOwnAngleWhileTheHeroOverlapsIt () {
		House (KitchenFirst);
		Transform door = GameObject.Find ("Door").transform;
		// Starting the door at 30 checks that it swings from its own angle: to -60 while the hero
		// stands at x 1, and back to 30 once he is at x 3.
		door.eulerAngles = new Vector3 (0, 30, 0);
		Program.Run ("click 550 125");
		Assert.True (Until (() => door.eulerAngles.y < 30, 2));
		Program.Run ("wait 0.4");
		Assert.True (door.eulerAngles.y > -60);
		Program.Run ("wait 1");
		Assert.Equal (-60, door.eulerAngles.y);
		Program.Run ("click 650 125");
		Program.Run ("wait 2");
		Assert.Equal (30, door.eulerAngles.y);
	}

	[Fact]
	public void RoomFadesInThenOutWhileMomIsInside () {
		House (KitchenFirst);
		GameObject room = GameObject.Find ("Room 0");
		Func<float> alpha = () => room.GetComponent<RoomScript> ().fColor.a;
		Program.Run ("wait 0.02");
		// Alpha rises 0.02 per frame, so it reaches full in about a second and can overshoot 1 by
		// one step.
		Assert.Equal (0.02f, alpha ());
		Program.Run ("wait 2");
		float full = alpha ();
		Assert.InRange (full, 1, 1.02f);
		Program.Run ("click 200 50");
		Assert.True (Until (() => alpha () < full, 8));
		float falling = alpha ();
		Program.Run ("wait 0.2");
		Assert.Equal (falling - 0.2f, alpha (), 3);
		// The room's material, the sofa and the painting all follow the room's fColor alpha.
		Assert.Equal (alpha (), room.GetComponent<MeshRenderer> ().materials [0].color.a);
		Assert.Equal (alpha (), GameObject.Find ("Sofa").GetComponent<MeshRenderer> ().material.color.a);
		Assert.Equal (alpha (), GameObject.Find ("Painting").GetComponent<SpriteRenderer> ().color.a);
	}

	// Rules the jobs rest on.

	[Fact]
	public void SpeedIsFullThenSlowsWithinDecelerationDist () {
		PlayerMovement hero = House (KitchenFirst);
		Program.Run ("click 650 125");
		Assert.Equal (4, hero.rigidbody2D.velocity.x);
		Assert.True (Until (() => hero.transform.position.x > 2.2f, 3));
		// Within DecelerationDist 1 of the goal, speed is the remaining distance times 4: at x 2.5
		// it is 0.5 × 4 = 2.
		Assert.Equal ((3 - hero.transform.position.x) * 4, hero.rigidbody2D.velocity.x, 4);
	}

	[Fact]
	public void AtLocationBoundsAreStrict () {
		PlayerMovement hero = House (KitchenFirst);
		Program.Run ("wait 0.02");
		Assert.True (hero.AtLocation (-2.05f, 0));
		// The hero is at -2 with a threshold of 0.1, so -2.05 counts, exactly 0.1 away does not,
		// and the wrong floor never counts.
		Assert.False (hero.AtLocation (hero.CurrX + hero.threshold, 0));
		Assert.False (hero.AtLocation (-2, 1));
	}

	[Fact]
	public void ClickWhereNoColliderIsMovesNobody () {
		PlayerMovement hero = House (KitchenFirst);
		// World (9.8, -2.5) is past the floor's edge at x 9, so nothing is hit and the hero stays
		// at -2.
		Program.Run ("click 990 125");
		Program.Run ("wait 1");
		Assert.Equal (-2, hero.transform.position.x);
	}
}
