using UnityEngine;

public class Origami : foundObject {

	// Use this for initialization
	void Start () {
		// Memory shown for this pickup; marked as a dream.
		text = "My sister taught me to make this. I like Origami.";
		dreamValue = true;
	}
}
