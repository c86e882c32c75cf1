/*
 * On mouse release, sends the game controller a message named onTouchAction_Up_ plus this object's
 * name.
 */
using UnityEngine;

public class touchTrackerTutorial : MonoBehaviour 
{

	public gameController _gameController;
	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnMouseUp ()
	{
		string touchAction="onTouchAction_Up_"+gameObject.name;
		_gameController.SendMessage(touchAction);	
	}
}
