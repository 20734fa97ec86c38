/*
 * Checks each script against the stub engine. Each test builds bare objects, sets any frame time,
 * scores or saved name the script reads, and calls Start, Update or LateUpdate by hand. It then
 * checks the resulting positions, velocity, scores or texts. near compares vectors to three
 * decimal places.
 */
using System;
using UnityEngine;
using Xunit;

// One class: the scores, Time, Screen and PlayerPrefs are static, so these run one after another.
public class GameTests
{
	static T make<T>(float x = 0, float y = 0) where T : Component, new()
	{
		var o = new GameObject();
		o.transform.position = new Vector3(x, y, 0);
		return o.AddComponent<T>();
	}

	static void near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	/// <summary>
	/// The Rigidbody goes on the object before Ball, so Ball's rigidbody lookup finds it.
	/// </summary>
	static Ball ballAt(float x, float y) => make<Rigidbody>(x, y).gameObject.AddComponent<Ball>();

	[Fact]
	public void ball_blends_its_velocity_toward_cSpeed()
	{
		var ball = ballAt(0, 0);
		ball.Start();
		Time.deltaTime = 1 / 60f;
		ball.Update();
		// From rest with a 1/60 s frame, x is expected at 2 + 8/6, about 3.333.
		near(new Vector3(2 + 8 / 6f, 0, 0), ball.rigidbody.velocity);
	}

	[Fact]
	public void ball_past_either_side_scores_and_goes_back_to_the_middle()
	{
		Ball.playerScore = Ball.enemyScore = 0;
		// x 23 is not past the side, but 23.5 is. After a point, x and y are zeroed but z is kept,
		// so the expected spot is (0, 0, 1).
		var ball = ballAt(23, 5);
		ball.Update();
		Assert.Equal(0, Ball.playerScore);
		ball.transform.position = new Vector3(23.5f, 5, 1);
		ball.Update();
		// The static playerScore and the instance playerScore2 both count the point.
		Assert.Equal((1, 0, 1), (Ball.playerScore, Ball.enemyScore, ball.playerScore2));
		near(new Vector3(0, 0, 1), ball.transform.position);
		ball.transform.position = new Vector3(-23.5f, -5, 1);
		ball.Update();
		Assert.Equal((1, 1, 1), (Ball.playerScore, Ball.enemyScore, ball.playerScore2));
		near(new Vector3(0, 0, 1), ball.transform.position);
	}

	[Fact]
	public void enemy_follows_the_ball_height_within_the_limits()
	{
		var enemy = make<Enemy>(20, 0);
		enemy.ball = new GameObject();
		enemy.ball.transform.position = new Vector3(0, 5, 0);
		Time.deltaTime = 0.1f;
		// One 0.1 s frame moves the enemy from 0 to 1 toward the ball at height 5.
		enemy.Update();
		Assert.Equal(1, enemy.transform.position.y, 3);
		enemy.transform.position = new Vector3(20, 5, 0);
		enemy.Update();
		Assert.Equal(5, enemy.transform.position.y, 3);
		enemy.ball.transform.position = new Vector3(0, 20, 0);
		enemy.transform.position = new Vector3(20, 13.5f, 0);
		// From 13.5, a 1-unit step would reach 14.5, so the upper limit holds it at exactly 14;
		// going down, -11.5 stops at -12.
		enemy.Update();
		Assert.Equal(14, enemy.transform.position.y);
		enemy.ball.transform.position = new Vector3(0, -20, 0);
		enemy.transform.position = new Vector3(20, -11.5f, 0);
		enemy.Update();
		Assert.Equal(-12, enemy.transform.position.y);
	}

	[Fact]
	public void player_moves_by_up_and_down_within_the_limits()
	{
		var player = make<Player>(-20, 0);
		Time.deltaTime = 0.1f;
		player.up = true;
		player.Update();
		Assert.Equal(1, player.transform.position.y, 3);
		player.transform.position = new Vector3(-20, 13.5f, 0);
		player.Update();
		Assert.Equal(14, player.transform.position.y);
		player.up = false;
		player.down = true;
		player.transform.position = new Vector3(-20, -11.5f, 0);
		player.Update();
		Assert.Equal(-12, player.transform.position.y);
	}

	[Fact]
	public void gui_shows_the_saved_name_and_both_scores()
	{
		var gui = make<GameGUI>();
		gui.pScore = make<GUIText>();
		gui.eScore = make<GUIText>();
		Ball.playerScore = 0;
		Ball.enemyScore = 2;
		gui.Start();
		gui.OnGUI();
		// With no saved name, the player text starts with the colon; GetString gives an empty
		// string for the missing key.
		Assert.Equal((": 0", "Enemy Score: 2"), (gui.pScore.text, gui.eScore.text));
		PlayerPrefs.SetString("savename", "Ann");
		Ball.playerScore = 3;
		gui.Start();
		gui.OnGUI();
		Assert.Equal("Ann: 3", gui.pScore.text);
	}

	[Fact]
	public void camera_goes_behind_and_above_its_target_and_looks_at_it()
	{
		var follow = make<SmoothFollow>();
		// With no target, LateUpdate leaves the camera at the origin.
		follow.LateUpdate();
		near(new Vector3(0, 0, 0), follow.transform.position);
		follow.target = make<MonoBehaviour>(1, 2).transform;
		follow.target.eulerAngles = new Vector3(0, 90, 0);
		Time.deltaTime = 1;
		follow.LateUpdate();
		// The target's forward, turned 90 degrees about y, points along +x. So the camera ends 10
		// behind at x 1 - 10 = -9 and 5 above at y 2 + 5 = 7; with deltaTime 1 it reaches that
		// spot in one call.
		near(new Vector3(-9, 7, 0), follow.transform.position);
		// Looking at a target 10 away and 5 below gives a pitch of atan(5/10), about 26.6 degrees,
		// and a yaw of 90.
		near(new Vector3(MathF.Atan(0.5f) * 180 / MathF.PI, 90, 0), follow.transform.eulerAngles);
	}

	[Fact]
	public void borders_go_to_the_bottom_corners_of_the_main_camera_view()
	{
		make<Camera>(1, 2).gameObject.tag = "MainCamera";
		var left = make<bord>();
		var right = make<bord>();
		left.type = 1;
		right.type = 2;
		left.Start();
		right.Start();
		// h is half the view height 8 units in front of the camera with the 60 degree view: 8 ×
		// tan 30° ≈ 4.619. Times 800/480, it gives the half width, ≈ 7.698.
		var h = 8 * MathF.Tan(MathF.PI / 6);
		// So the left border lands near (-6.698, -2.619, 8).
		near(new Vector3(1 - h * Screen.width / Screen.height, 2 - h, 8), left.transform.position);
		near(new Vector3(1 + h * Screen.width / Screen.height, 2 - h, 8), right.transform.position);
	}

	[Fact]
	public void sleep_keeps_the_screen_awake()
	{
		make<sleep>().Start();
		// -1 is SleepTimeout.NeverSleep.
		Assert.Equal(-1, Screen.sleepTimeout);
	}
}
