using UnityEngine;

public class stopAnimation : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Meant to be called from outside, such as by an animation event, to clear the "perfect" flag
	/// on the Animator.
	/// </summary>
	public void stop(){

		GetComponent<Animator> ().SetBool ("perfect", false);

	}
}
