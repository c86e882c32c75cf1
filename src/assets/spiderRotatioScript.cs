using UnityEngine;

public class spiderRotatioScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This spins about z at 5 degrees per second, independent of frame rate.
		transform.Rotate(Vector3.forward *5*Time.deltaTime);
	}
}
