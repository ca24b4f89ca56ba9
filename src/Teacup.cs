using UnityEngine;

public class Teacup : foundObject {

	// Use this for initialization
	void Start () {
		// Memory shown for this pickup; marked as not a dream.
		text = "It's Mother's teacup. But she doesn't drink tea.";
		dreamValue = false;
	}
}
