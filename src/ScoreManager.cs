/*
 * Holds a counter that resetHit sets to zero; Awake publishes the newest instance.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
	public static ScoreManager instance;
	// The hit combo count.
	public int hit;

	private void Awake() {
		ScoreManager.instance = this;
	}

	public void resetHit() {
		this.hit = 0;
	}
}
