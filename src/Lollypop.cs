using UnityEngine;

public class Lollypop : foundObject {

	// Use this for initialization
	void Start () {
		// Memory shown for this pickup; marked as not a dream.
		text = "Daddy used to give me candy. Mother scolded me.";
		dreamValue = false;
	}
}
