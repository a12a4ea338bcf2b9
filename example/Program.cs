// The start: does Unity's part for the game's scripts and no more. It builds the game scene as a scene
// file would, sends Unity's messages and advances time, then runs each job once and prints what the
// game's own code gives back.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

public static class Program
{
	public static Dictionary<string, Collider2D> colliders = new Dictionary<string, Collider2D>();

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
		title.infoText = title.infoBox.AddComponent<Text>();
		GameCanvasHandler game = new GameObject("GameCanvas").AddComponent<GameCanvasHandler>();
		game.infoBox = new GameObject("InfoBox");
		game.infoText = game.infoBox.AddComponent<Text>();
		title.infoBox.SetActive(false);
		game.infoBox.SetActive(false);
		foreach (string tag in new[] { "Player", "ninja_weapon_hand", "ninja_weapon_skill2_prepare", "ninja_weapon_skill1", "end_of_weapon" }) {
			colliders[tag] = new GameObject(tag) { tag = tag }.AddComponent<Collider2D>();
		}
		Player player = colliders["Player"].gameObject.AddComponent<Player>();
		player.animator = player.gameObject.AddComponent<Animator>();
		colliders["ninja_weapon_skill1"].gameObject.AddComponent<NinjaBullet>().damage = 3;
	}

	public static EnemyBullet spawnBullet(int damage, bool destroyOnDelay) {
		EnemyBullet bullet = new GameObject("EnemyBullet").AddComponent<EnemyBullet>();
		bullet.damage = damage;
		bullet.destroyOnDelay = destroyOnDelay;
		bullet.speed = 4;
		bullet.gameObject.SendMessage("Start");
		return bullet;
	}

	public static void touch(EnemyBullet bullet, string tag) {
		bullet.gameObject.SendMessage("OnTriggerEnter2D", colliders[tag]);
	}

	// Frames of dt seconds; Update goes to the object while it exists.
	public static void frames(GameObject obj, int count, float dt) {
		for (int i = 0; i < count; i++) {
			Time.deltaTime = dt;
			Time.time += dt;
			if (obj != null) {
				obj.SendMessage("Update");
			}
		}
	}

	public static void Main() {
		buildScene();
		WriteLine("1. Level progress");
		Config.maxLevel = 5;
		Config.maxLevel = 3;
		WriteLine("maxLevel after 5 then 3: " + Config.maxLevel);
		Config.loadLevel(4);
		WriteLine("currentLevel: " + Config.currentLevel);
		Config.loadScene("Menu");

		WriteLine("2. Coins");
		WriteLine("new player's total: " + Config.getTotalCoin());
		Config.addCoin(50);
		WriteLine("after addCoin(50): " + Config.getTotalCoin());
		WriteLine("removeCoin(100): " + Config.removeCoin(100) + ", total " + Config.getTotalCoin());
		WriteLine("removeCoin(1000), more than the player has: " + Config.removeCoin(1000) + ", total " + Config.getTotalCoin());
		Config.setTotalCoin(500);
		WriteLine("after setTotalCoin(500): " + Config.getTotalCoin() + "; coin multiple: " + Config.getCoinMultiple());
		Config.setCoinMultiple(2);
		WriteLine("after setCoinMultiple(2): " + Config.getCoinMultiple());

		WriteLine("3. Records and flags");
		Config.setVIP(1);
		Config.setIsUsedStarterGiftCode();
		WriteLine("VIP: " + Config.getVIP() + ", starter gift code used: " + Config.getIsUsedStarterGiftCode());
		WriteLine("setBestRun(10): " + Config.setBestRun(10) + ", again setBestRun(10): " + Config.setBestRun(10) + ", best run " + Config.getBestRun());
		Config.isTutorial = true;
		Config.isTransformTutorial = true;
		Config.setPlayedTutorial();
		WriteLine("tutorial: " + Config.isTutorial + ", transform tutorial: " + Config.isTransformTutorial + ", played tutorial: " + Config.isPlayedTutorial());

		WriteLine("4. Info box");
		TitleCanvasHandler title = TitleCanvasHandler.instance;
		GameCanvasHandler game = GameCanvasHandler.instance;
		Config.showInfoBox("Welcome");
		WriteLine("title canvas box shown: " + title.infoBox.activeSelf + ", says: " + title.infoText.text + "; game canvas box shown: " + game.infoBox.activeSelf);
		GameObject.Destroy(title.gameObject);
		Config.showInfoBox("Level 4");
		WriteLine("title canvas gone; game canvas says: " + game.infoText.text);
		GameObject.Destroy(game.gameObject);
		Config.showInfoBox("Nobody sees this");
		WriteLine("both gone; game canvas still says: " + game.infoText.text);

		WriteLine("5. Platform and connection");
		WriteLine("iOS: " + Config.isIOS() + ", Android: " + Config.isAndroid() + ", connected: " + Config.isConnectedInternet());

		WriteLine("6. Ads");
		AdsManager.showVideoAds();
		WriteLine("video ready before initAds: " + AdsManager.isVideoReady());
		AdsManager.initAds();
		AdsManager.initAds();
		for (int play = 1; play <= 9; play++) {
			Config.increaseNoOfPlay();
			WriteLine("play " + Config.getNumOfPlay());
			AdsManager.showAds();
		}
		AdsManager.showRewardVideoAds();
		AdsManager.addNumberAds();
		WriteLine("ads counted: " + AdsManager.getAdsNumber());
		Config.setNoAds();
		Config.increaseNoOfPlay();
		Config.increaseNoOfPlay();
		WriteLine("play " + Config.getNumOfPlay() + " after setNoAds, ads on: " + Config.isShowingAds());
		AdsManager.showAds();

		WriteLine("7. Enemy bullet flight");
		EnemyBullet bullet = spawnBullet(5, true);
		bullet.initialize(new Vector2(-1, 0), new Vector2(-2, 5));
		frames(bullet.gameObject, 10, 0.1f);
		WriteLine("direction (-1,0), initVelocity (-2,5), speed 4: scale " + bullet.transform.localScale + ", position after 1 s " + bullet.transform.position);
		EnemyBullet turned = spawnBullet(5, true);
		turned.customQuaternion = Quaternion.Euler(0, 0, 90);
		turned.initialize(new Vector2(1, 0), new Vector2(0, 0), true);
		frames(turned.gameObject, 10, 0.1f);
		WriteLine("turned by 90 degrees, direction (1,0): position after 1 s " + turned.transform.position);
		WriteLine("first bullet there after 2 s: " + (bullet != null));
		frames(bullet.gameObject, 11, 0.1f);
		WriteLine("first bullet there after 3.1 s: " + (bullet != null));

		WriteLine("8. Enemy bullet contacts");
		EnemyBullet shot = spawnBullet(5, true);
		GameManager.instance.gameState = GameManager.GameState.GAMEOVER;
		touch(shot, "Player");
		WriteLine("game over, bullet of 5 hits the player: life " + PowerManager.instance.life + ", bullet there: " + (shot != null));
		GameManager.instance.gameState = GameManager.GameState.PLAYING;
		touch(shot, "Player");
		WriteLine("playing, it hits the player: life " + PowerManager.instance.life + ", hit combo " + ScoreManager.instance.hit + ", bullet there: " + (shot != null));
		Player.instance.godMode = true;
		shot = spawnBullet(5, true);
		touch(shot, "Player");
		WriteLine("god mode: life " + PowerManager.instance.life + ", bullet there: " + (shot != null));
		shot = spawnBullet(5, true);
		touch(shot, "ninja_weapon_hand");
		touch(shot, "ninja_weapon_hand");
		WriteLine("bullet of 5 touched twice by the hand of power 2: damage " + shot.damage);
		shot.setExplosion();
		touch(shot, "ninja_weapon_skill2_prepare");
		WriteLine("exploding bullet against skill2 prepare of power 10: bullet there: " + (shot != null));
		shot = spawnBullet(5, true);
		NinjaBullet skill = colliders["ninja_weapon_skill1"].gameObject.GetComponent<NinjaBullet>();
		touch(shot, "ninja_weapon_skill1");
		WriteLine("bullet of 5 against a skill shot of 3: bullet damage " + shot.damage + ", skill shot there: " + (skill != null));
		touch(shot, "end_of_weapon");
		WriteLine("end_of_weapon, bullet with a timeout there: " + (shot != null));
		shot = spawnBullet(5, false);
		touch(shot, "end_of_weapon");
		WriteLine("end_of_weapon, bullet without a timeout there: " + (shot != null));
	}
}
