/*
 * Chases the Player-tagged object with a NavMeshAgent, looking it up each frame. Beyond 3.5 units
 * it plays walk1; within 2.9 it plays attack1 and deals 0.1 damage per frame, about 6 per second
 * at 60 fps. In between, no animation call is made.
 */
using UnityEngine;

public class zombieEnemy : MonoBehaviour {

	public Transform goal;

	private UnityEngine.NavMeshAgent agent;
	public float distance;
	/// <summary>
	/// Static, so all instances share them; each Start resets both to true.
	/// </summary>
	public static bool isdie;
	public static bool isdie1;

	public static zombieEnemy ins;

	// Use this for initialization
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
		if (distance >= 3.5f) {
			if(isdie)
			{
		gameObject.GetComponent<Animation> ().Play ("walk1", PlayMode.StopAll);
		}
		}
		else
			if (distance <= 2.9f) {
				if(isdie1)
					{
					gameObject.GetComponent<Animation> ().Play ("attack1", PlayMode.StopAll);
					FPSPlayer.ins.ApplyDamage (0.1f);
				}
			}



		agent.SetDestination (goal.position);
	}

}
