using UnityEngine;

public class Rock : foundObject {

	// Use this for initialization
	void Start () {
		// Memory shown for this pickup; marked as a dream.
		text = "Daddy found this at the beach. It was the last time we where all together.";
		dreamValue = true;
	}
}
