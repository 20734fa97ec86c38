/*
 * Each frame moves this object up or down at speed units per second while the up or down flag is
 * set, then clamps its y to between -12 and 14.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
	public	int	speed = 10;
	public	bool	up;
	public	bool	down;
			
	public	void  Update (){
		// If both flags are set, the two moves cancel out.
		if(up)
			transform.Translate((Vector3.up*speed)*Time.deltaTime);
		if(down)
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
