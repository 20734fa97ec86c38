using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class sleep : MonoBehaviour
{
	public void  Start (){
		// -1 is Unity's value for never letting the screen dim or sleep.
		Screen.sleepTimeout = -1;
	}
}
