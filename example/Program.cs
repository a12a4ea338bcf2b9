// The start: does Unity's part and no more (builds the scene, sends its messages, advances time),
// then runs each feature once and prints what the game's code gives back.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

public static class Program
{
	/// <summary>
	/// Contact colliders by tag, each on a GameObject named and tagged with its key; touch reads
	/// from here, so a tag not listed throws KeyNotFoundException.
	/// </summary>
	public static Dictionary<string, Collider2D> colliders = new Dictionary<string, Collider2D>();

	/// <summary>
	/// Resets Time.time to zero and builds every object the game code reaches through static
	/// instances; AddComponent sends Awake at once, which is where each manager stores itself. Life
	/// 100, combo 3, hand power 2 and skill2 prepare power 10 are the numbers Main and the tests
	/// trace from.
	/// </summary>
	public static void buildScene() {
		Time.time = 0;
		GameObject managers = new GameObject("Managers");
		managers.AddComponent<GameManager>().gameState = GameManager.GameState.PLAYING;
		managers.AddComponent<PowerManager>().life = 100;
		managers.AddComponent<ScoreManager>().hit = 3;
		WeaponManager weapons = managers.AddComponent<WeaponManager>();
		weapons.handPower = 2;
		weapons.skill2PreparePower = 10;
		SoundManager sound = managers.AddComponent<SoundManager>();
		sound.metalHit = new AudioClip { name = "metal_hit" };
		sound.fireLight = new AudioClip { name = "fire_light" };
		sound.audioSource = managers.AddComponent<AudioSource>();
		EffectManager effects = managers.AddComponent<EffectManager>();
		effects.weaponHitPrefab = new GameObject("weapon_hit");
		effects.explosionPrefab = new GameObject("explosion");
		TitleCanvasHandler title = new GameObject("TitleCanvas").AddComponent<TitleCanvasHandler>();
		title.infoBox = new GameObject("InfoBox");
		// Both info boxes start hidden, so activeSelf shows which canvas got a message.
		title.infoBox.SetActive(false);
		title.infoText = title.infoBox.AddComponent<Text>();
		GameCanvasHandler game = new GameObject("GameCanvas").AddComponent<GameCanvasHandler>();
		game.infoBox = new GameObject("InfoBox");
		game.infoBox.SetActive(false);
		game.infoText = game.infoBox.AddComponent<Text>();
		foreach (string tag in new[] { "Player", "ninja_weapon_hand", "ninja_weapon_skill2_prepare", "ninja_weapon_skill1", "end_of_weapon" }) {
			colliders[tag] = new GameObject(tag) { tag = tag }.AddComponent<Collider2D>();
		}
		Player player = colliders["Player"].gameObject.AddComponent<Player>();
		// showHurt sets its trigger on this animator; without one, a hurt would throw
		// NullReferenceException.
		player.animator = player.gameObject.AddComponent<Animator>();
		colliders["ninja_weapon_skill1"].gameObject.AddComponent<NinjaBullet>().damage = 3;
	}

	/// <summary>
	/// AddComponent only sends Awake here, so Start is sent by hand, after damage, timeout flag and
	/// speed already hold their values.
	/// </summary>
	public static EnemyBullet spawnBullet(int damage, bool destroyOnDelay) {
		EnemyBullet bullet = new GameObject("EnemyBullet").AddComponent<EnemyBullet>();
		bullet.damage = damage;
		bullet.destroyOnDelay = destroyOnDelay;
		bullet.speed = 4;
		bullet.gameObject.SendMessage("Start");
		return bullet;
	}

	/// <summary>
	/// Delivers a contact as OnTriggerEnter2D to every component on the bullet's object, passing
	/// the collider registered for that tag.
	/// </summary>
	public static void touch(EnemyBullet bullet, string tag) {
		bullet.gameObject.SendMessage("OnTriggerEnter2D", colliders[tag]);
	}

	// Frames of dt seconds; Update goes to the object while it exists.
	public static void frames(GameObject obj, int count, float dt) {
		for (int i = 0; i < count; i++) {
			Time.deltaTime = dt;
			// Time.time is global and keeps counting after obj is gone, so calls add up: 20 and
			// then 11 frames of 0.1 bring it to about 3.1, give or take float rounding.
			Time.time += dt;
			if (obj != null) {
				obj.SendMessage("Update");
			}
		}
	}

