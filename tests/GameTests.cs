/*
 * Checks the shop, the level start and the enemies through Scenes, with each test building its own
 * screen or level over the in-memory PlayerPrefs. The constructor wipes the prefs and resets the
 * static selected gun before each test. Parallel runs are off because PlayerPrefs, weaponSelected,
 * FPSPlayer.ins and PlayerWeapons.instance are shared statics that overlapping tests would
 * overwrite. Press and Frame stand in for a button click and an engine frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each job of the game, joined through the start's Scenes; each test starts from a fresh install.</summary>
public class GameTests {

	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts with empty prefs and gun 1
	/// selected.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll ();
		weaponSelection.weaponSelected = 1;
	}

	static void Press (weaponSelection shop, string handler) {
		// Calls a parameterless public handler by name, since the theories build names such as
		// Buy_gun_3_yes from the gun number.
		typeof (weaponSelection).GetMethod (handler).Invoke (shop, null);
	}

	static void Frame (weaponSelection shop) {
		shop.gameObject.SendMessage ("Update");
	}

	/// <summary>
	/// Each row traces one gun. The previous gun is owned, so Play shows for it. Moving to the new
	/// gun shows its Buy button. Setting its key to its own number swaps Buy for Play.
	/// </summary>
	[Theory]
	[InlineData (1, "gun", "gun3", "weapon", null)]
	[InlineData (2, "gun1", "gun", "weapon1", "text1")]
	[InlineData (3, "gun2", "gun1", "weapon2", "text2")]
	[InlineData (4, "gun3", "gun2", "weapon3", "text3")]
	public void BrowsingShowsTheSelectedGunWithBuyOrPlay (int gun, string key, string previousKey, string model, string text) {
		var shop = Scenes.Shop ();
		// Gun 1 comes after 4, so nextB wraps 4 to 1 and prevB wraps 1 back to 4.
		weaponSelection.weaponSelected = gun == 1 ? 4 : gun - 1;
		PlayerPrefs.SetInt (previousKey, weaponSelection.weaponSelected);
		Frame (shop);
		Assert.True (shop.Play.activeSelf);
		shop.Button ("nextB");
		Assert.Equal (gun, weaponSelection.weaponSelected);
		Frame (shop);
		// Gun 1 has no text object, so its null is dropped and one fewer name is expected.
		var shown = new[] { model, "weaponsAnim" + (gun - 1), "tutorial0", text }.Where (name => name != null);
		Assert.Equal (new[] { "Play_1", "Buy_" + gun }.Concat (shown), Scenes.Active (shop));
		// The constructor emptied the prefs, so Start's 550 points are shown.
		Assert.Equal ("550", shop.finalscore.text);
		PlayerPrefs.SetInt (key, gun);
		Frame (shop);
		Assert.Equal (new[] { "Play", "Play_1" }.Concat (shown), Scenes.Active (shop));
		shop.Button ("prevB");
		Assert.Equal (gun == 1 ? 4 : gun - 1, weaponSelection.weaponSelected);
	}

	/// <summary>
	/// A saved -1 becomes 550, while a saved 1 is kept.
	/// </summary>
	[Theory]
	[InlineData (-1, 550)]
	[InlineData (1, 1)]
	public void StartGivesAnEmptyBalance550Points (int saved, int expected) {
		PlayerPrefs.SetInt ("totalpoints", saved);
		Scenes.Shop ();
		Assert.Equal (expected, PlayerPrefs.GetInt ("totalpoints"));
	}

	[Fact]
	public void BuyingGun1Costs500AndShowsTheTutorialOnce () {
		var shop = Scenes.Shop ();
		shop.Buy_gun_1 ();
		// 550 minus 500 leaves 50.
		Assert.Equal (50, PlayerPrefs.GetInt ("totalpoints"));
		Assert.Equal (1, PlayerPrefs.GetInt ("gun"));
		Assert.True (shop.Play.activeSelf);
		Assert.False (shop.Buy_1.activeSelf);
		Assert.False (shop.tutorial[0].activeSelf);
		Assert.True (shop.tutorial[1].activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("tutorial11"));

		// With 50 points left, a second purchase changes neither the balance nor the gun key, and
		// tutorial[1] stays hidden.
		PlayerPrefs.SetInt ("gun", 0);
		shop.tutorial[1].SetActive (false);
		shop.Buy_gun_1 ();
		Assert.Equal (50, PlayerPrefs.GetInt ("totalpoints"));
		Assert.Equal (0, PlayerPrefs.GetInt ("gun"));
		Assert.False (shop.tutorial[1].activeSelf);
	}

	[Theory]
	[InlineData (2, "gun1", 20000, "weaponSelect11", "No1")]
	[InlineData (3, "gun2", 40000, "weaponSelect22", "No2")]
	[InlineData (4, "gun3", 60000, "weaponSelect33", "No3")]
	public void BuyingGuns2To4GoesThroughTheDialogOrTheInAppOffer (int gun, string key, int price, string dialogName, string no) {
		var shop = Scenes.Shop ();
		var dialog = (GameObject)typeof (weaponSelection).GetField (dialogName).GetValue (shop);
		// One point short, for example 19999 for gun 2, opens the in-app offer instead of the
		// dialog, and _yes then buys nothing.
		PlayerPrefs.SetInt ("totalpoints", price - 1);
		Press (shop, "Buy_gun_" + gun);
		Assert.True (shop.inapp.activeSelf);
		Assert.False (dialog.activeSelf);
		shop.inappNo ();
		Assert.False (shop.inapp.activeSelf);
		Press (shop, "Buy_gun_" + gun + "_yes");
		Assert.Equal (0, PlayerPrefs.GetInt (key));
		Assert.Equal (price - 1, PlayerPrefs.GetInt ("totalpoints"));

		// At the exact price the dialog opens, No closes it, and _yes spends everything: 20000
		// becomes 0.
		PlayerPrefs.SetInt ("totalpoints", price);
		Press (shop, "Buy_gun_" + gun);
		Assert.True (dialog.activeSelf);
		Assert.False (shop.inapp.activeSelf);
		Press (shop, no);
		Assert.False (dialog.activeSelf);
		Press (shop, "Buy_gun_" + gun);
		Press (shop, "Buy_gun_" + gun + "_yes");
		Assert.Equal (gun, PlayerPrefs.GetInt (key));
		Assert.Equal (0, PlayerPrefs.GetInt ("totalpoints"));
		Assert.False (dialog.activeSelf);
	}

	[Fact]
	public void LevelStartMarksTheSlotsOfBoughtGuns () {
		// Keys holding 1 to 4 mark slots 1 to 4, never slot 0. The second pass stores 2 to 5, and
		// then no slot is marked, as each key must hold its own gun's number.
		string[] keys = { "gun", "gun1", "gun2", "gun3" };
		for (int i = 0; i < 4; i++)
			PlayerPrefs.SetInt (keys[i], i + 1);
		Scenes.Level ();
		Assert.Equal (new[] { false, true, true, true, true }, PlayerWeapons.instance.weaponOrder.Select (w => w.GetComponent<WeaponBehavior> ().haveWeapon));

		for (int i = 0; i < 4; i++)
			PlayerPrefs.SetInt (keys[i], i + 2);
		Scenes.Level ();
		Assert.All (PlayerWeapons.instance.weaponOrder, w => Assert.False (w.GetComponent<WeaponBehavior> ().haveWeapon));
	}

	[Theory]
	[InlineData (1, "walk", "attack", 3.7f, 2.6f)]
	[InlineData (2, "Walk_2", "Attack_3", 3.5f, 2.9f)]
	[InlineData (3, "walk1", "attack1", 3.5f, 2.9f)]
	public void EnemyWalksFromAfarAndHurtsThePlayerInRange (int index, string walk, string attack, float walkFrom, float attackWithin) {
		var level = Scenes.Level ();
		var enemy = level[index];
		var player = level[0].transform;
		// The enemy moves only along x at the same z, so the distance equals its x value.
		player.position = new Vector3 (0, 0, 10);
		var animation = enemy.GetComponent<Animation> ();
		void FrameAt (float distance) {
			enemy.transform.position = new Vector3 (distance, 0, 10);
			enemy.SendMessage ("Update");
		}

		FrameAt (walkFrom);
		Assert.True (animation.IsPlaying (walk));
		FrameAt ((walkFrom + attackWithin) / 2);
		Assert.True (animation.IsPlaying (walk));
		Assert.Equal (100f, FPSPlayer.ins.hitPoints);
		FrameAt (attackWithin);
		Assert.True (animation.IsPlaying (attack));
		FrameAt ((walkFrom + attackWithin) / 2);
		Assert.True (animation.IsPlaying (attack));
		// The two frames in range together cost 0.1 hit points, compared to four decimals.
		Assert.Equal (99.9f, FPSPlayer.ins.hitPoints, 4);
		Assert.Equal (player.position, enemy.GetComponent<UnityEngine.NavMeshAgent> ().destination);
	}
}
