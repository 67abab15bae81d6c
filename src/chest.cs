using UnityEngine;
using System.Collections;

/// <summary>
/// Chest that plays its animation when the player holds F inside its trigger and disappears once
/// the player walks away after it has opened.
/// </summary>
public class chest : MonoBehaviour {
	
	private BoxCollider chestRange;
	public Animator anim;
	private bool opening = false;
	
	// Use this for initialization
	void Start () {
	
		chestRange = GetComponent<BoxCollider> ();
		anim = GetComponent<Animator> ();
	}
	
	void OnTriggerStay(Collider other){
		// The "Open" bool only becomes true after the animation finishes, so opening keeps
		// holding F from starting the animation again until then.
		if (other.CompareTag("Player") && Input.GetKey("f") && !anim.GetBool ("Open") && !opening) {
			opening = true;
			StartCoroutine("WaitOpen");
		}
	}
	
	IEnumerator WaitOpen(){
		Debug.Log ("in");
		anim.Play ("CloseAnime");
		Debug.Log (anim.GetCurrentAnimatorClipInfo(0)[0].clip.length);
		// Waits for the length of the clip currently playing on layer 0, which may still be the
		// previous clip in the same frame as Play.
		yield return new WaitForSeconds (anim.GetCurrentAnimatorClipInfo(0)[0].clip.length);
		anim.SetBool ("Open", true);
		
	}
	
	void OnTriggerExit(Collider other){
		
		if (other.CompareTag("Player") && anim.GetBool ("Open")) {
			// Leaving the trigger before the chest has finished opening keeps the chest in place.
			Destroy(this.gameObject);
		}
	}
}
