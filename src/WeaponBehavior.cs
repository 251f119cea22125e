using UnityEngine;

/// <summary>
/// A weapon slot; haveWeapon is set by weaponAdd for each bought gun.
/// </summary>
public class WeaponBehavior : MonoBehaviour {

	public bool haveWeapon;
}
