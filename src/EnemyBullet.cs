/*
 * An enemy projectile that moves in a straight line each frame and resolves its 2D trigger
 * contacts while the game is playing. The spawner calls initialize to set the direction, the
 * inherited horizontal velocity and the sprite facing. Hitting the player deals damage, or only
 * shows a hit effect in god mode. Hitting ninja weapons trades damage points, and the bullet is
 * destroyed once its own damage reaches zero or below.
 */
using UnityEngine;

public class EnemyBullet : MonoBehaviour
{
	public int damage = 5;
	public bool destroyOnDelay = true;
	/// <summary>
	/// Each of these flags lets one weapon type reduce this bullet only once, so a bullet that
	/// survives is not worn down again on every later contact with the same weapon type.
	/// </summary>
	private bool _allowHandAttack = true;
	private bool _allowKamehaPrepareAttack = true;
	private Vector2 direction;
	private Vector2 initialVelocity;
	public float speed;
	[HideInInspector]
	public Quaternion customQuaternion;
	private bool _isExplosion;

	/// <summary>
	/// Bullets with destroyOnDelay are removed after three seconds. The others are removed only
	/// through collisions, such as end_of_weapon.
	/// </summary>
	private void Start() {
		if (this.destroyOnDelay) {
			// Set timeout to remove bullet
			GameObject.Destroy(this.gameObject, 3.0f);
		}
	}

	public void setExplosion() {
		this._isExplosion = true;
	}

	/// <summary>
	/// customQuaternion must already be set before calling this with useCustomQuaternion true. A
	/// negative direction.x mirrors the sprite by flipping the sign of its x scale.
	/// </summary>
	public void initialize(Vector2 directionRef, Vector2 initVelocity, bool useCustomQuaternion = false) {
		this.direction = directionRef;
		this.initialVelocity = initVelocity;
		if (useCustomQuaternion) {
			this.transform.rotation = this.customQuaternion;
		}
		this.gameObject.transform.localScale = new Vector3(
			this.gameObject.transform.localScale.x * this.direction.x,
			this.gameObject.transform.localScale.y,
			this.gameObject.transform.localScale.z);
	}

	private void Update()
	{
		// Only the x part of the inherited velocity is added. For example, direction (1,0),
		// initialVelocity.x 0.5 and speed 4 give 6 units per second along local x.
		transform.Translate((this.direction + new Vector2(this.initialVelocity.x, 0)) * this.speed * Time.deltaTime);
	}
		
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (GameManager.instance.getGameState() != GameManager.GameState.PLAYING) {
			return;
		}

		string tagName = other.gameObject.tag;
		if (tagName == "Player") {
			
			// In god mode the player takes no damage, and the bullet is still consumed.
			if (Player.instance.isGodMode()) {
				SoundManager.instance.playMetalHit ();
				EffectManager.instance.showWeaponHit (this.transform.position);
				this.destroyMe ();
				return;
			}

			Player.instance.showHurt (this._isExplosion);
			PowerManager.instance.decreaseLife (this.damage);
			ScoreManager.instance.resetHit ();
			this.destroyMe();

		} else if (tagName == "ninja_weapon_hand") {

			if (this._allowHandAttack) {
				// Handle like NinjaBullet
				if (this._isExplosion) {
					EffectManager.instance.showExplosionEffect (this.transform.position);
					SoundManager.instance.playFireLight ();
				} else {
					SoundManager.instance.playMetalHit ();
					EffectManager.instance.showWeaponHit (this.transform.position);
				}
					
				int power = WeaponManager.instance.getPowerByTag("ninja_weapon_hand");
				// For example, damage 5 against hand power 3 leaves 2, so the bullet survives but
				// ignores later hand hits.
				this.damage -= power;
				if (damage <= 0) {
					this.destroyMe ();
				} else {
					this._allowHandAttack = false;
				}
					
					
			}

		} else if (tagName == "ninja_weapon_skill2_prepare") {

			if (this._allowKamehaPrepareAttack) {
				// Handle like NinjaBullet
				if (this._isExplosion) {
					EffectManager.instance.showExplosionEffect (this.transform.position);
					SoundManager.instance.playFireLight ();
				} else {
					SoundManager.instance.playMetalHit ();
					EffectManager.instance.showWeaponHit (this.transform.position);
				}
					
				int power = WeaponManager.instance.getPowerByTag(tagName);
				this.damage -= power;
				if (damage <= 0) {
					this.destroyMe ();
				} else {
					this._allowKamehaPrepareAttack = false;
				}

			}

		} else if (tagName == "ninja_weapon_skill1" 
					|| tagName == "ninja_weapon_skill2"
					|| tagName == "ninja_weapon_skill3") {

			if (this._isExplosion) {
				EffectManager.instance.showExplosionEffect (this.transform.position);
				SoundManager.instance.playFireLight ();
			} else {
				SoundManager.instance.playMetalHit ();
				EffectManager.instance.showWeaponHit (this.transform.position);
			}
				
			// Handle like NinjaBullet
			NinjaBullet ninjaBullet = other.gameObject.GetComponent<NinjaBullet> ();
			// The ninja bullet's damage is read before it is decreased, so both sides subtract the
			// other's original value. For example, 5 against 3 leaves this bullet with 2 and the
			// ninja bullet with whatever decreaseDamage leaves from 3.
			int remainDamage = ninjaBullet.getDamage ();
			ninjaBullet.decreaseDamage (this.damage);
			this.damage -= remainDamage;
			if (damage <= 0) {
				this.destroyMe ();
			}

		} else if (tagName == "end_of_weapon" && !this.destroyOnDelay) {
			
			this.destroyMe ();

		}
    }
	public void destroyMe() {
		GameObject.Destroy (this.gameObject);
	}
}
