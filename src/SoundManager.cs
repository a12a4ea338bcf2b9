/*
 * Plays one of two clips once through audioSource, which must be assigned; Awake publishes the
 * newest instance.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;
	public AudioClip metalHit;
	public AudioClip fireLight;
	public AudioSource audioSource;

	private void Awake() {
		SoundManager.instance = this;
	}

	public void playMetalHit() {
		this.audioSource.PlayOneShot(this.metalHit);
	}

	public void playFireLight() {
		this.audioSource.PlayOneShot(this.fireLight);
	}
}
