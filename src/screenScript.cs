using UnityEngine;

public class screenScript : MonoBehaviour {

	public Texture2D crosshair;
	private Rect position;
	private GameObject player;
	private PlayerScript playerSc;
	private Texture2D ob1Tex;
	private Texture2D ob2Tex;
	private Texture2D ob3Tex;
	public Texture2D choiceTex;
	public Texture2D goodGame;
	public Texture2D badGame;
	public Texture2D caughtScreen;
	private Rect bigPosition;
	private bool caughtbool;
	private bool choicebool;
	private bool goodGameBool;
	private bool badGameBool;
	private bool shouldIcheckInput;
	private bool oldcaught;
	private bool yousuck;

	// Use this for initialization
	void Start () {
		Screen.showCursor = false;
		Screen.lockCursor = true;
		position = new Rect((Screen.width - crosshair.width)/ 2, (Screen.height - crosshair.height)/ 2, crosshair.width, crosshair.height);
		game.RessourceManager.restart = false;
		player = GameObject.Find("First Person Controller");
		playerSc = player.GetComponent<PlayerScript>();
		bigPosition = new Rect((Screen.width - caughtScreen.width)/ 2, (Screen.height - caughtScreen.height)/ 2, caughtScreen.width, caughtScreen.height);
		caughtbool = false;
		choicebool = false;
		goodGameBool = false;
		badGameBool = false;
		shouldIcheckInput = false;
		oldcaught = false;
		yousuck = false;
	}
	
	// Update is called once per frame
	void Update () {
		checkRound();
		checkInput();
		
	}

	void checkRound() {
		// At round 4 the choice opens once, with the cursor freed so that it can reach the buttons.
		if(game.RessourceManager.roundCounter == 4 && !choicebool && !goodGameBool && !badGameBool) {
			showChoiceScreen();
			choicebool = true;
			Screen.lockCursor = false;
			Screen.showCursor = true;
		}
	}

	public void showChoiceScreen() {
		if(playerSc.ob1 != null) {
			ob1Tex = playerSc.ob1.image;
		}
		if(playerSc.ob2 != null) {
			ob2Tex = playerSc.ob2.image;
		}
		if(playerSc.ob3 != null) {
			ob3Tex = playerSc.ob3.image;
		}
	}

	public void gotCaught() {
		// With pickups, caughtbool draws the caught screen and shouldIcheckInput lets a click dismiss
		// it; an empty-handed catch uses yousuck for both.
		if(game.RessourceManager.objectsCollected != 0) { 
			caughtbool = true;
			shouldIcheckInput = true;
		}else {
			yousuck = true;
		}

	}

	void OnGUI() {
		// The crosshair is drawn before the overlays, so the overlays cover it.
		GUI.DrawTexture(position,crosshair);
		if(caughtbool) {
			GUI.DrawTexture(bigPosition,caughtScreen);
		}
		if(choicebool) {
			GUI.DrawTexture(bigPosition,choiceTex);
			choiceButton(ob1Tex, playerSc.ob1, 0);
			choiceButton(ob2Tex, playerSc.ob2, 1);
			choiceButton(ob3Tex, playerSc.ob3, 2);
		}
		if(goodGameBool) {
			GUI.DrawTexture(bigPosition,goodGame);
		}
		if(badGameBool) {
			GUI.DrawTexture(bigPosition,badGame);
		}
		if(yousuck) {
			GUI.DrawTexture(bigPosition,caughtScreen);
		}
	}

	/// <summary>
	/// A held keepsake's button, one under another, with its memory beside it; choosing one ends the game.
	/// </summary>
	void choiceButton(Texture2D obTex, foundObject ob, int row) {
		if(obTex == null)
			return;
		Rect place = new Rect((Screen.width + 256) / 2, (Screen.height + 256) / 2 + row * (obTex.height + 8), obTex.width,obTex.height);
		GUI.Label(new Rect(place.x + obTex.width + 8, place.y, 256, obTex.height), ob.text);
		if(GUI.Button(place,obTex)) {
			choicebool = false;
			goodGameBool = ob.dreamValue;
			badGameBool = !ob.dreamValue;
		}
	}

	void checkInput() {
		if((yousuck || shouldIcheckInput) && Input.GetButton("Fire1")) {
			caughtbool = false;
			yousuck = false;
			shouldIcheckInput = false;
			// EnemyFollow reads this flag and clears it after resetting the level.
			game.RessourceManager.restart = true;
		}
	}
}
