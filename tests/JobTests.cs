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
		Assert.Contains("crosshair (392, 292, 16, 16) | caughtScreen (144, 44, 512, 512)", screen);
	}

	static void AssertNewRound(int round) {
		var screen = Example.Frame("click");
		Assert.DoesNotContain("caughtScreen", screen);
		Assert.Contains($"player: at (0, 1, 0), round {round}, 0 collected", screen);
		Assert.Contains("enemy: Enemy1(Clone) at (0, 1, 20)", screen);
	}

	[Fact]
	public void AClickAfterEachRoundsCatchStartsTheNextRound() {
		Example.Frame("move 1 1 3.5");
		Example.Frame("click");
		Example.Frame("walk");
		Assert.Contains("caughtScreen", Example.Frame("walk"));
		AssertNewRound(2);
		Example.Frame("move 3 1 3.5");
		Example.Frame("click");
		Example.Frame("walk");
		Assert.Contains("caughtScreen", Example.Frame("walk"));
		AssertNewRound(3);
	}

	[Fact]
	public void AClickDismissesAnEmptyHandedCatch() {
		Example.Frame("walk");
		AssertNewRound(2);
	}
}
