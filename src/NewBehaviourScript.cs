/*
 * A component whose Start and Update bodies are empty, so it does nothing while attached.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	public void  Start (){
	}
	
	public void  Update (){
	}
}
