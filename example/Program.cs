// The start: does the engine's part. It builds the shop screen, then reads lines from standard
// input: a handler of weaponSelection (with its argument after a space), `level`, or `enemies D`.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

var shop = Scenes.Shop ();
GameObject[] level = null;
string line;
while ((line = Console.ReadLine ()) != null) {
	var words = line.Trim ().Split (' ', 2);
	if (words[0] == "level") {
		level = Scenes.Level ();
		var owned = Enumerable.Range (0, 5).Where (i => PlayerWeapons.instance.weaponOrder[i].GetComponent<WeaponBehavior> ().haveWeapon);
		Console.WriteLine ("slots with haveWeapon: " + string.Join (" ", owned));
	} else if (words[0] == "enemies" && level != null && words.Length > 1 && float.TryParse (words[1], out var distance)) {
		Scenes.Enemies (level, distance);
		foreach (var enemy in level.Skip (1))
			Console.WriteLine ($"{enemy.name}: plays {enemy.GetComponent<Animation> ().playing}, goes to {enemy.GetComponent<UnityEngine.NavMeshAgent> ().destination}, player hit points {FPSPlayer.ins.hitPoints}");
	} else {
		var handler = typeof (weaponSelection).GetMethod (words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		if (handler == null) {
			Console.WriteLine ($"weaponSelection has no handler named '{words[0]}'");
			continue;
		}
		handler.Invoke (shop, handler.GetParameters ().Length == 1 ? new object[] { words.ElementAtOrDefault (1) } : null);
		shop.gameObject.SendMessage ("Update");
		Console.WriteLine ($"points {shop.finalscore.text}, gun {weaponSelection.weaponSelected}, active: {string.Join (" ", Scenes.Active (shop))}");
	}
}
