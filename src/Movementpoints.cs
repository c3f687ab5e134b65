/*
 * Walks an animal around a loop of eight waypoints, a to h and back to a, turning and stepping
 * each frame toward whichever waypoint's flag is set. The pA to pH flags form a one-hot state, and
 * reaching a waypoint clears them all and sets the next. Update also watches the shared GUIManager
 * timer and fails the level once when it runs out. OnBullitHit stops the walk and sets the hit
 * animations. For wolves it also lowers the GUIManager target, and it completes the level when the
 * target reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movementpoints : MonoBehaviour {
	//singleton 
	static Movementpoints instance;

	/// <summary>
	/// The loop starts at waypoint a. Start sets this again, so the route begins at a even if the
	/// Inspector cleared it.
	/// </summary>
	public bool pA = true;
	/// <summary>
	/// Cached in Start. OnBullitHit calls SetInteger on it, so the object needs an Animator or that
	/// call throws.
	/// </summary>
	Animator anim;

	public float Timer;
	/// <summary>
	/// Waypoints in route order. A position is read only while its flag is set, but the loop
	/// reaches all eight, so each must be assigned.
	/// </summary>
	public GameObject pointa, pointb, pointc, pointd, pointe, pointf, pointg, pointh;
	public float smooth = 2f;
	/// <summary>
	/// Update follows only the first true flag in a-to-h order, so at most one flag should be true
	/// at a time.
	/// </summary>
	public bool pB=false,pC=false,pD=false,pE=false,pF=false,pG=false,pH=false;
	/// <summary>
	/// Units per second given to MoveTowards. A step never overshoots its waypoint, and at 0 the
	/// animal only turns in place.
	/// </summary>
	public float speed;
	/// <summary>
	/// Latches after the time-out handling so levelfail is not called again by this instance.
	/// </summary>
	public bool gameOverBool;
	/// <summary>
	/// Stops the same wolf from lowering the target a second time if OnBullitHit runs on it again.
	/// </summary>
	public bool hitdone;
	/// <summary>
	/// Set by OnBullitHit. Once it is true, no movement branch runs, so the animal stays where it
	/// was hit.
	/// </summary>
	public bool movement;
	public static Movementpoints  Instance
	{
		get {return instance;}
	}
	void  Awake ()
	{
		instance = this;
	}
	// Use this for initialization
	void Start () {
		anim =gameObject.GetComponent<Animator>();
		pA = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Only one branch runs per frame, and the movement flag blocks all of them.
		if (pA &&!movement) {
			// The direction includes any height difference, so the animal pitches up or down
			// toward a waypoint at another y.
			var targetRotation = Quaternion.LookRotation(pointa.transform.position - transform.position, Vector3.up);

			// Slerp with deltaTime*2 eases the rotation toward the target. At 60 fps each frame
			// closes about 3.3% of the remaining angle, so turning slows as it lines up.
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2);

			// Example: speed 5 at 60 fps moves about 0.083 units per frame and stops exactly on
			// the waypoint.
			transform.position = Vector3.MoveTowards (transform.position, pointa.transform.position, Time.deltaTime * speed);		
		}
		else if (pB&&!movement) {
			var targetRotation = Quaternion.LookRotation(pointb.transform.position - transform.position, Vector3.up);

			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2);

			transform.position = Vector3.MoveTowards (transform.position, pointb.transform.position, Time.deltaTime * speed);		
		}
		else if (pC&&!movement) {
			var targetRotation = Quaternion.LookRotation(pointc.transform.position - transform.position, Vector3.up);

			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2);

			transform.position = Vector3.MoveTowards (transform.position, pointc.transform.position, Time.deltaTime * speed);		
		}
		else if (pD&&!movement) {
			var targetRotation = Quaternion.LookRotation(pointd.transform.position - transform.position, Vector3.up);

			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2);

			transform.position = Vector3.MoveTowards (transform.position, pointd.transform.position, Time.deltaTime * speed);		
		}
		else if (pE&&!movement) {
			var targetRotation = Quaternion.LookRotation(pointe.transform.position - transform.position, Vector3.up);

			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2);

			transform.position = Vector3.MoveTowards (transform.position, pointe.transform.position, Time.deltaTime * speed);		
		}
		else if (pF&&!movement) {
			var targetRotation = Quaternion.LookRotation(pointf.transform.position - transform.position, Vector3.up);

			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2);

			transform.position = Vector3.MoveTowards (transform.position, pointf.transform.position, Time.deltaTime * speed);		
		}
		else if (pG&&!movement) {
			var targetRotation = Quaternion.LookRotation(pointg.transform.position - transform.position, Vector3.up);

			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2);

			transform.position = Vector3.MoveTowards (transform.position, pointg.transform.position, Time.deltaTime * speed);		
		}
		else if (pH&&!movement) {
			var targetRotation = Quaternion.LookRotation(pointh.transform.position - transform.position, Vector3.up);

			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2);

			transform.position = Vector3.MoveTowards (transform.position, pointh.transform.position, Time.deltaTime * speed);		
		}


		// Arrival means being within 1 unit on both x and z of the current target; y is ignored.
		// The checks run in order, so when the next box overlaps it the target moves past it too.
		if(pA && transform.position.x <= pointa.transform.position.x +1 &&transform.position.x >= pointa.transform.position.x-1 ){
			// z is checked only after x is in range, and both must be within 1 before the target
			// switches to b.
			if(transform.position.z <= pointa.transform.position.z +1 &&transform.position.z >= pointa.transform.position.z-1 ){
				pB = true;
					pA =false;
					pC = false;
					pD = false;
					pE = false;
					pF = false;
					pG = false;
					pH = false;

			}
		}
		if(pB && transform.position.x <= pointb.transform.position.x +1 && transform.position.x >= pointb.transform.position.x -1){
			if(transform.position.z <= pointb.transform.position.z +1 && transform.position.z >= pointb.transform.position.z -1){

				pB=false;
				pA = false;
				pC = true;
				pD = false;
				pE = false;
				pF = false;
				pG = false;
				pH = false;
			}
		}
		if(pC && transform.position.x <= pointc.transform.position.x +1 && transform.position.x >= pointc.transform.position.x -1){
			if(transform.position.z <= pointc.transform.position.z +1 && transform.position.z >= pointc.transform.position.z -1){

				pB=false;
				pA = false;
				pC = false;
				pD = true;
				pE = false;
				pF = false;
				pG = false;
				pH = false;
			}
		}
		if(pD && transform.position.x <= pointd.transform.position.x +1 && transform.position.x >= pointd.transform.position.x -1){
			if(transform.position.z <= pointd.transform.position.z +1 && transform.position.z >= pointd.transform.position.z -1){

				pB=false;
				pA = false;
				pC = false;
				pD = false;
				pE = true;
				pF = false;
				pG = false;
				pH = false;
			}
		}
		if(pE && transform.position.x <= pointe.transform.position.x +1 && transform.position.x >= pointe.transform.position.x -1){
			if(transform.position.z <= pointe.transform.position.z +1 && transform.position.z >= pointe.transform.position.z -1){

				pB=false;
				pA = false;
				pC = false;
				pD = false;
				pE = false;
				pF = true;
				pG = false;
				pH = false;
			}
		}
		if(pF && transform.position.x <= pointf.transform.position.x +1 && transform.position.x >= pointf.transform.position.x -1){
			if(transform.position.z <= pointf.transform.position.z +1 && transform.position.z >= pointf.transform.position.z -1){

				pB=false;
				pA = false;
				pC = false;
				pD = false;
				pE = false;
				pF = false;
				pG = true;
				pH = false;
			}
		}
		if(pG && transform.position.x <= pointg.transform.position.x +1 && transform.position.x >= pointg.transform.position.x -1){
			if(transform.position.z <= pointg.transform.position.z +1 && transform.position.z >= pointg.transform.position.z -1){

				pB=false;
				pA = false;
				pC = false;
				pD = false;
				pE = false;
				pF = false;
				pG = false;
				pH = true;
			}
		}
		// Reaching h wraps back to a, so the route repeats until a hit.
		if(pH && transform.position.x <= pointh.transform.position.x +1 && transform.position.x >= pointh.transform.position.x -1){
			if(transform.position.z <= pointh.transform.position.z +1 && transform.position.z >= pointh.transform.position.z -1){

				pB=false;
				pC = false;
				pD = false;
				pE = false;
				pF = false;
				pG = false;
				pH = false;
				// pA is set after the a check has already run this frame, so the walk toward a
				// resumes on the next frame.
				pA = true;
			}
		}

		// gameOverBool belongs to each instance, so every animal carrying this script triggers the
		// failure once.
		if(GUIManager.Instance.timermain<=0&& !gameOverBool){
			gameOverBool= true;
			GUIManager.Instance.levelfail ();
			// Clamps a timer that went negative back to zero before stopping it.
			GUIManager.Instance.timermain=0;
			GUIManager.Instance.Onstoptimer ();
		}

	}
	public void  OnBullitHit()
	{
		// The hit value is set for every animal type's parameter at once, whatever this animal is.
		anim.SetInteger("wolf",4);
		anim.SetInteger ("stagdeer",3);
		anim.SetInteger ("rabbit",3);
		anim.SetInteger ("rinos",3);

		pB = false;
		pA=false;
		pC = false;
		pD = false;
		pE = false;
		pF = false;
		pG = false;
		pH =false;
		// With every flag now false, the arrival checks also stay inert, so nothing moves again.
		movement=true;
		// Only objects tagged wolf lower the target and get destroyed.
		if (gameObject.tag=="wolf"&& !hitdone) {
			GUIManager.Instance.target--;
			hitdone = true;
			// Removal is delayed 3.1 seconds. Until then Update keeps running but does not move
			// the object.
			Destroy (gameObject, 3.1f);

		}
		// The BoxCollider is disabled for every tag, not only for wolves. GetComponent must find
		// one or this line throws.
		gameObject.GetComponent <BoxCollider> ().enabled = false;
		// This check runs on every hit, so a non-wolf hit also completes the level if the target
		// is already at or below zero. Example: target 1, wolf hit, target 0, level completes.
		if (GUIManager.Instance.target <= 0) {
			GUIManager.Instance.levelcompleteinvoke ();
		}
	}
}
