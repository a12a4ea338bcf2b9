/*
 * Runs the game's components against the engine in stubs, with the scene from Program. The
 * constructor empties PlayerPrefs and rebuilds the scene, so every test starts at time zero with
 * fresh instances; Advertisement and Application fields are not reset, so tests set those
 * themselves. Parallel runs are off because Time, PlayerPrefs, the instances and Program.colliders
 * are static and shared. Shows, sounds, effects and scene loads are observed as console text
 * through log.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Through the game's code as the example joins it: its scene, its messages, its frames.
public class GameTests
{
	public GameTests() {
		PlayerPrefs.DeleteAll();
		Program.buildScene();
	}

	/// <summary>
	/// Redirects Console.Out into a StringWriter for the action, then puts it back; an empty result
	/// means nothing was reported.
	/// </summary>
	private static string log(Action action) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		Console.SetOut(console);
		return output.ToString();
	}

	[Fact]
	public void levelProgress() {
		Config.maxLevel = 5;
		Config.maxLevel = 3;
		Assert.Equal(5, Config.maxLevel);
		Assert.Contains("Load scene Game", log(() => Config.loadLevel(4)));
		Assert.Equal(4, Config.currentLevel);
		Assert.Contains("Load scene Menu", log(() => Config.loadScene("Menu")));
	}

	[Fact]
	public void coins() {
		Assert.Equal(200, Config.getTotalCoin());
		Config.addCoin(50);
		// From the default 200 plus 50: removing 251 from 250 fails and changes nothing, while
		// removing exactly 250 succeeds down to 0.
		Assert.False(Config.removeCoin(251));
		Assert.Equal(250, Config.getTotalCoin());
		Assert.True(Config.removeCoin(250));
		Assert.Equal(0, Config.getTotalCoin());
		Assert.Equal(1, Config.getCoinMultiple());
		Config.setCoinMultiple(3);
		Assert.Equal(3, Config.getCoinMultiple());
	}

	[Fact]
	public void recordsAndFlags() {
		Config.setVIP(1);
		Assert.Equal(1, Config.getVIP());
		Assert.True(Config.setBestRun(10));
		Assert.False(Config.setBestRun(10));
		Assert.Equal(10, Config.getBestRun());
		Config.setIsUsedStarterGiftCode();
		Assert.Equal(1, Config.getIsUsedStarterGiftCode());
		Config.isTransformTutorial = true;
		Assert.True(Config.isTransformTutorial);
		Assert.False(Config.isPlayedTutorial());
		Config.setPlayedTutorial();
		Assert.True(Config.isPlayedTutorial());
		Config.increaseNoOfPlay();
		Assert.Equal(1, Config.getNumOfPlay());
	}

	[Fact]
	public void infoBoxPrefersTitleCanvasThenGameCanvasElseDrops() {
		TitleCanvasHandler title = TitleCanvasHandler.instance;
		GameCanvasHandler game = GameCanvasHandler.instance;
		Config.showInfoBox("a");
		Assert.True(title.infoBox.activeSelf);
		Assert.False(game.infoBox.activeSelf);
		GameObject.Destroy(title.gameObject);
		Config.showInfoBox("b");
		GameObject.Destroy(game.gameObject);
		Config.showInfoBox("c");
		// Title got a, was destroyed, so b went to the game canvas and c found neither; destroyed
		// objects' fields stay readable.
		Assert.Equal("a b", title.infoText.text + " " + game.infoText.text);
	}

	[Fact]
	public void platformAndConnection() {
		Application.platform = RuntimePlatform.IPhonePlayer;
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.True(Config.isIOS() && !Config.isAndroid() && !Config.isConnectedInternet());
		Application.platform = RuntimePlatform.Android;
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Assert.True(Config.isAndroid() && !Config.isIOS() && Config.isConnectedInternet());
	}

	[Theory]
	[InlineData(RuntimePlatform.IPhonePlayer, "YOUR_IOS_GAME_ID")]
	[InlineData(RuntimePlatform.Android, "YOUR_ANDROID_GAME_ID")]
	[InlineData(RuntimePlatform.LinuxPlayer, "YOUR_ANDROID_GAME_ID")]
	public void initAdsOnceWithThePlatformsId(RuntimePlatform platform, string gameId) {
		// Linux falls back to the Android game id, and the second call must log nothing.
		Advertisement.isInitialized = false;
		Application.platform = platform;
		Assert.Contains(gameId, log(AdsManager.initAds));
		Assert.Empty(log(AdsManager.initAds));
	}

	[Fact]
	public void adsOnPlaysSevenNineElevenWhileAdsAreOnAndReady() {
		Advertisement.isInitialized = false;
		Assert.Empty(log(AdsManager.showVideoAds));
		AdsManager.initAds();
		string shown = "";
		for (int play = 1; play <= 11; play++) {
			Config.increaseNoOfPlay();
			// A play counts as an ad play if showAds logs anything; of 11 plays only 7, 9 and 11
			// do.
			shown += log(AdsManager.showAds) == "" ? "" : play + " ";
		}
		Assert.Equal("7 9 11 ", shown);
		// IsReady in stubs fails only for the placement named in loading, so blocking video still
		// lets the rewarded ad through.
		Advertisement.loading = "video";
		Assert.Contains("rewardedVideo", log(AdsManager.showRewardVideoAds));
		Advertisement.loading = "rewardedVideo";
		Assert.Empty(log(AdsManager.showRewardVideoAds));
		Config.setNoAds();
		Config.increaseNoOfPlay();
		Config.increaseNoOfPlay();
		Assert.Empty(log(AdsManager.showAds));
		AdsManager.addNumberAds();
		Assert.Equal(1, AdsManager.getAdsNumber());
	}

	[Fact]
	public void bulletFlightTurnsWithCustomRotationAndEndsAfterThreeSeconds() {
		EnemyBullet straight = Program.spawnBullet(5, false), turned = Program.spawnBullet(5, true);
		straight.customQuaternion = turned.customQuaternion = Quaternion.Euler(0, 0, 90);
		straight.initialize(new Vector2(-1, 0), new Vector2(-2, 5));
		turned.initialize(new Vector2(-1, 0), new Vector2(-2, 5), true);
		Assert.Equal(-1, turned.transform.localScale.x);
		Program.frames(straight.gameObject, 10, 0.1f);
		Program.frames(turned.gameObject, 10, 0.1f);
		// Time.time is shared, so straight moves over 0 to 1 s and turned over 1 to 2 s; both end
		// 12 units out after ten 0.1 s frames, only the flipped one on the y axis.
		Assert.Equal("(-12.00, 0.00, 0.00) (0.00, -12.00, 0.00)", straight.transform.position + " " + turned.transform.position);
		// Time is now about 2.9 s and turned still exists; two frames later, about 3.1 s, it is
		// gone. These margins keep 0.1f rounding from landing on 3.0.
		Program.frames(turned.gameObject, 9, 0.1f);
		Assert.True(turned != null);
		Program.frames(turned.gameObject, 2, 0.1f);
		Assert.True(turned == null && straight != null);
	}

	[Fact]
	public void bulletHurtsPlayerOnlyWhilePlayingAndOutsideGodMode() {
		EnemyBullet bullet = Program.spawnBullet(5, true), spared = Program.spawnBullet(5, true);
		GameManager.instance.gameState = GameManager.GameState.GAMEOVER;
		Program.touch(bullet, "Player");
		Assert.True(PowerManager.instance.life == 100 && bullet != null);
		GameManager.instance.gameState = GameManager.GameState.PLAYING;
		Player.instance.godMode = true;
		// In god mode the sound is logged before the hit effect, life and combo stay, and the
		// bullet is removed.
		Assert.Matches("metal_hit\n.*weapon_hit", log(() => Program.touch(spared, "Player")));
		Assert.True(PowerManager.instance.life == 100 && ScoreManager.instance.hit == 3 && spared == null);
		Player.instance.godMode = false;
		bullet.setExplosion();
		Assert.Contains("Trigger hurt_explosion", log(() => Program.touch(bullet, "Player")));
		// The exploding bullet fires hurt_explosion and costs 100 - 5 = 95, and the combo drops
		// from 3 to 0.
		Assert.True(PowerManager.instance.life == 95 && ScoreManager.instance.hit == 0 && bullet == null);
	}

	[Theory]
	[InlineData("ninja_weapon_hand")]
	[InlineData("ninja_weapon_skill2_prepare")]
	public void weaponWeakensSurvivingBulletOnceAndRemovesSpentOne(string tag) {
		// With both tags at power 2, one theory covers both weapons.
		WeaponManager.instance.skill2PreparePower = 2;
		EnemyBullet bullet = Program.spawnBullet(5, true), spent = Program.spawnBullet(2, true);
		Assert.Contains("metal_hit", log(() => Program.touch(bullet, tag)));
		Program.touch(bullet, tag);
		// The second touch is ignored: 5 - 2 = 3, not 1.
		Assert.Equal(3, bullet.damage);
		spent.setExplosion();
		// The spent bullet goes 2 - 2 = 0 with explosion set, so the explosion effect comes before
		// the fire light sound.
		Assert.Matches("explosion.*\n.*fire_light", log(() => Program.touch(spent, tag)));
		Assert.True(spent == null);
	}

	[Fact]
	public void bulletAndSkillShotLoseEachOthersDamage() {
		NinjaBullet skill = Program.colliders["ninja_weapon_skill1"].gameObject.GetComponent<NinjaBullet>();
		skill.damage = 8;
		EnemyBullet weaker = Program.spawnBullet(5, true), stronger = Program.spawnBullet(5, true);
		Program.touch(weaker, "ninja_weapon_skill1");
		// Each side loses the other's damage: skill 8 - 5 = 3 removes the weaker bullet, then 5 -
		// 3 = 2 leaves the stronger and 3 - 3 = 0 destroys the skill shot.
		Assert.True(weaker == null && skill.damage == 3);
		Program.touch(stronger, "ninja_weapon_skill1");
		Assert.True(stronger.damage == 2 && skill == null);
	}

	[Fact]
	public void endOfWeaponRemovesOnlyBulletWithoutTimeout() {
		EnemyBullet timed = Program.spawnBullet(5, true), untimed = Program.spawnBullet(5, false);
		Program.touch(timed, "end_of_weapon");
		Program.touch(untimed, "end_of_weapon");
		Assert.True(timed != null && untimed == null);
	}
}
