/*
 * A component whose Start and Update bodies are empty, so it does nothing while attached.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class keyboardtouch : MonoBehaviour
{
	public void  Start (){
	}
	
	public void  Update (){
	}
}
