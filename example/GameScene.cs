// The game's scene, built in code as the Unity scene holds it: the objects, the scripts on them and
// their field values. The example plays it; the tests use it too.
using UnityEngine;

/// <summary>
/// Place adds each object to Engine.objects in the order it is placed, and Engine.Step runs scripts
/// in that order within each phase. Moving a Place call therefore changes which scripts update
/// first.
/// </summary>
public class GameScene {
	public readonly GameObject rocket, bigbob, mach2, omega, camera, cloud, cloud2, star, earth, balloon, meteor;
	public readonly GameObject goldcoin, extralife, obstacle, speedboost, fuel;
	public readonly move rocketMove;
	public readonly Healthbar health;
	public readonly Fuelbar fuelbar;
	public readonly Goldbar goldbar;
	public readonly MeteorSpawn meteorSpawn;
	public readonly TextMesh distanceText, goldText, pointsText, highscoreText;
	public readonly AudioSource coinSound, healthSound, explosionSound;
	public readonly ParticleSystem coinEffect, healthEffect, crashEffect;

	public GameScene () {
		// Clearing the engine first lets a second GameScene replace the first, as one test does.
		// PlayerPrefs are left alone, so a saved high score carries over.
		Engine.Reset();
		health = Place("healthbar", 0, 0).AddComponent<Healthbar>();
		// The bar's field points back at its own object, so the scale the tests read is on the
		// object holding the script. The fuel and gold bars below are wired the same way.
		health.healthbar = health.gameObject;
		fuelbar = Place("fuelbar", 0, 0).AddComponent<Fuelbar>();
		fuelbar.fuelbar = fuelbar.gameObject;
		goldbar = Place("goldbar", 0, 0).AddComponent<Goldbar>();
		goldbar.goldbar = goldbar.gameObject;
		distanceText = Place("distance", 0, 0).AddComponent<TextMesh>();
		goldText = Place("gold", 0, 0).AddComponent<TextMesh>();
		goldText.gameObject.AddComponent<Goldscript>().goldmesh = goldText;
		pointsText = Place("points", 0, 0).AddComponent<TextMesh>();
		pointsText.gameObject.AddComponent<Pointscript>().pointmesh = pointsText;
		highscoreText = Place("highscore", 0, 0).AddComponent<TextMesh>();
		star = Place("star", 0, 3);
		// Step skips scripts on inactive objects, so selfrotate does nothing until something
		// activates the star.
		star.active = false;
		star.AddComponent<selfrotate>().speed = 5;

		// rocket must be assigned before Rocket is called, since Rocket compares each body with it
		// to choose which stays active. distanceText and star, which Rocket also reads, are placed
		// above for the same reason.
		rocket = Place("rocket", 0, 0);
		rocketMove = Rocket(rocket);
		bigbob = Place("bigbob", 0, 0);
		mach2 = Place("mach2", 0, 0);
		omega = Place("omega", 0, 0);
		Scorescript score = highscoreText.gameObject.AddComponent<Scorescript>();
		score.scoremesh = highscoreText;
		score.moves = rocketMove;
		meteorcollide collide = rocket.AddComponent<meteorcollide>();
		collide.moveScript = rocketMove;
		collide.health = health;
		// The chained assignments hand the collide script and the scene the same three
		// AudioSources, which is how the tests count plays. The rocket's first AudioSource, added
		// by Rocket, is its rocketsound.
		collide.coinSound = coinSound = rocket.AddComponent<AudioSource>();
		collide.healthSound = healthSound = rocket.AddComponent<AudioSource>();
		collide.explosionSound = explosionSound = rocket.AddComponent<AudioSource>();
		// collide receives the holder object, while the out argument keeps the ParticleSystem on
		// it in the scene's field.
		collide.coineffect = Effect("coineffect", out coinEffect);
		collide.healtheffect = Effect("healtheffect", out healthEffect);
		collide.crasheffect = Effect("crasheffect", out crashEffect);
		collide.baloondeleteoffset = collide.coindeleteoffset = collide.healthdeleteoffset = 20;

		camera = Place("camera", 0, 2);
		CameraScript follow = camera.AddComponent<CameraScript>();
		follow.defaultrocket = rocket;
		follow.movescriptrocket = rocketMove;
		follow.bigbobpos = bigbob;
		// Each spare rocket gets its own move script, and Rocket makes it inactive because it is
		// not rocket.
		follow.movescriptbigbob = Rocket(bigbob);
		follow.mach2pos = mach2;
		follow.movescriptmach2 = Rocket(mach2);
		follow.omegapos = omega;
		follow.movescriptomega = Rocket(omega);
		follow.yoffset = 2;
		Camera view = camera.AddComponent<Camera>();

		cloud = Place("cloud", -1, 10);
		cloud2 = Place("cloud2", 1, 20);
		Cloudspawn clouds = cloud.AddComponent<Cloudspawn>();
		clouds.playerpos = rocket.transform;
		clouds.cloud = cloud;
		clouds.cloud2 = cloud2;
		clouds.yoffset = 15;
		clouds.yoffset2 = 25;
		clouds.deleteoffset = clouds.deleteoffset2 = 5;

		GameObject spawner = Place("spawner", 0, 0);
		// These tags are what Program's hit command searches. obstacle is created before meteor,
		// so a search for the tag meteor finds the obstacle first.
		obstacle = Place("obstacle", 0, 30, "meteor");
		ObjectsSpawn obstacles = Spawner<ObjectsSpawn>(spawner, obstacle, 10);
		// The random limits are set per type because their names differ in case between the
		// scripts (randtimeMax here, randtimemax for lives and boosts), which Spawner's shared
		// names cannot cover.
		obstacles.randtimeMax = obstacles.randrangeMax = 3;
		obstacles.startdistance = 5;
		extralife = Place("extralife", 0, 20, "life");
		ObjectsSpawnExtraLife lives = Spawner<ObjectsSpawnExtraLife>(spawner, extralife, 10);
		lives.randtimemax = lives.randrangemax = 3;
		goldcoin = Place("goldcoin", 0, 5, "gold");
		Spawner<ObjectsSpawnGoldCoin>(spawner, goldcoin, 5).spawn = 2;
		speedboost = Place("speedboost", 0, 15);
		ObjectsSpawnIncreaseSpeed boosts = Spawner<ObjectsSpawnIncreaseSpeed>(spawner, speedboost, 5);
		boosts.randtimemax = boosts.randrangemax = 3;
		fuel = Place("fuel", 0, 25);
		objectspawnfuel fuels = Spawner<objectspawnfuel>(spawner, fuel, 10);
		fuels.randtimeMax = fuels.randrangeMax = 3;
		meteor = Place("meteor", 0, 60, "meteor");
		meteorSpawn = spawner.AddComponent<MeteorSpawn>();
		meteorSpawn.playerpos = rocket.transform;
		meteorSpawn.meteor = meteor;
		meteorSpawn.maxRand = 5;
		// The meteor carries its own gravity script, whose fruitPos is its own transform. The
		// tests expect it to fall 0.1 a frame.
		gravity fall = meteor.AddComponent<gravity>();
		fall.fruitPos = meteor.transform;
		fall.fruitSpeed = 0.1f;
		fall.playerPos = rocket.transform;
		fall.startObj = camera.transform;
		fall.yoffsetmin = 40;
		fall.yoffsetmax = 80;
		fall.xoffsetmin = -1.5f;
		fall.xoffsetmax = 1.5f;
		fall.deleteOffset = 10;

		balloon = Place("balloon", 1, 0);
		balloon.AddComponent<Respawn>().cam = view;
		earth = Place("earth", 0, -20);
		earth.AddComponent<RotateY>();
	}

