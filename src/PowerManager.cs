/*
 * Tracks life, lowered by each damage with no floor; Awake publishes the instance.
 */
using UnityEngine;

public class PowerManager : MonoBehaviour
{
	public static PowerManager instance;
	public int life;

	private void Awake() {
		PowerManager.instance = this;
	}

	public void decreaseLife(int damage) {
		this.life -= damage;
	}
}
