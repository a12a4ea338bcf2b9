/*
 * Maps a collider tag to weapon power by exact, case-sensitive match: the hand and skill2 prepare
 * tags get their fields, any other tag gets 0.
 */
using UnityEngine;

public class WeaponManager : MonoBehaviour
{
	public static WeaponManager instance;
	public int handPower;
	public int skill2PreparePower;

	private void Awake() {
		WeaponManager.instance = this;
	}

	public int getPowerByTag(string tagName) {
		if (tagName == "ninja_weapon_hand") {
			return this.handPower;
		} else if (tagName == "ninja_weapon_skill2_prepare") {
			return this.skill2PreparePower;
		}
		return 0;
	}
}
