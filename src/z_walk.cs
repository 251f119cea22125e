/*
 * Chases the Player-tagged object with a NavMeshAgent, looking it up each frame. Beyond 3.7 units
 * it plays walk; within 2.6 it attacks for 0.1 damage per frame (6 per second at 60 fps). In
 * between, no animation call is made.
 */
using UnityEngine;

public class z_walk : MonoBehaviour {

	public Transform goal;

	private UnityEngine.NavMeshAgent agent;
	// Use this for initialization

	public float distance;
	/// <summary>
	/// Static, so all instances share them; each Start resets both to true.
	/// </summary>
	public static bool isdie;
	public static bool isdie1;
	void Start () {
		isdie = true;
		isdie1 = true;
		agent = GetComponent<UnityEngine.NavMeshAgent>();
	
	// goal must already be assigned here; Update replaces it with the Player lookup.
	agent.destination = goal.position;

	
	}
	
	// Update is called once per frame
	void Update () {
		goal = GameObject.FindGameObjectWithTag ("Player").transform;
		distance = Vector3.Distance (transform.position, goal.position);
		if (distance >= 3.7f) {
			if(isdie)
			{
				print ("spider");
				gameObject.GetComponent<Animation> ().Play ("walk", PlayMode.StopAll);
		}
		}
		else if (distance <= 2.6f) {
			if(isdie1){
				print ("Attack");
						gameObject.GetComponent<Animation> ().Play ("attack", PlayMode.StopAll);
				FPSPlayer.ins.ApplyDamage (0.1f);
			}
		}


	agent.SetDestination (goal.position);
	}
}
