using UnityEngine;

/// <summary>
/// The player's hit points; enemies in attack range call ApplyDamage every frame.
/// </summary>
public class FPSPlayer : MonoBehaviour {

	public static FPSPlayer ins;
	public float hitPoints = 100f;

	void Awake () {
		ins = this;
	}

	public void ApplyDamage (float damage) {
		hitPoints -= damage;
	}
}
