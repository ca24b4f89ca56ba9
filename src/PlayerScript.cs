/*
 * Clicking a "pickable"-tagged object within two units along the camera ray through the mouse
 * hides it and raises the shared collected count. Its foundObject is stored in the first free of
 * three slots, which the choice screen reads.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {

	public foundObject ob1;
	public foundObject ob2;
	public foundObject ob3;
	private Camera playerCamera;
	
	// Use this for initialization
	void Start () {
		ob1 = null;
		ob2 = null;
		ob3 = null;
		playerCamera = gameObject.GetComponentInChildren<Camera>();
	}

	/// <summary>
	/// Fills the slots in order; with all three full the object is not stored, though pickup still
	/// counts it and hides it.
	/// </summary>
	public void pickedUP(foundObject pickedObject) {
		if(ob1 == null) {
			ob1=pickedObject;
		}
		else if(ob2 == null) {
			ob2=pickedObject;
		}
		else if(ob3 == null) {
			ob3=pickedObject;
		}
	}

	public void resetList() {
		ob1 = null;
		ob2 = null;
		ob3 = null;
	}
	
	// Update is called once per frame
	void Update () {
		pickup();
	}

	void pickup() {
	if( Input.GetButtonDown("Fire1") ) {
		Debug.Log("shots fired");
 		Ray ray=playerCamera.ScreenPointToRay( Input.mousePosition );
    	RaycastHit hit;
        if( Physics.Raycast(ray,out hit,2)) {
            if(hit.collider && hit.collider.tag == "pickable") {      
                GameObject hitObject = hit.collider.gameObject;            
                foundObject myFound = hitObject.GetComponent<foundObject>();                
                Debug.Log("found "+hitObject.name);
                pickedUP(myFound);
                hitObject.SetActive(false);
                game.RessourceManager.objectsCollected++;              
            }
         }       
	}   
	}

	void testCam() {

	}       
}
