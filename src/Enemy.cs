/*
 * Each frame moves this object vertically at speed units per second toward the ball's y, then
 * clamps its y to between -12 and 14.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class Enemy : MonoBehaviour
{
	public	int	speed = 10;
	public	GameObject	ball;
	
	public	void  Update (){
		
		// When both y values are equal, neither branch runs and the object stays still.
		if(ball.transform.position.y > transform.position.y)
		transform.Translate((Vector3.up*speed)*Time.deltaTime);
		
		if(ball.transform.position.y < transform.position.y)
		transform.Translate((Vector3.down*speed)*Time.deltaTime);
		
		if(transform.position.y > 14){
			var position = transform.position;
			position.y = 14;
			transform.position = position;
		}
		
		if(transform.position.y < -12){
			var position = transform.position;
			position.y = -12;
			transform.position = position;
		}
		
	}
}
