using System.Linq;
using RAIN.Navigation.Waypoints;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scene through the stand-in's frame loop, as the game joins the scripts.
public class JobTests {
	public JobTests() {
		Example.Build();
		Example.Frame("wait");
	}

	static PlayerScript Player => GameObject.Find("First Person Controller").GetComponent<PlayerScript>();

	[Fact]
	public void StartscriptSpawnsTheTenKeepsakesOnce() {
		Example.Frame("wait");
		Assert.Equal(10, Engine.Active().Count(g => g.GetComponent<foundObject>() != null));
		Assert.NotNull(GameObject.Find("Teacup"));
	}

	[Fact]
	public void TheHudCentresTheCrosshairAndHidesAndLocksTheCursor() {
		Assert.StartsWith("screen: crosshair (504, 376, 16, 16)\n", Example.Frame("wait"));
		Assert.True(Screen.lockCursor);
		Assert.False(Screen.showCursor);
	}

	[Fact]
	public void KeepsakeUnderTheCrosshairTurnsRedUntilItLeaves() {
		var pencil = GameObject.Find("Pencil");
		Assert.Contains("under the crosshair: Pencil, RGBA(1, 0, 0, 1)", Example.Frame("move 1 1 2"));
		Assert.Equal(Color.red, pencil.renderer.material.color);
		Example.Frame("move 0 1 2");
		Assert.Equal(new Color(1, 1, 1), pencil.renderer.material.color);
	}

	[Fact]
	public void ClickPicksUpAKeepsakeWithinTwoUnitsOnly() {
		Example.Frame("move 1 1 2");
		Example.Frame("click");
		Assert.NotNull(GameObject.Find("Pencil"));
		var pencil = GameObject.Find("Pencil").GetComponent<Pencil>();
		Example.Frame("move 1 1 3.5");
		Assert.Contains("found Pencil", Example.Frame("click"));
		Assert.Null(GameObject.Find("Pencil"));
		Assert.Same(pencil, Player.ob1);
		Assert.Equal(1, game.RessourceManager.objectsCollected);
		foreach (var x in new[] { 3, 5, 7 }) {
			Example.Frame($"move {x} 1 3.5");
			Example.Frame("click");
		}
		Assert.Equal(4, game.RessourceManager.objectsCollected);
		Assert.Equal("Scissors", Player.ob3.gameObject.name);
		Player.resetList();
		Assert.Null(Player.ob1);
	}

	[Fact]
	public void ReachingTheSphereMovesTheWaypointToThePlayer() {
		Example.Frame("move 3 1 3.5");
		Example.Frame("walk");
		var here = new Vector3(3, 1, 3.5f);
		Assert.Equal(here, GameObject.Find("EnemyRoute").GetComponent<WaypointRig>().WaypointSet.Waypoints.Single().position);
		Assert.Equal(here, GameObject.Find("waySphere(Clone)").transform.position);
	}

	[Fact]
	public void AfterAPickupTheNextCheckpointSwapsTheForm() {
		Example.Frame("move 1 1 3.5");
		Example.Frame("click");
		Assert.Contains("enemy: Enemy2(Clone) at (0, 1, 0)", Example.Frame("walk"));
		Assert.Null(GameObject.Find("Enemy1(Clone)"));
		Example.Frame("walk");
		Assert.Null(GameObject.Find("First Person Controller"));
	}

	[Fact]
	public void TheEnemysCubeOnThePlayerShowsTheCaughtScreenOverTheCrosshair() {
		var screen = Example.Frame("walk");
		Assert.Contains("player: disabled", screen);
		Assert.Contains("crosshair (504, 376, 16, 16) | caughtScreen (256, 128, 512, 512)", screen);
	}

	// A round: the move (and a click) picks up a keepsake or none, the enemy walks to the player, and
	// a click on the caught screen starts the next round.
	static void PlayRound(string move, int next) {
		Example.Frame(move);
		Example.Frame("click");
		Example.Frame("walk");
		Assert.Contains("caughtScreen", Example.Frame("walk"));
		var screen = Example.Frame("click");
		Assert.DoesNotContain("caughtScreen", screen);
		Assert.Contains($"player: at (0, 1, 0), round {next}, 0 collected", screen);
		Assert.Contains("enemy: Enemy1(Clone) at (0, 1, 20)", screen);
	}

	[Fact]
	public void AClickAfterEachRoundsCatchStartsTheNextRound() {
		PlayRound("move 1 1 3.5", 2);
		PlayRound("move 3 1 3.5", 3);
	}

	[Fact]
	public void AClickDismissesAnEmptyHandedCatch() {
		PlayRound("wait", 2);
	}

	[Fact]
	public void AtRound4ChoosingADreamEndsOnGoodGame() {
		PlayRound("move 1 1 3.5", 2);
		PlayRound("move -7 1 3.5", 3);
		PlayRound("wait", 4);
		var screen = Example.Frame("mouse 650 520");
		Assert.Contains("choiceTex", screen);
		Assert.Contains("button PencilImage (640, 512, 64, 64)", screen);
		Assert.Contains("\"This is my sister's pencil. She makes a lot of houses.\"", screen);
		Assert.Contains("button CombImage (640, 584, 64, 64)", screen);
		Assert.Contains("\"Mother combs my hair every day... it hurts, I hate it!\"", screen);
		Assert.Contains("goodGame", Example.Frame("click"));
		screen = Example.Frame("click");
		Assert.Contains("goodGame", screen);
		Assert.DoesNotContain("choiceTex", screen);
		Assert.DoesNotContain("badGame", screen);
	}

	[Fact]
	public void AtRound4ChoosingAKeepsakeThatIsNotADreamEndsOnBadGame() {
		PlayRound("move -7 1 3.5", 2);
		PlayRound("wait", 3);
		PlayRound("wait", 4);
		Example.Frame("mouse 650 520");
		Assert.Contains("badGame", Example.Frame("click"));
	}
}
