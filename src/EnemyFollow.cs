/*
 * Keeps a one-waypoint route on the player and moves the chasing enemy through up to four prefab
 * forms. Each frame it first refreshes the waypoint, then tests for a catch. When the enemy's
 * bounds reach the marker sphere, the waypoint and sphere jump to the player's current position.
 * If the shared pickup count has changed by then, the current form is swapped for the next one at
 * the same spot. A catch disables the player until screenScript sets the restart flag; the level
 * then resets and the round counter advances.
 */
using UnityEngine;
using RAIN.Action;
using RAIN.Navigation.Graph;
using RAIN.Navigation.Targets;
using RAIN.Navigation;
using RAIN.Navigation.NavigationMesh;
using RAIN.Navigation.Waypoints; 

public class EnemyFollow : MonoBehaviour {

	private GameObject chasingObject;
	private WaypointRig wayRig;
	private GameObject enemyWaypoint;
	/// <summary>
	/// Marker sphere that sits on the waypoint; it is created by the first newCheckpoint call and
	/// only moved after that.
	/// </summary>
	private GameObject wayBounds;
	private Vector3 playerPosition;
	private bool wayActive;
	private bool collidercheck;
	private Vector3 myPosition;
	private GameObject thisObject1;
	private GameObject thisObject2;
	private GameObject thisObject3;
	private GameObject thisObject4;
	private GameObject spawnPoint;
	/// <summary>
	/// Stands for the current enemy form in both the catch test and the waypoint-arrival test.
	/// </summary>
	private GameObject thisObjectsBounds;
	/// <summary>
	/// Clone name of the current form, which newCheckpoint uses to choose the next form.
	/// </summary>
	private string objectName;
	/// <summary>
	/// Value of objectsCollected when the forms were last checked; a difference causes exactly one
	/// swap.
	/// </summary>
	private int collected;

	public Texture2D caughtScreen;
	private Rect position;
	private bool gotCaught;
	private Vector3 playerSpawn;
	private GameObject screenObject;
	private screenScript screenScript;
	private bool oldcaught;
	private bool keepplayer;

	// Use this for initialization
	void Start () {
		position = new Rect((Screen.width - caughtScreen.width)/ 2, (Screen.height - caughtScreen.height)/ 2, caughtScreen.width, caughtScreen.height);
		chasingObject = GameObject.Find("First Person Controller");
		enemyWaypoint = new GameObject("EnemyRoute", typeof(WaypointRig));
		wayRig = enemyWaypoint.GetComponent<WaypointRig>();
		wayActive = false;
		collidercheck = true;
		myPosition = gameObject.transform.position;
		spawnPoint = GameObject.Find("spawnPoint");
		collected = game.RessourceManager.objectsCollected;
		thisObject1 = (GameObject)Instantiate(Resources.Load("Enemy1"), spawnPoint.transform.position, Quaternion.Euler(0,0,0));
		objectName = thisObject1.name;
		thisObjectsBounds = GameObject.Find("evilCube1");
		gotCaught = false;
		// Start position that resetLevel puts the player back to.
		playerSpawn = chasingObject.transform.position;
		// Each resetLevel adds one, so screenScript's choice screen opens after the third reset.
		game.RessourceManager.roundCounter = 1;
		screenObject = GameObject.Find("screenstuff");
		screenScript = screenObject.GetComponent<screenScript>();
		oldcaught = false;
		keepplayer = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Runs before the catch test, so after a swap the catch test in the same frame already
		// uses the new form's bounds.
		checkpointReached();
		gotPlayer();
	}

	/// <summary>
	/// Once the bounds overlap, the player stays disabled each frame until a restart is requested.
	/// </summary>
	void gotPlayer() {
		if(keepplayer || thisObjectsBounds.collider.bounds.Intersects(chasingObject.collider.bounds) ) {
			chasingObject.SetActive(false);
			gotCaught = true;
			keepplayer = true;
			// oldcaught makes the caught screen trigger once a round; resetLevel clears it, and the
			// restart's own frame does not show it again.
			if(game.RessourceManager.restart) {
				gotCaught = false;
				resetLevel();
				// Cleared so that the next catch shows the caught screen instead of resetting at
				// once.
				game.RessourceManager.restart = false;
			}else if(!oldcaught) {
				oldcaught = true;
				screenScript.gotCaught();
			}
		}
	}

