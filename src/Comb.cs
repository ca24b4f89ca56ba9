using UnityEngine;

public class Comb : foundObject {

	// Use this for initialization
	void Start () {
		// Memory shown for this pickup; marked as not a dream.
		text = "Mother combs my hair every day... it hurts, I hate it!";
		dreamValue = false;
	}
}
