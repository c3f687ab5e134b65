using UnityEngine;

public class RagdollForce : MonoBehaviour {

	public Vector3 startingVelocity = Vector3.zero;
	// Use this for initialization
	void Start () {
		// Every child body, including this object's own, starts with the same velocity.
		foreach(Rigidbody rb in gameObject.GetComponentsInChildren<Rigidbody>()){
			rb.velocity = startingVelocity;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
