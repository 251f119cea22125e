/*
 * Runs a four-weapon shop screen whose purchases spend a points balance stored in PlayerPrefs. A
 * static index picks which model, label, animation and Play or Buy button are shown. Update
 * redraws the balance and calls Carinfor every frame, so any object Carinfor sets is overwritten
 * on the next frame. The first weapon is bought at once; the other three first open a confirmation
 * panel, or the in-app panel when points fall short. Each purchase writes a key that weaponAdd
 * later reads to unlock the matching slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class weaponSelection : MonoBehaviour {

	/// <summary>
	/// Static, so it outlives this object and is shared by every instance; Button keeps it in the
	/// range 1 to 4.
	/// </summary>
	public static int weaponSelected=1;
	public GameObject Play;
	public GameObject Play_1;
	public GameObject Buy_1;
	public GameObject Buy_2;
	public GameObject Buy_3;
	public GameObject Buy_4;
	public GameObject weapon;
	public GameObject weapon1;
	public GameObject weapon2;
	public GameObject weapon3;
	public Text finalscore;

	/// <summary>
	/// One entry per weapon, indexed 0 to 3; Carinfor shows element weaponSelected minus one, so
	/// the array needs at least four entries.
	/// </summary>
	public GameObject[] weaponsAnim;

	public AudioClip click;
	public AudioClip buy;
	public AudioSource au;
	/// <summary>
	/// Buy_gun_1 uses elements 0 and 1, so at least two entries are needed.
	/// </summary>
	public GameObject[] tutorial;

	/// <summary>
	/// Set in Start to the most recent instance, and null before that.
	/// </summary>
	public static weaponSelection ins;
	/// <summary>
	/// Confirmation panels for weapons two, three and four, opened by Buy_gun_2/3/4 and closed by
	/// the matching _yes or No methods.
	/// </summary>
	public GameObject weaponSelect11;
	public GameObject weaponSelect22;
	public GameObject weaponSelect33;
	/// <summary>
	/// Labels for weapons 2, 3 and 4 in that order; weapon 1 shows none of them.
	/// </summary>
	public GameObject text1;
	public GameObject text2;
	public GameObject text3;
	public GameObject inapp;
	void Start () {
		ins = this;
		// A balance of zero or less, including a missing key that reads as 0, is reset to 550 on
		// every Start, which covers the 500-point first weapon.
		if (PlayerPrefs.GetInt ("totalpoints") <= 0) {
			PlayerPrefs.SetInt ("totalpoints", 550);
		}
	}
	void Update () {
		// A missing key shows 0.
		finalscore.text = PlayerPrefs.GetInt("totalpoints",0).ToString();
		Carinfor ();
	}

	/// <summary>
	/// Called from UI buttons; any name other than nextB or prevB does nothing. Example: nextB at 4
	/// gives 5, which wraps to 1, and prevB at 1 gives 0, which wraps to 4.
	/// </summary>
	public void Button(string buttonName){
		if (buttonName == "nextB") {
			print ("dfhhfd");
			au.PlayOneShot (click,0.5f);
			weaponSelected++;
			if (weaponSelected > 4) {
				weaponSelected = 1;
			}
			Carinfor ();
		}
		if (buttonName == "prevB") {
			print ("prevb");
			au.PlayOneShot (click,0.5f);
			weaponSelected--;
			if (weaponSelected < 1) {
				weaponSelected = 4;
			}
			Carinfor();
		}
	}
	/// <summary>
	/// Shows only the objects for the current index, then picks Play or Buy from that weapon's key,
	/// compared with &gt;= its slot number. For example, "gun1" holding 2 shows Play for weapon 2.
	/// An index outside 1 to 4 changes nothing.
	/// </summary>
	public void Carinfor(){
		if (weaponSelected == 1) {
			weapon.SetActive (true);
			text1.SetActive (false);
			text2.SetActive (false);
			text3.SetActive (false);
			weaponsAnim [0].SetActive (true);
			weaponsAnim [1].SetActive (false);
			weaponsAnim [2].SetActive (false);
			weaponsAnim [3].SetActive (false);
			weapon1.SetActive (false);
			weapon2.SetActive (false);
			weapon3.SetActive (false);
			Play.SetActive (false);
			Buy_1.SetActive (true);
			Buy_2.SetActive (false);
			Buy_3.SetActive (false);
			Buy_4.SetActive (false);
			// A missing key reads as 0, so Buy stays visible until the weapon is bought.
			if (PlayerPrefs.GetInt ("gun") >= 1) {
				Debug.Log ("set");
				Play.SetActive (true);
				Buy_1.SetActive (false);

			}
			else
			{
				Buy_1.SetActive (true);
			}

		} else
			if (weaponSelected == 2) {
			text1.SetActive (true);
			text2.SetActive (false);
			text3.SetActive (false);
				weapon.SetActive (false);
				weapon1.SetActive (true);
				weapon2.SetActive (false);
				weapon3.SetActive (false);
			weaponsAnim [0].SetActive (false);
			weaponsAnim [1].SetActive (true);
			weaponsAnim [2].SetActive (false);
			weaponsAnim [3].SetActive (false);
				Play.SetActive (false);
				Buy_1.SetActive (false);
				Buy_2.SetActive (true);
				Buy_3.SetActive (false);
				Buy_4.SetActive (false);
				if (PlayerPrefs.GetInt ("gun1") >= 2) {
					Debug.Log ("set");
					Play.SetActive (true);
					Buy_2.SetActive (false);
				} else {
					Buy_2.SetActive (true);
				}
			} else
				if (weaponSelected == 3) {
			text1.SetActive (false);
			text2.SetActive (true);
			text3.SetActive (false);
			weapon.SetActive (false);
			weapon1.SetActive (false);
			weapon2.SetActive (true);
			weapon3.SetActive (false);
			weaponsAnim [0].SetActive (false);
			weaponsAnim [1].SetActive (false);
			weaponsAnim [2].SetActive (true);
			weaponsAnim [3].SetActive (false);
			Play.SetActive (false);
			Buy_1.SetActive (false);
					Buy_2.SetActive (false);
					Buy_3.SetActive (true);
					Buy_4.SetActive (false);

					if (PlayerPrefs.GetInt ("gun2") >= 3) {
						Debug.Log ("set2");
						Play.SetActive (true);
						Buy_3.SetActive (false);
					} else {
						Buy_3.SetActive (true);
					}
				} else
					if (weaponSelected == 4) {
			text3.SetActive (true);
			text1.SetActive (false);
			text2.SetActive (false);
			weapon.SetActive (false);
			weapon1.SetActive (false);
			weapon2.SetActive (false);
			weapon3.SetActive (true);
			weaponsAnim [0].SetActive (false);
			weaponsAnim [1].SetActive (false);
			weaponsAnim [2].SetActive (false);
			weaponsAnim [3].SetActive (true);
			Play.SetActive (false);
			Buy_1.SetActive (false);
						Buy_2.SetActive (false);
						Buy_3.SetActive (false);
						Buy_4.SetActive (true);

						if (PlayerPrefs.GetInt ("gun3") >= 4) {
							Debug.Log ("set3");
							Play.SetActive (true);
							Buy_4.SetActive (false);
						} else {
							Buy_4.SetActive (true);
						}
					}

	}

	/// <summary>
	/// Hides tutorial step 0. Only while "tutorial11" is still 0, it shows step 1 and saves at once
	/// so that step does not appear again. With at least 500 points it stores "gun" as 1 and takes
	/// off 500, so 550 leaves 50; with fewer points nothing more happens.
	/// </summary>
	public void Buy_gun_1(){
		tutorial [0].SetActive (false);
		if (PlayerPrefs.GetInt ("tutorial11") == 0) {

			tutorial [1].SetActive (true);
			PlayerPrefs.SetInt ("tutorial11", 1);
			PlayerPrefs.Save ();
		}



		if (PlayerPrefs.GetInt ("totalpoints") >= 500) {
			print ("Buy1");
			au.PlayOneShot (buy,1);
			PlayerPrefs.SetInt ("gun", 1);
			PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 500);
				Play.SetActive (true);
			Buy_1.SetActive (false);
		} else {
			
		}

	}
	/// <summary>
	/// At exactly 20000 the first branch wins; the second test only runs below 20000, so there it
	/// always holds and the in-app panel opens.
	/// </summary>
	public void Buy_gun_2(){
		if (PlayerPrefs.GetInt ("totalpoints") >= 20000) {
			weaponSelect11.SetActive (true);
		} else if (PlayerPrefs.GetInt ("totalpoints") <= 20000) {
			inapp.SetActive (true);

		}

	}
	/// <summary>
	/// Checks the balance again instead of relying on the panel having opened. On success it stores
	/// "gun1" as 2, takes off 20000 and closes the panel; otherwise the panel stays open.
	/// </summary>
	public void Buy_gun_2_yes(){

		if (PlayerPrefs.GetInt ("totalpoints") >= 20000) {
			print ("Buy2");
			au.PlayOneShot (buy,1);
			PlayerPrefs.SetInt ("gun1", 2);
			PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 20000);
			Play.SetActive (true);
			Buy_2.SetActive (false);
			weaponSelect11.SetActive (false);
		} else
	{
		
		}
	}
	/// <summary>
	/// Same flow as Buy_gun_2, using a price of 40000 and the third weapon's panel.
	/// </summary>
	public void Buy_gun_3(){
		if (PlayerPrefs.GetInt ("totalpoints") >= 40000) {
			weaponSelect22.SetActive (true);
		} else if (PlayerPrefs.GetInt ("totalpoints") <= 40000) {
			inapp.SetActive (true);

		}
	}

	/// <summary>
	/// On success it stores "gun2" as 3 and takes off 40000, so 45000 leaves 5000.
	/// </summary>
	public void Buy_gun_3_yes(){
		
			if (PlayerPrefs.GetInt ("totalpoints") >= 40000) {
				print ("Buy2");
				au.PlayOneShot (buy,1);
				PlayerPrefs.SetInt ("gun2", 3);
				PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 40000);
				Play.SetActive (true);
				Buy_3.SetActive (false);
				weaponSelect22.SetActive (false);
			} else
			{
				
			}
		} 
	/// <summary>
	/// Same flow again, using a price of 60000 and the fourth weapon's panel.
	/// </summary>
	public void Buy_gun_4(){
		if (PlayerPrefs.GetInt ("totalpoints") >= 60000) {
			weaponSelect33.SetActive (true);
		} else if (PlayerPrefs.GetInt ("totalpoints") <= 60000) {
			inapp.SetActive (true);

		}
	}

	/// <summary>
	/// On success it stores "gun3" as 4 and takes off 60000.
	/// </summary>
	public void Buy_gun_4_yes(){
		
			if (PlayerPrefs.GetInt ("totalpoints") >= 60000) {
				print ("Buy2");
				au.PlayOneShot (buy,1);
				PlayerPrefs.SetInt ("gun3", 4);
				PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 60000);
				Play.SetActive (true);
				Buy_4.SetActive (false);
				weaponSelect33.SetActive (false);
			} else
			{
				
			}
		} 
	/// <summary>
	/// Close the matching confirmation panel without buying anything.
	/// </summary>
	public void No1(){
		weaponSelect11.SetActive (false);
	}

	public void No2(){
		weaponSelect22.SetActive (false);
	}
	public void No3(){
		weaponSelect33.SetActive (false);
	}
	/// <summary>
	/// Open a confirmation panel directly, without the balance check that Buy_gun_2/3/4 make; the
	/// _yes methods still check the balance.
	/// </summary>
	public void selectWeapon1(){
		weaponSelect11.SetActive (true);
	}
	public void selectWeapon2(){
		weaponSelect22.SetActive (true);
	}
	public void selectWeapon3(){
		weaponSelect33.SetActive (true);
	}

	public void inappNo(){
		inapp.SetActive (false);
	}
	public void inappYes(){
		inapp.SetActive (true);
	}

}