	static GameObject Place (string name, float x, float y, string tag = "Untagged") {
		GameObject place = new GameObject(name);
		place.tag = tag;
		place.transform.position = new Vector3(x, y, 0);
		return place;
	}

	// The other rockets wait inactive, as in the scene, until the game swaps them in.
	move Rocket (GameObject body) {
		body.active = body == rocket;
		move steering = body.AddComponent<move>();
		steering.speed = 5;
		steering.playerpos = body.transform;
		steering.xoffsetleft = -1.7f;
		steering.xoffsetright = 1.7f;
		steering.distancegui = distanceText;
		steering.star = star;
		steering.rocketsound = body.AddComponent<AudioSource>();
		return steering;
	}

	// The five spawners share these fields by name, not by type, so they are set by name as the
	// Unity editor sets them.
	T Spawner<T> (GameObject spawner, GameObject shard, int deleteoffset) where T : MonoBehaviour, new() {
		T script = spawner.AddComponent<T>();
		dynamic fields = script;
		fields.playerPos = rocket.transform;
		fields.startObj = camera;
		fields.shard = shard;
		fields.moverunning = rocketMove;
		fields.xmarginl = fields.xmarginr = 1.7f;
		fields.deleteoffset = deleteoffset;
		return script;
	}

	static GameObject Effect (string name, out ParticleSystem effect) {
		GameObject holder = Place(name, 0, 0);
		effect = holder.AddComponent<ParticleSystem>();
		return holder;
	}
}
