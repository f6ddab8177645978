using System;
using UnityEngine;
using Xunit;

// The stand-in is static, as Unity is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the example's scene and plays it with the stand-in's frames, keys, touches and
// collisions, as the example does.
public class GameTests {
	GameScene scene;

	public GameTests () {
		// PlayerPrefs loads playerprefs.txt on first use, so clearing here keeps prefs saved by
		// the example out of the tests. The file itself is not touched.
		PlayerPrefs.DeleteAll();
		scene = new GameScene();
	}

	/// <summary>
	/// The key is held for every frame and released afterwards, so Run(1, "space") presses space
	/// for a single frame.
	/// </summary>
	static void Run (int frames, string key = null) {
		if (key != null) Input.keys.Add(key);
		for (int i = 0; i < frames; i++) Engine.Step();
		Input.keys.Clear();
	}

	static float X (GameObject o) {
		return o.transform.position.x;
	}

	static float Y (GameObject o) {
		return o.transform.position.y;
	}

	[Fact]
	public void RocketWaitsThenLaunchesAndClimbs () {
		Run(60);
		Assert.Equal(0, Y(scene.rocket));
		Run(1, "space");
		Run(200);
		float y = Y(scene.rocket);
		Run(1);
		Assert.True(Y(scene.rocket) > y);
		Assert.True(scene.rocketMove.speed > 5);
		Assert.True(scene.rocketMove.rocketsound.pitch > 1);
		Assert.True(scene.star.activeSelf);
		// The expected text uses y from before the last frame, truncated and then halved in
		// integer math: y 37.9 gives 37 / 2 = 18.
		Assert.Equal(((int)y / 2).ToString(), scene.distanceText.text);
	}

	[Fact]
	public void SpeedStopsGrowingAtTheCap () {
		scene.rocketMove.speed = 8.29f;
		Run(100, "space");
		Assert.InRange(scene.rocketMove.speed, 8.3f, 8.31f);
	}

	[Fact]
	public void TouchDragKeysAndArrowsSteerAndTilt () {
		Input.touches.Add(new Touch { deltaPosition = new Vector2(10, 0), phase = TouchPhase.Moved });
		Run(1);
		Input.touches.Clear();
		Assert.Equal(0.3f, X(scene.rocket), 3);
		Run(10, "left");
		Assert.True(X(scene.rocket) < 0);
		Assert.InRange(scene.rocket.transform.rotation.eulerAngles.y, 1, 90);
		float x = X(scene.rocket);
		Run(5, "d");
		Assert.True(X(scene.rocket) > x);
	}

	[Fact]
	public void XIsClampedToTheLimits () {
		Run(1, "space");
		Run(100, "a");
		Assert.Equal(-1.7f, X(scene.rocket));
		Run(100, "right");
		Assert.Equal(1.7f, X(scene.rocket));
	}

	[Fact]
	public void HighScoreIsSavedAsDistancePassesItAndKeptForTheNextRun () {
		Run(1, "space");
		Run(200);
		int best = scene.rocketMove.distance;
		Run(1);
		Assert.Equal(best, PlayerPrefs.GetInt("Highscore"));
		Assert.Equal(best.ToString(), scene.highscoreText.text);
		// A new GameScene resets the engine but not PlayerPrefs. The second run, far short of best
		// after 20 frames, is still expected to show it.
		scene = new GameScene();
		Run(1, "space");
		Run(20);
		Assert.Equal(best.ToString(), scene.highscoreText.text);
	}

	[Fact]
	public void CameraFollowsTheLastActiveRocket () {
		Run(1, "space");
		Run(20);
		Assert.Equal(Y(scene.rocket) + 2, Y(scene.camera));
		scene.mach2.transform.position = new Vector3(0, 100, 0);
		scene.mach2.active = true;
		scene.omega.transform.position = new Vector3(0, 50, 0);
		scene.omega.active = true;
		Run(1, "space");
		// omega, activated after mach2, is expected to win although mach2 is higher: camera y is
		// 50 + 2 = 52, not 102.
		Assert.Equal(Y(scene.omega) + 2, Y(scene.camera));
	}

	[Fact]
	public void CloudJumpsAboveThePlayerOncePassed () {
		Run(1, "space");
		Run(170);
		Assert.True(Y(scene.rocket) > 16);
		Assert.True(Y(scene.cloud) > Y(scene.rocket));
	}

	/// <summary>
	/// Amounts are expected to save clamped to 0 through 6, so 9 saves 6 and -2 saves 0. Heights
	/// are compared as exact floats.
	/// </summary>
	[Theory]
	[InlineData(9, 6, 0.448875f)]
	[InlineData(3, 3, 0.2426972f)]
	[InlineData(-2, 0, 0.02833536f)]
	public void HealthBarShowsAndSavesItsStep (int amount, int saved, float height) {
		Run(1);
		scene.health.healthamount = amount;
		Run(1);
		Assert.Equal(saved, PlayerPrefs.GetInt("HealthAmount"));
		Assert.Equal(height, scene.health.healthbar.transform.localScale.y);
	}

	[Theory]
	[InlineData(7, 6, 0.448875f)]
	[InlineData(2.5f, 3, 0.2426972f)]
	[InlineData(0, 0, 0.01892107f)]
	public void FuelBarShowsAndSavesItsStep (float amount, int saved, float height) {
		Run(1);
		scene.fuelbar.fuelamount = amount;
		Run(1);
		Assert.Equal(saved, PlayerPrefs.GetInt("FuelAmount"));
		Assert.Equal(height, scene.fuelbar.fuelbar.transform.localScale.y);
	}

