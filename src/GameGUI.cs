/*
 * Reads a name from the PlayerPrefs key savename at start. Each GUI pass writes that name with
 * Ball's static player score, and the enemy score, into two GUIText labels.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GameGUI : MonoBehaviour
{
	public	GUIText	pScore;
	public	GUIText	eScore;
	public string username  ;
	public void  Start (){
		username = PlayerPrefs.GetString ("savename");
	}
	
	public void  OnGUI (){
		pScore.text = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition (string.Empty, username), ": "), Ball.playerScore);
		eScore.text = RuntimeServices.op_Addition ("Enemy Score: ", Ball.enemyScore);
	}
}
