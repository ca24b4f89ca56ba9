// The host's part: the scene that the scripts look up (the engine's scene and prefabs; the art is
// blank textures with names), then play from typed commands, one a frame.
using System;
using System.Linq;
using RAIN.Navigation.Waypoints;
using UnityEngine;

public static class Example {
	static readonly Type[] keepsakes = { typeof(Canvas), typeof(Comb), typeof(Lipstick), typeof(Lollypop), typeof(Origami),
		typeof(Pencil), typeof(Rock), typeof(Scissors), typeof(Soccerball), typeof(Teacup) };
	static GameObject player;

	static Texture2D Blank(string name, int size) => new(size, size) { name = name };

	static GameObject Prefab(GameObject root) {
		Engine.roots.Remove(root.transform);
		return root;
	}

	public static void Build() {
		Engine.Reset();
		game.RessourceManager.objectsCollected = 0;
		player = new GameObject("First Person Controller", typeof(PlayerScript), typeof(Collider));
		player.transform.position = new Vector3(0, 1, 0);
		new GameObject("Main Camera", typeof(Camera)).transform.parent = player.transform;
		new GameObject("spawnPoint").transform.position = new Vector3(0, 1, 20);
		var screen = new GameObject("screenstuff", typeof(screenScript)).GetComponent<screenScript>();
		screen.crosshair = Blank("crosshair", 16);
		screen.caughtScreen = Blank("caughtScreen", 512);
		screen.choiceTex = Blank("choiceTex", 512);
		screen.goodGame = Blank("goodGame", 512);
		screen.badGame = Blank("badGame", 512);
		new GameObject("Enemy", typeof(EnemyFollow)).GetComponent<EnemyFollow>().caughtScreen = screen.caughtScreen;
		var stuff = Prefab(new GameObject("stuff"));
		for (int i = 0; i < keepsakes.Length; i++) {
			var keepsake = new GameObject(keepsakes[i].Name, keepsakes[i], typeof(Collider), typeof(Renderer)) { tag = "pickable" };
			keepsake.transform.parent = stuff.transform;
			keepsake.transform.position = new Vector3(2 * i - 9, 1, 5);
			keepsake.collider.size = Vector3.one * 0.5f;
			keepsake.renderer.material.color = new Color(1, 1, 1);
			keepsake.GetComponent<foundObject>().image = Blank(keepsakes[i].Name + "Image", 64);
		}
		new GameObject("Level", typeof(startscript)).GetComponent<startscript>().stuff = stuff;
		for (int i = 1; i <= 4; i++) {
			Resources.prefabs["Enemy" + i] = Prefab(new GameObject("Enemy" + i));
			new GameObject("evilCube" + i, typeof(Collider)).transform.parent = ((GameObject)Resources.prefabs["Enemy" + i]).transform;
		}
		Resources.prefabs["waySphere"] = Prefab(new GameObject("waySphere", typeof(Collider)));
	}

	static GameObject Enemy() => Engine.Active().First(g => g.name.StartsWith("Enemy") && g.name.EndsWith("(Clone)"));

	/// <summary>
	/// Plays one command as one frame, and tells what the screen shows after it.
	/// </summary>
	public static string Frame(string command) {
		var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var n = words.Skip(1).Select(float.Parse).ToArray();
		switch (words.FirstOrDefault()) {
			case "move":
				if (player.activeSelf)
					player.transform.position = new Vector3(n[0], n[1], n[2]);
				break;
			case "mouse":
				Input.pointer = new Vector3(n[0], n[1], 0);
				break;
			case "click":
				Input.down.Add("Fire1");
				break;
			case "walk":
				Enemy().transform.position = GameObject.Find("EnemyRoute").GetComponent<WaypointRig>().WaypointSet.Waypoints[0].position;
				break;
		}
		Engine.Frame();
		Input.down.Clear();
		var under = Engine.hover ? Engine.hover.GetComponent<foundObject>() : null;
		return $"screen: {string.Join(" | ", GUI.drawn)}\n"
			+ (Debug.log.Count > 0 ? $"log: {string.Join(" | ", Debug.log)}\n" : "")
			+ $"player: {(player.activeSelf ? "at " + player.transform.position : "disabled")}, round {game.RessourceManager.roundCounter}, {game.RessourceManager.objectsCollected} collected\n"
			+ $"enemy: {Enemy().name} at {Enemy().transform.position}\n"
			+ (under ? $"under the crosshair: {under.gameObject.name}, {under.renderer.material.color}\n" : "");
	}

	public static void Main() {
		Build();
		Console.WriteLine("commands, one a frame: move x y z | mouse x y | click | walk | wait");
		Console.Write(Frame("wait"));
		for (string line; (line = Console.ReadLine()) != null;)
			Console.Write(Frame(line));
	}
}