	[Fact]
	public void CountersShowTheKeptGoldAndPointsFromZero () {
		PlayerPrefs.SetInt("Goldcoin", 4);
		PlayerPrefs.SetInt("Points", 7);
		scene.goldbar.goldamount = 3;
		Run(1);
		Assert.Equal("4", scene.goldText.text);
		Assert.Equal("0", scene.pointsText.text);
		Assert.Equal(0, scene.goldbar.goldamount);
	}

	[Fact]
	public void PickupsAndHitsCountAndMoveTheObjectUp () {
		Run(1);
		// Both collisions land before one frame. Gold and obstacle each move up 40 from their
		// placed y of 5 and 30, and health drops from 6 to 5.
		Engine.Collide(scene.rocket, scene.goldcoin);
		Engine.Collide(scene.rocket, scene.obstacle);
		Run(1);
		Assert.Equal("1", scene.goldText.text);
		Assert.Equal("1", scene.pointsText.text);
		Assert.Equal(5 + 40, Y(scene.goldcoin));
		Assert.InRange(X(scene.goldcoin), -1.5f, 1.5f);
		Assert.Equal(5, PlayerPrefs.GetInt("HealthAmount"));
		Assert.Equal(30 + 40, Y(scene.obstacle));
		// The extra life brings health back to 6.
		Engine.Collide(scene.rocket, scene.extralife);
		Run(1);
		Assert.Equal(6, PlayerPrefs.GetInt("HealthAmount"));
		Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1 }, new[] { scene.coinSound.plays, scene.coinEffect.plays, scene.healthSound.plays,
			scene.healthEffect.plays, scene.explosionSound.plays, scene.crashEffect.plays, Handheld.vibrations });
	}

	[Fact]
	public void CollisionsAreIgnoredUnlessTimeRunsAtNormalScale () {
		Run(1);
		Time.timeScale = 0.5f;
		Engine.Collide(scene.rocket, scene.obstacle);
		Time.timeScale = 1;
		Run(1);
		Assert.Equal(6, PlayerPrefs.GetInt("HealthAmount"));
		Assert.Equal(30, Y(scene.obstacle));
	}

	[Fact]
	public void ZeroHealthStopsTheRocketLoadsTheLoadingLevelAndAsksForTheAd () {
		Run(1, "space");
		bool asked = false;
		Action<bool> finished = AdColony.OnVideoFinished;
		AdColony.OnVideoFinished = shown => { asked = true; finished(shown); };
		scene.health.healthamount = 1;
		Engine.Collide(scene.rocket, scene.obstacle);
		Run(1);
		Assert.False(scene.rocketMove.activate);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.True(asked);
	}

	[Fact]
	public void OnlyAShownAdLoadsTheLoadingLevelWhenItEnds () {
		Run(1);
		AdColony.OnVideoFinished(false);
		Assert.Null(Application.loadedLevelName);
		AdColony.OnVideoFinished(true);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("obstacle", 10)]
	[InlineData("extralife", 10)]
	[InlineData("goldcoin", 5)]
	[InlineData("speedboost", 5)]
	[InlineData("fuel", 10)]
	public void SpawnerMakesOneCopyAndKeepsItAheadOfThePlayer (string template, int deleteoffset) {
		Run(1, "space");
		// 1000 frames let each spawner produce its copy. Exactly one object named with "(Clone)"
		// must exist, within 1 of centre and no more than deleteoffset plus 5 below the rocket.
		Run(1000);
		GameObject copy = Assert.Single(Engine.objects, o => o.name == template + "(Clone)");
		Assert.InRange(X(copy), -1, 1);
		Assert.True(Y(copy) > Y(scene.rocket) - deleteoffset - 5);
	}

	[Fact]
	public void MeteorTimerCyclesAndRollsBelowItsMax () {
		for (int frame = 1; frame <= 12; frame++) {
			Run(1);
			// randomRange is expected to count 1 to 5 and wrap: frame 6 gives 1, and frame 12
			// gives (12 - 1) % 5 + 1 = 2. randomtime stays under maxRand 5.
			Assert.Equal((frame - 1) % 5 + 1, scene.meteorSpawn.randomRange);
			Assert.InRange(scene.meteorSpawn.randomtime, 0, 4);
		}
	}

	[Fact]
	public void FallingMeteorIsPutBackAboveTheStart () {
		Run(1);
		float y = Y(scene.meteor);
		Run(1);
		Assert.Equal(y - 0.1f, Y(scene.meteor), 3);
		scene.meteor.transform.position = new Vector3(0, -11, 0);
		Run(1);
		Assert.InRange(Y(scene.meteor), Y(scene.camera) + 40, Y(scene.camera) + 80);
		Assert.InRange(X(scene.meteor), -1.5f, 1.5f);
	}

	[Fact]
	public void ObjectLeftBelowTheCameraJumpsUp () {
		scene.balloon.transform.position = new Vector3(1, -29, 0);
		Run(1);
		Assert.Equal(-29 + 60, Y(scene.balloon));
		Assert.InRange(X(scene.balloon), -1.7f, 1.7f);
	}

	[Fact]
	public void EarthTurnsAndTheStarSpinsOnlyAtNormalTimeScale () {
		scene.star.active = true;
		Run(50);
		// Angles are checked to one decimal place. The expected 200 rather than -160 follows from
		// eulerAngles returning 0 to 360. At half time scale the star is expected not to turn.
		Assert.Equal(1, scene.earth.transform.rotation.eulerAngles.y, 1);
		Assert.Equal(200, scene.star.transform.rotation.eulerAngles.y, 1);
		Time.timeScale = 0.5f;
		Run(1);
		Assert.Equal(200, scene.star.transform.rotation.eulerAngles.y, 1);
	}
}
