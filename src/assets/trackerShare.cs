/*
 * Relays mouse press and release on this object to the share component as messages built from the
 * event and the object name.
 */
using UnityEngine;

public class trackerShare : MonoBehaviour 
{

	public fbShare _fbShare;
	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnMouseUp ()
	{
		string touchAction="onTouchAction_Up_"+gameObject.name;
		_fbShare.SendMessage(touchAction);	
	}
	
	void OnMouseDown ()
	{
		string touchAction="onTouchAction_Down_"+gameObject.name;
		_fbShare.SendMessage(touchAction);	
	}
	
	
}
