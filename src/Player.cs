/*
 * Keeps the god mode flag and fires a hurt trigger, the explosion one when asked; the animator
 * must be set.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public static Player instance;
	public bool godMode;
	public Animator animator;

	private void Awake() {
		Player.instance = this;
	}

	public bool isGodMode() {
		return this.godMode;
	}

	public void showHurt(bool isExplosion) {
		this.animator.SetTrigger(isExplosion ? "hurt_explosion" : "hurt");
	}
}