	void checkpointReached() {
		if(!wayActive) 
			newCheckpoint();
		if(collidercheck) {
			if( thisObjectsBounds.collider.bounds.Intersects(wayBounds.collider.bounds) ) {
				newCheckpoint();
			}
		}
	}

	void newCheckpoint() {
		playerPosition = chasingObject.transform.position;
		// Example: collected is 0 and two pickups happen before the enemy reaches the marker. Only
		// Enemy1 becomes Enemy2, and collected becomes 2. Swaps wait for this refresh, not for the
		// pickup.
		if(collected != game.RessourceManager.objectsCollected) {
			switch (objectName) {
               	// Instantiate appends "(Clone)" to the prefab name, so these labels match the
               	// clones' names.
               	case "Enemy1(Clone)" :
               	{
               		myPosition = thisObject1.transform.position;
					thisObject1.SetActive(false);
					thisObject2 = (GameObject)Instantiate(Resources.Load("Enemy2"), myPosition, Quaternion.Euler(0,0,0));
					thisObjectsBounds = GameObject.Find("evilCube2");
					objectName = thisObject2.name;
                   	break;
               	}
               
               	case "Enemy2(Clone)" :
               	{
               		myPosition = thisObject2.transform.position;
					thisObject2.SetActive(false);
					thisObject3 = (GameObject)Instantiate(Resources.Load("Enemy3"), myPosition, Quaternion.Euler(0,0,0));
					thisObjectsBounds = GameObject.Find("evilCube3");
					objectName = thisObject3.name;
                   	break;
               	}
               	
               	case "Enemy3(Clone)" :
               	{
               		myPosition = thisObject3.transform.position;
					thisObject3.SetActive(false);
					thisObject4 = (GameObject)Instantiate(Resources.Load("Enemy4"), myPosition, Quaternion.Euler(0,0,0));
					thisObjectsBounds = GameObject.Find("evilCube4");
					objectName = thisObject4.name;
                   	break;
               	}
               
               	// The fourth form has no successor, but collected is still updated below.
               	default :
               	{
                   	break;
               	}
            }
			collected = game.RessourceManager.objectsCollected;
		}
		// Both branches leave a single waypoint named Point1 at the player's position, with the
		// sphere placed on it.
		if(wayActive) {
			wayRig.WaypointSet.RemoveAllWaypoints();
			wayRig.WaypointSet.AddWaypointAtLocation(playerPosition,"Point1",0);
			wayBounds.transform.position = playerPosition;
			collidercheck = true;
		}else {
			wayBounds = (GameObject)Instantiate(Resources.Load("waySphere"), playerPosition, Quaternion.Euler(0,0,0));
			wayRig.WaypointSet.RemoveAllWaypoints();
			wayRig.WaypointSet.AddWaypointAtLocation(playerPosition,"Point1",0);
			wayBounds.transform.position = playerPosition;
			wayActive = true;
		}
	}

	void resetLevel() {
		keepplayer = false;
		oldcaught = false;
		thisObject1.SetActive(false);
		if(thisObject2 != null)
			thisObject2.SetActive(false);
		if(thisObject3 != null)
			thisObject3.SetActive(false);
		if(thisObject4 != null)
			thisObject4.SetActive(false);

		chasingObject.SetActive(true);
		chasingObject.transform.position = playerSpawn;
		wayRig.WaypointSet.RemoveAllWaypoints();
		// Uses the player position recorded by the last newCheckpoint call, not the spawn point.
		wayRig.WaypointSet.AddWaypointAtLocation(playerPosition,"Point1",0);
		wayBounds.transform.position = playerPosition;
		wayActive = true;
		// Only the first form is reused; later forms are instantiated again by the next swaps.
		thisObject1.SetActive(true);
		thisObject1.transform.position = spawnPoint.transform.position;
		// The catch test and the form swaps start again from the first form.
		thisObjectsBounds = GameObject.Find("evilCube1");
		objectName = thisObject1.name;
		game.RessourceManager.objectsCollected = 0;
		collected = 0;
		game.RessourceManager.roundCounter++;
	}
}
