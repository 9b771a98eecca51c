/*
 * Reacts to the player's collisions. A "hurdl" or "round" object freezes the player, starts an
 * endless red flashing on the hit object and reports failure to GManager.gm. A "finish" object
 * freezes the player and reports completion, or shows a rating popup instead. The flashing
 * coroutines never end on their own, and stop is invoked shortly after impact to make the
 * Rigidbody kinematic.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Col : MonoBehaviour {
	public Material redmat;
	public GameObject parkk,hpark;

	public static Col cl;
	
	// Use this for initialization
	void Start () {
		// Each instance overwrites the static reference in Start, so Col.cl holds whichever
		// instance started last.
		cl = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "hurdl") {
		hpark=collision.gameObject ;
			if (collision.gameObject.transform.parent.GetComponent<Animator> () != null) {
				
				collision.gameObject.transform.parent.GetComponent<Animator> ().enabled = false;

			} 
				// The material argument is read before the coroutine's first swap, so flash_red
				// receives the original material to restore on every other tick.
				StartCoroutine (flash_red (collision.gameObject, collision.gameObject.GetComponent<MeshRenderer>().material));

				Debug.Log ("lostsssss");
				Invoke ("stop", 0.05f);
				GManager.gm.level_fail ();
			
		} else if (collision.gameObject.tag == "finish") {
			
			this.GetComponent<Rigidbody>().isKinematic=true;

			if (MainMenu.currentlevel == 2) {
				// PlayerPrefs.GetInt returns 0 for a missing key, so on level 2 the popup is shown
				// until "rates" holds a nonzero value.
				if (PlayerPrefs.GetInt ("rates") == 0) {

					GManager.gm.poprates.SetActive (true);
				} else {
					GManager.gm.level_comp ();
				}
			} else {
				GManager.gm.level_comp ();
			}

		} else if (collision.gameObject.tag == "round") {
			
			print ("hello1");
			if (collision.gameObject.transform.parent.GetComponent<Animator> () != null) {
				
				collision.gameObject.transform.parent.GetComponent<Animator> ().enabled = false;

			} 
				StartCoroutine (flash_red_round (collision.gameObject, collision.gameObject.GetComponent<MeshRenderer>().material));
			    parkk=collision.gameObject;
				round.color = Color.red;
			    // Indexing materials[1] requires the hit renderer to have at least two materials;
			    // flash_round_color then blinks that second material through parkk, which must be
			    // assigned before it starts.
			    collision.gameObject.GetComponent<MeshRenderer>().materials[1].color = Color.red;
				Invoke ("stop", 0.05f);
				GManager.gm.level_fail ();
			StartCoroutine ("flash_round_color");
		}
	}



	IEnumerator flash_red(GameObject obj, Material objmat){
		while (true) {
			obj.GetComponent<MeshRenderer> ().material = redmat;
			yield return new WaitForSeconds (0.25f);

			obj.GetComponent<MeshRenderer> ().material = objmat;
			yield return new WaitForSeconds (0.25f);

		}
	}
	public Material round;
	IEnumerator flash_red_round(GameObject obj, Material objmat){
		while (true) {
			obj.GetComponent<MeshRenderer> ().material = redmat;
			round.color=Color.red;
			yield return new WaitForSeconds (0.25f);
			round.color=Color.white;
			obj.GetComponent<MeshRenderer> ().material = objmat;
			yield return new WaitForSeconds (0.25f);

		}
	}
	IEnumerator flash_round_color(){
		while (true) {
		
			round.color=Color.red;
			parkk.GetComponent<MeshRenderer> ().materials[1].color = round.color;
			yield return new WaitForSeconds (0.25f);
			round.color=Color.white;
			parkk.GetComponent<MeshRenderer> ().materials[1].color = round.color;
			yield return new WaitForSeconds (0.25f);

		}
	}

	public void stop(){
		
		GetComponent <Rigidbody> ().isKinematic = true;
	}
}
