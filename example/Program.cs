// The start: builds the scene, then does the Unity host's part from typed commands, one a line,
// running frames and printing what the player would see.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

GameScene scene = new GameScene();
string line;
while (Application.loadedLevelName == null && (line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	string command = words.Length > 0 ? words[0] : "";
	string argument = words.Length > 1 ? words[1] : "";
	int frames;
	float drag;
	GameObject target = Engine.objects.FirstOrDefault(o => o.tag == argument && argument != "Untagged");
	if (command == "run" && int.TryParse(argument, out frames)) {
		if (words.Length > 2) Input.keys.Add(words[2]);
		for (; frames > 0 && Application.loadedLevelName == null; frames--) Engine.Step();
		Input.keys.Clear();
	} else if (command == "touch" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out drag)) {
		Input.touches.Add(new Touch { deltaPosition = new Vector2(drag, 0), phase = TouchPhase.Moved });
		Engine.Step();
		Input.touches.Clear();
	} else if (command == "hit" && target != null) {
		Engine.Collide(scene.rocket, target);
		Engine.Step();
	} else if (command == "show") {
		foreach (GameObject o in Engine.objects) {
			Vector3 p = o.transform.position;
			Console.WriteLine(FormattableString.Invariant($"  {o.name} ({o.tag}{(o.activeSelf ? "" : ", inactive")}) at {p.x:0.00} {p.y:0.00} {p.z:0.00}, turned {o.transform.rotation.eulerAngles.y:0.0}"));
		}
	} else {
		Console.WriteLine("commands: run N [space|left|right|a|d], touch DX, hit gold|life|meteor, show");
	}
	Vector3 r = scene.rocket.transform.position;
	Console.WriteLine(FormattableString.Invariant($"rocket x {r.x:0.00} y {r.y:0.00} speed {scene.rocketMove.speed:0.00} | distance {scene.distanceText.text} | camera y {scene.camera.transform.position.y:0.00} | health {PlayerPrefs.GetInt("HealthAmount")} fuel {PlayerPrefs.GetInt("FuelAmount")} | gold {scene.goldText.text} points {scene.pointsText.text} high score {scene.highscoreText.text}"));
}
// The scene is replaced when a level loads; either way the game ends here and keeps its prefs, as Unity does on quit.
if (Application.loadedLevelName != null) Console.WriteLine("level " + Application.loadedLevelName + " loaded: the scene is replaced");
PlayerPrefs.Save();
