using UnityEngine;

public class Canvas : foundObject {

	// Use this for initialization
	void Start () {
		// Memory shown for this pickup; marked as not a dream.
		text = "It belongs to Mother. I'm scared of her paintings.";
		dreamValue = false;
	}
}
