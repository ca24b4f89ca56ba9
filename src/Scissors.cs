using UnityEngine;

public class Scissors : foundObject {

	// Use this for initialization
	void Start () {
		// Memory shown for this pickup; marked as not a dream.
		text = "I wanted to hurt Mother once. But I didn't do it.";
		dreamValue = false;
	}
}
