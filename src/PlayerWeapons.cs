using UnityEngine;

/// <summary>
/// The player's weapon slots (0 to 4), filled by the level; set in Awake, as weaponAdd reads it in Start.
/// </summary>
public class PlayerWeapons : MonoBehaviour {

	public static PlayerWeapons instance;
	public GameObject[] weaponOrder;

	void Awake () {
		instance = this;
	}
}
