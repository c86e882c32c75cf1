/*
 * Relays mouse press and release on this object to the game controller as messages named
 * onTouchAction_Down_ or onTouchAction_Up_ plus the object name.
 */
using UnityEngine;

public class touchTracker : MonoBehaviour 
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
	
	void OnMouseDown ()
	{
		string touchAction="onTouchAction_Down_"+gameObject.name;
		_gameController.SendMessage(touchAction);	
	}


}
