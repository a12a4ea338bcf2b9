/*
 * Carries damage that hits subtract from; at zero or below its whole GameObject is destroyed.
 */
using UnityEngine;

// The player's skill shot.
public class NinjaBullet : MonoBehaviour
{
	public int damage;

	public int getDamage() {
		return this.damage;
	}

	public void decreaseDamage(int value) {
		this.damage -= value;
		if (this.damage <= 0) {
			GameObject.Destroy(this.gameObject);
		}
	}
}
