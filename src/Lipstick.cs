using UnityEngine;

public class Lipstick : foundObject {

	// Use this for initialization
	void Start () {
		// Memory shown for this pickup; marked as a dream.
		text = "I often steal Mother's lipstick and draw my own paintings.";
		dreamValue = true;
	}
}
