// Does the engine's part: builds the scene, then calls the scripts frame by frame.
// Usage: example NAME SECONDS [up|down]; an empty NAME saves no name.
using System;
using UnityEngine;

T make<T>(float x = 0) where T : Component, new()
{
	var o = new GameObject();
	o.transform.position = new Vector3(x, 0, 0);
	return o.AddComponent<T>();
}
string at(Component c) => $"({c.transform.position.x:F1}, {c.transform.position.y:F1}, {c.transform.position.z:F1})";

if (args[0] != "")
	PlayerPrefs.SetString("savename", args[0]);
// The Rigidbody goes on the object first, so the Ball added to the same object finds it through
// rigidbody.
var ball = make<Rigidbody>().gameObject.AddComponent<Ball>();
var follow = make<Camera>().gameObject.AddComponent<SmoothFollow>();
follow.gameObject.tag = "MainCamera";
follow.target = ball.transform;
var player = make<Player>(-20);
player.up = args.Length > 2 && args[2] == "up";
player.down = args.Length > 2 && args[2] == "down";
var enemy = make<Enemy>(20);
enemy.ball = ball.gameObject;
var gui = make<GameGUI>();
gui.pScore = make<GUIText>();
gui.eScore = make<GUIText>();
var left = make<bord>();
var right = make<bord>();
left.type = 1;
right.type = 2;

// Start is called once here, before any Update; the player, enemy and camera scripts get no Start
// call.
ball.Start();
gui.Start();
left.Start();
right.Start();
make<sleep>().Start();
Console.WriteLine($"borders {at(left)} {at(right)}, sleepTimeout {Screen.sleepTimeout}");

// Fixed at 60 frames a second: SECONDS of 3 gives 180 frames and three printed lines, at frames
// 60, 120 and 180.
Time.deltaTime = 1 / 60f;
for (var frame = 1; frame <= int.Parse(args[1]) * 60; frame++)
{
	// The stub moves nothing by itself, so the ball's velocity is applied here first. LateUpdate
	// runs after every Update, so the camera follows the frame's final positions.
	ball.transform.position += ball.rigidbody.velocity * Time.deltaTime;
	ball.Update();
	player.Update();
	enemy.Update();
	follow.LateUpdate();
	gui.OnGUI();
	if (frame % 60 == 0)
		Console.WriteLine($"{frame / 60}s ball {at(ball)} player {at(player)} enemy {at(enemy)} camera {at(follow)} | {gui.pScore.text} | {gui.eScore.text}");
}
