/*
 * At start, sets the screen sleep timeout so that the device display never goes to sleep.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class sleep : MonoBehaviour
{
	public void  Start (){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
