/*
 * Places a clone of the hit or explosion prefab at the given position with no rotation; Awake
 * publishes the newest instance statically.
 */
using UnityEngine;

public class EffectManager : MonoBehaviour
{
	public static EffectManager instance;
	public GameObject weaponHitPrefab;
	public GameObject explosionPrefab;

	private void Awake() {
		EffectManager.instance = this;
	}

	public void showWeaponHit(Vector3 pos) {
		GameObject.Instantiate(this.weaponHitPrefab, pos, Quaternion.identity);
	}

	public void showExplosionEffect(Vector3 pos) {
		GameObject.Instantiate(this.explosionPrefab, pos, Quaternion.identity);
	}
}
