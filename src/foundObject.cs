/*
 * Base for the keepsakes: subclasses set the memory text and dreamValue that the choice screen
 * reads. The object turns red while the mouse is over it and gets back the color saved on entry.
 */
using UnityEngine;

public class foundObject : MonoBehaviour {

	private Color startColor;
	public string text;
	public Texture2D image;
	public bool dreamValue;

	private GameObject player;
	private PlayerScript playerSc;

	// Use this for initialization
	void Start () {
		player = GameObject.Find("First Person Controller");
		playerSc = player.GetComponent<PlayerScript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseEnter() {
		startColor = renderer.material.color;
		renderer.material.color = Color.red;
	}

	void OnMouseExit() {
		renderer.material.color = startColor;
	}

}
