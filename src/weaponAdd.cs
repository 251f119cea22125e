/*
 * When the scene starts, reads the purchase keys that weaponSelection writes to PlayerPrefs and
 * marks the matching weaponOrder slots as owned. Each key must hold exactly its slot number ("gun"
 * 1 through "gun3" 4). A missing key reads as 0, and slot 0 is never changed here.
 */
using UnityEngine;

public class weaponAdd : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("gun", 0) == 1)
				{
				PlayerWeapons.instance.weaponOrder [1].GetComponent<WeaponBehavior> ().haveWeapon = true;
			}

		if (PlayerPrefs.GetInt ("gun1", 0) == 2) {

			PlayerWeapons.instance.weaponOrder [2].GetComponent<WeaponBehavior> ().haveWeapon = true;
		}

		if (PlayerPrefs.GetInt ("gun2", 0) == 3) {

			PlayerWeapons.instance.weaponOrder [3].GetComponent<WeaponBehavior> ().haveWeapon = true;
		}

		if (PlayerPrefs.GetInt ("gun3", 0) == 4) {

			PlayerWeapons.instance.weaponOrder [4].GetComponent<WeaponBehavior> ().haveWeapon = true;
		}


	}


	// Update is called once per frame
	void Update () {
	
	}
}
