using UnityEngine;

public class Pencil : foundObject {


	// Use this for initialization
	void Start () {
		// Memory shown for this pickup; marked as a dream.
		text = "This is my sister's pencil. She makes a lot of houses.";
		dreamValue = true;
	}
}
