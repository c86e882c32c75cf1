/*
 * Shows whether the device can reach a network: Start logs carrier or LAN reachability, and an
 * on-screen "check" button re-reads it and shows an on or off label.
 */
using UnityEngine;


public class internetChack : MonoBehaviour {

	private bool internet;
	private bool check;
	void Start () {
		switch(Application.internetReachability)
		{
		case NetworkReachability.ReachableViaCarrierDataNetwork: print ("mobile dete.........");
			internet = true;
			break;
		case NetworkReachability.ReachableViaLocalAreaNetwork: print ("wifi.........");
			internet = true;
			break;
		};

	}

	void OnGUI()
	{
	
		if(GUI.Button(new Rect(100,100,100,100),"check")){
			internet = Application.internetReachability != NetworkReachability.NotReachable;
			check = true;
		}
		// Nothing is labelled until the button has been pressed once.
		if(check){

			if(internet)
			{
				GUI.Label(new Rect(50,50,50,50),"internet on");
			}

			if(!internet)
			{
				GUI.Label(new Rect(50,50,50,50),"internet off");
			}
		}

	}
	



}
