using UnityEngine;

public class startscript : MonoBehaviour {

	public GameObject stuff;

	// Use this for initialization
	void Start () {
		// Spawns the assigned prefab once at scene start.
		Instantiate(stuff);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