	public static void Main() {
		buildScene();
		WriteLine("1. Levels");
		Config.maxLevel = 5;
		// The level test expects the larger value to stay, so 5 is printed.
		Config.maxLevel = 3;
		WriteLine("maxLevel after 5, 3: " + Config.maxLevel);
		Config.loadLevel(4);
		WriteLine("currentLevel: " + Config.currentLevel);
		Config.loadScene("Menu");

		WriteLine("2. Coins " + Config.getTotalCoin() + ", multiple " + Config.getCoinMultiple());
		Config.addCoin(50);
		// Operands run left to right, so each total is read after its removeCoin: from the tests'
		// start of 200, plus 50 is 250, removing 100 leaves 150, and removing 1000 fails at 150.
		WriteLine("addCoin(50), removeCoin(100): " + Config.removeCoin(100) + ", " + Config.getTotalCoin());
		WriteLine("removeCoin(1000), too many: " + Config.removeCoin(1000) + ", " + Config.getTotalCoin());
		Config.setTotalCoin(500);
		Config.setCoinMultiple(2);
		WriteLine("setTotalCoin(500), setCoinMultiple(2): " + Config.getTotalCoin() + ", " + Config.getCoinMultiple());

		WriteLine("3. Records");
		Config.setVIP(1);
		Config.setIsUsedStarterGiftCode();
		Config.isTutorial = true;
		Config.isTransformTutorial = true;
		Config.setPlayedTutorial();
		WriteLine("VIP " + Config.getVIP() + ", gift code used " + Config.getIsUsedStarterGiftCode() + ", tutorials " + Config.isTutorial + " " + Config.isTransformTutorial + " " + Config.isPlayedTutorial());
		// setBestRun is true only for a new best, so True, then False for the tie, then 10.
		WriteLine("setBestRun(10) twice: " + Config.setBestRun(10) + " " + Config.setBestRun(10) + ", best " + Config.getBestRun());

		WriteLine("4. Info box");
		TitleCanvasHandler title = TitleCanvasHandler.instance;
		GameCanvasHandler game = GameCanvasHandler.instance;
		Config.showInfoBox("Welcome");
		WriteLine("title box " + title.infoBox.activeSelf + " " + title.infoText.text + ", game box " + game.infoBox.activeSelf);
		// The destroyed title canvas equals null at once, so the next message goes to the game
		// canvas.
		GameObject.Destroy(title.gameObject);
		Config.showInfoBox("Level 4");
		WriteLine("title gone, game box " + game.infoText.text);
		GameObject.Destroy(game.gameObject);
		Config.showInfoBox("Dropped");
		// With both canvases destroyed the message is dropped; game still holds its object, whose
		// text stays Level 4.
		WriteLine("both gone, game box " + game.infoText.text);

		// The platform comes from the host system (Windows, macOS or Linux), so iOS and Android
		// both print False.
		WriteLine("5. iOS " + Config.isIOS() + ", Android " + Config.isAndroid() + ", connected " + Config.isConnectedInternet());

		WriteLine("6. Ads");
		AdsManager.showVideoAds();
		WriteLine("ready before initAds: " + AdsManager.isVideoReady());
		AdsManager.initAds();
		AdsManager.initAds();
		// Per the ads test, of plays 1 to 9 only 7 and 9 show an ad.
		for (int play = 1; play <= 9; play++) {
			Config.increaseNoOfPlay();
			WriteLine("play " + Config.getNumOfPlay());
			AdsManager.showAds();
		}
		AdsManager.showRewardVideoAds();
		AdsManager.addNumberAds();
		Config.setNoAds();
		Config.increaseNoOfPlay();
		Config.increaseNoOfPlay();
		WriteLine("ads counted " + AdsManager.getAdsNumber() + "; setNoAds, play " + Config.getNumOfPlay() + ", ads on " + Config.isShowingAds());
		AdsManager.showAds();

		WriteLine("7. Bullet flight");
		EnemyBullet bullet = spawnBullet(5, true);
		bullet.customQuaternion = Quaternion.Euler(0, 0, 90);
		bullet.initialize(new Vector2(-1, 0), new Vector2(-2, 5), true);
		frames(bullet.gameObject, 20, 0.1f);
		WriteLine("direction (-1,0), initVelocity (-2,5), speed 4, turned 90: scale " + bullet.transform.localScale + ", at " + bullet.transform.position + " after 2 s");
		frames(bullet.gameObject, 11, 0.1f);
		WriteLine("there after 3.1 s: " + (bullet != null));

		WriteLine("8. Bullet contacts");
		EnemyBullet shot = spawnBullet(5, true);
		// In GAMEOVER a player contact changes nothing, so this shot survives and is reused below.
		GameManager.instance.gameState = GameManager.GameState.GAMEOVER;
		touch(shot, "Player");
		WriteLine("game over, hits player: life " + PowerManager.instance.life + ", there " + (shot != null));
		GameManager.instance.gameState = GameManager.GameState.PLAYING;
		touch(shot, "Player");
		WriteLine("playing, hits player: life " + PowerManager.instance.life + ", combo " + ScoreManager.instance.hit + ", there " + (shot != null));
		Player.instance.godMode = true;
		shot = spawnBullet(5, true);
		touch(shot, "Player");
		WriteLine("god mode: life " + PowerManager.instance.life + ", there " + (shot != null));
		shot = spawnBullet(5, true);
		touch(shot, "ninja_weapon_hand");
		// Only the first hand contact weakens a bullet, so 5 drops by 2 once and 3 prints.
		touch(shot, "ninja_weapon_hand");
		WriteLine("5 touched twice by a hand of 2: " + shot.damage);
		shot.setExplosion();
		touch(shot, "ninja_weapon_skill2_prepare");
		WriteLine("exploding, skill2 prepare of 10: there " + (shot != null));
		shot = spawnBullet(5, true);
		NinjaBullet skill = colliders["ninja_weapon_skill1"].gameObject.GetComponent<NinjaBullet>();
		touch(shot, "ninja_weapon_skill1");
		// Each loses the other's damage: the shot 5 - 3 = 2, the skill shot 3 - 3 = 0, which
		// destroys its object, so skill prints False.
		WriteLine("5 against a skill shot of 3: " + shot.damage + ", skill there " + (skill != null));
		shot = spawnBullet(5, false);
		// A bullet without timeout is removed at end_of_weapon, so this prints False.
		touch(shot, "end_of_weapon");
		WriteLine("end_of_weapon, no timeout: there " + (shot != null));
	}
}
