using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the shop screen and the level in code, as their scenes would load, and
/// sends Awake, Start and Update. The start and the tests both join the scripts through it.
/// </summary>
public static class Scenes {

	/// <summary>The shop screen after Start; Play, the dialogs, the in-app offer and tutorial[1] start hidden.</summary>
	public static weaponSelection Shop () {
		var screen = new GameObject ("weaponSelection");
		var shop = screen.AddComponent<weaponSelection> ();
		foreach (var field in typeof (weaponSelection).GetFields ())
			if (field.FieldType == typeof (GameObject))
				field.SetValue (shop, new GameObject (field.Name));
		shop.weaponsAnim = Objects ("weaponsAnim", 4);
		shop.tutorial = Objects ("tutorial", 2);
		shop.finalscore = new GameObject ("finalscore").AddComponent<Text> ();
		shop.au = screen.AddComponent<AudioSource> ();
		shop.click = new AudioClip { name = "click" };
		shop.buy = new AudioClip { name = "buy" };
		foreach (var hidden in new[] { shop.Play, shop.weaponSelect11, shop.weaponSelect22, shop.weaponSelect33, shop.inapp, shop.tutorial[1] })
			hidden.SetActive (false);
		screen.SendMessage ("Start");
		return shop;
	}

	/// <summary>The names of the screen's objects that are active.</summary>
	public static IEnumerable<string> Active (weaponSelection shop) =>
		typeof (weaponSelection).GetFields ()
			.SelectMany (field => field.GetValue (shop) switch { GameObject one => new[] { one }, GameObject[] many => many, _ => new GameObject[0] })
			.Where (o => o.activeSelf).Select (o => o.name);

	/// <summary>The player, then the enemies z_walk, zomEnemy and zombieEnemy, after Awake and Start.</summary>
	public static GameObject[] Level () {
		var player = new GameObject ("Player") { tag = "Player" };
		player.AddComponent<FPSPlayer> ();
		var weapons = player.AddComponent<PlayerWeapons> ();
		weapons.weaponOrder = Objects ("weapon", 5);
		foreach (var weapon in weapons.weaponOrder)
			weapon.AddComponent<WeaponBehavior> ();
		player.AddComponent<weaponAdd> ();
		var level = new[] { player, Enemy<z_walk> (player), Enemy<zomEnemy> (player), Enemy<zombieEnemy> (player) };
		foreach (var message in new[] { "Awake", "Start" })
			foreach (var o in level)
				o.SendMessage (message);
		return level;
	}

	/// <summary>Puts each enemy of the level the distance from the player and sends it one frame.</summary>
	public static void Enemies (GameObject[] level, float distance) {
		var player = level[0].transform.position;
		foreach (var enemy in level.Skip (1)) {
			enemy.transform.position = new Vector3 (player.x + distance, player.y, player.z);
			enemy.SendMessage ("Update");
		}
	}

	/// <summary>An enemy with its agent and Animation, its goal set to the player.</summary>
	static GameObject Enemy<T> (GameObject player) where T : MonoBehaviour, new () {
		var enemy = new GameObject (typeof (T).Name);
		enemy.AddComponent<UnityEngine.NavMeshAgent> ();
		enemy.AddComponent<Animation> ();
		typeof (T).GetField ("goal").SetValue (enemy.AddComponent<T> (), player.transform);
		return enemy;
	}

	static GameObject[] Objects (string name, int count) =>
		Enumerable.Range (0, count).Select (i => new GameObject (name + i)).ToArray ();
}
