using UnityEngine;

public class Soccerball : foundObject {

	// Use this for initialization
	void Start () {
		// Memory shown for this pickup; marked as a dream.
		text = "Daddy used to play with me in the yard. We had so much fun.";
		dreamValue = true;
	}
}
