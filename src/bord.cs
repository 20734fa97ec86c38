/*
 * At start, places this object at the main camera's bottom-left screen corner for type 1, or
 * bottom-right for type 2, 8 units from the camera. Other types leave it in place.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class bord : MonoBehaviour
{
	public	int	type;
	
	private Camera	cam;
	public	void  Start (){
		cam = GameObject.FindGameObjectWithTag ("MainCamera").camera;
		
		if(type == 1)
			transform.position = cam.ScreenToWorldPoint (new Vector3(0, 0, 8));
		else if(type == 2)
			transform.position = cam.ScreenToWorldPoint (new Vector3(Screen.width, 0, 8));
	}
}
