/*
 * Enemy that, once the player enters its trigger, chases and attacks in Update. It attacks within
 * attackDistance and lets a running attack finish while the player is just outside that range.
 * Otherwise, within enemyComeDistance, it walks toward the player, either along the next NavMesh
 * path corner or straight at them. getPath fills allWayPoints from a NavMesh path, and Wait
 * recomputes it three seconds later.
 */
using UnityEngine;
using System.Collections;

public class skeleton : MonoBehaviour {

	public Transform player;
	public float distance;
	public float moveSpeed = 2;
	public float attackDistance = 2;
	public float outattackDistance = 4;
	public float enemyLookedDistance;
	public float enemyComeDistance;
	/// <summary>
	/// Used only to calculate paths; movement writes the transform directly.
	/// </summary>
	private NavMeshAgent nav;
	private SphereCollider col;
	private Vector3[] allWayPoints;
	private Animation amt;

	private bool find = false;
	private bool changing = false;

	// Use this for initialization
	void Start () {
		nav = GetComponent<NavMeshAgent>();
		col = GetComponent<SphereCollider>();
		amt = GetComponent<Animation>();
	}

	// Update is called once per frame
	void Update () {
		if (find) {
			distance = Vector3.Distance(transform.position, player.position);

			// While already attacking and the player is between attackDistance and
			// outattackDistance, the attack is left to finish before walking again; one Change
			// an attack.
			if(amt.IsPlaying("Attack1h1") 
			   && distance < outattackDistance 
			   && distance > attackDistance) {
				if (!changing) {
					changing = true;
					StartCoroutine( "Change");
				}
			}
			else if(distance < attackDistance) {
				amt.Play ("Attack1h1");
				changing = false;

			}

			else if (allWayPoints.Length > 2 && distance < enemyComeDistance){
				// Turns toward the path's next corner and steps once a frame.
				transform.LookAt(allWayPoints[1]);
				transform.position += transform.forward * moveSpeed * Time.deltaTime;
				// Each frame in this branch starts another Wait, and each one recomputes the path
				// three seconds after it began.
				StartCoroutine("Wait");
			}
			else if (allWayPoints.Length <= 2 && distance < enemyComeDistance){
				// With two or fewer corners, including an empty path, it faces the player
				// directly.
				transform.rotation = Quaternion.LookRotation(player.position - transform.position);
				transform.position += transform.forward * moveSpeed * Time.deltaTime;
			}
		}
		else
		{
			amt.CrossFade("Idle1");
		}


	}





	public void OnTriggerEnter(Collider other){
		if (other.CompareTag("Player")) {
			player = other.transform;
			find = true;

			getPath(player.position);

			amt.CrossFade("Walk");
		}

	}
	
	public void OnTriggerExit(Collider other){
		if (other.CompareTag("Player")) {
		}
		



	}

	IEnumerator Change(){
		amt.CrossFade("Attack1h1");
		yield return new WaitForSeconds(amt.clip.length);
		amt.CrossFade("Walk");
		
	}

	IEnumerator Wait(){
		yield return new WaitForSeconds(3);
		getPath(player.position);
	}

	void getPath(Vector3 targetPosition){


		
		NavMeshPath path = new NavMeshPath();
		// If the agent is disabled, the path stays empty and allWayPoints gets no corners.
		if(nav.enabled){
			nav.CalculatePath(targetPosition, path);
		}
		allWayPoints = new Vector3[path.corners.Length];
		if (allWayPoints.Length > 0) {
			allWayPoints[allWayPoints.Length-1] = targetPosition; 
		}
		for( int i = 0; i < path.corners.Length; i++) {
			allWayPoints[i] = path.corners[i];
				}
	}
		
}
