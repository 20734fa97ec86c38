/*
 * Each frame eases the ball's velocity toward the same direction at cSpeed. Past x 23 it adds to
 * the static playerScore, and past -23 to enemyScore. Either way it is moved back to x 0, y 0, and
 * its z and velocity are kept.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class Ball : MonoBehaviour
{
	public float cSpeed = 10f;
	public float sFactor = 10f;

	[NonSerialized]
	public static int playerScore;

	[NonSerialized]
	public static int enemyScore;
	public int     playerScore2;
	public void  Start (){
		rigidbody.AddForce (2f, 0f, 0f);
	}
	
	public void  Update (){
		var velocity = rigidbody.velocity;
		var targetVelocity = velocity.normalized * cSpeed;
		// With sFactor 10 and a 0.02 s frame, the blend factor is 0.2, closing a fifth of the gap
		// to cSpeed each frame.
		rigidbody.velocity = Vector3.Lerp (velocity, targetVelocity, Time.deltaTime * sFactor);
		
		if (transform.position.x > 23){
			playerScore++;		
			var position = transform.position;
			position.x = 0;
			position.y = 0;
			transform.position = position;
			playerScore2 = playerScore;
		}
		
		if (transform.position.x < -23){
			enemyScore++;
			var position = transform.position;
			position.x = 0;
			position.y = 0;
			transform.position = position;
		}
	}
}
