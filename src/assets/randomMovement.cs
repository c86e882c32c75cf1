/*
 * Moves three bee objects forward and turns them at random. Start looks up the four boundary
 * objects by name, records the bees' positions and places each boundary past a screen edge. Every
 * frame, Update pushes each bee along its own up axis and calls ChangeRotation. Once bee1 has
 * moved farther than distanceToTravel, ChangeRotation gives all three a random turn, and
 * isRotating together with setRotation blocks further turns for two seconds. Contacts with a
 * boundary add a larger random turn.
 */
using UnityEngine;
using System.Collections;

public class randomMovement : MonoBehaviour {



	/// <summary>
	/// Reset at the start of each timed turn; only startPos1 is measured, in getDistance.
	/// </summary>
	private Vector3 startPos1;
	private Vector3 startPos2;
	private Vector3 startPos3;
	public float distanceToTravel;
	public float rotationInDegree;
	public float rotationTime;
	public float movementSpeed;
	/// <summary>
	/// True from the start of a timed turn until setRotation clears it two seconds later.
	/// </summary>
	private bool isRotating;

	public GameObject left;
	public GameObject right;
	public GameObject top;
	public GameObject bottom;

	public GameObject bee1;
	public GameObject bee2;
	public GameObject bee3;
	
	
	CircleCollider2D circleCollider2D;





	/// <summary>
	/// Offset in screen pixels that pushes each boundary past the visible edge.
	/// </summary>
	int gap=50;



	// Use this for initialization
	void Start () 
	{

		left=GameObject.Find("left");
		right=GameObject.Find("right");
		top=GameObject.Find("top");
		bottom=GameObject.Find("bottom");
		
		
		startPos1=bee1.transform.localPosition;
		startPos2=bee2.transform.localPosition;
		startPos3=bee3.transform.localPosition;
		
		
		// For left and right only x is taken, so each object keeps its own y; assigning a Vector2
		// to position sets z to 0.
		Vector3 screenPosLeft= Camera.main.ScreenToWorldPoint(new Vector3(-gap, gap, Camera.main.nearClipPlane)); 
		left.transform.position= new Vector2(screenPosLeft.x,left.transform.position.y);
		
		Vector3 screenPosright= Camera.main.ScreenToWorldPoint(new Vector3(Screen.width+gap, Screen.height+gap, Camera.main.nearClipPlane));  
		right.transform.position= new Vector2(screenPosright.x,right.transform.position.y);
		
		Vector3 screenPostop= Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height+gap, Camera.main.nearClipPlane)); 
		// x becomes minus half the world x of the screen point used, and y sits gap pixels past
		// the top or bottom edge.
		top.transform.position= new Vector2(screenPostop.x*-1/2,screenPostop.y);
		
		Vector3 screenPosbottom= Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, -gap, Camera.main.nearClipPlane)); 
		bottom.transform.position= new Vector2(screenPosbottom.x*-1/2,screenPosbottom.y);
		
		
		
		
	}


	void ChangeRotation()
	{
		// Example: with movementSpeed 2 and distanceToTravel 6, bee1 passes the limit after about
		// 3 seconds and all three bees turn. The positions then reset, so the next turn needs
		// another 6 units of travel.
		if(getDistance()>distanceToTravel)
		{
			if(isRotating==false)
			{
			isRotating=true;
				iTween.RotateAdd(bee1,new Vector3(0,0,Random.Range(-rotationInDegree,rotationInDegree)),2.0f);
				iTween.RotateAdd(bee2,new Vector3(0,0,Random.Range(-rotationInDegree,rotationInDegree)),2.0f);
				iTween.RotateAdd(bee3,new Vector3(0,0,Random.Range(-rotationInDegree,rotationInDegree)),2.0f);

				
				
				startPos1=bee1.transform.localPosition;
				startPos2=bee2.transform.localPosition;
				startPos3=bee3.transform.localPosition;
				// The two-second wait matches the tween length, so no new turn starts while one is
				// running.
				StartCoroutine("setRotation");
			}
		}

	}
	
	

	IEnumerator setRotation()
	{
		
		yield return new WaitForSeconds(2.0f);
		isRotating=false;
	}
	
	
	//Update BeeMovement
	void Update () 
	{
		// Scaling by Time.deltaTime makes movementSpeed world units per second at any frame rate.
		bee1.transform.position += bee1.transform.up * movementSpeed * Time.deltaTime;
		bee2.transform.position += bee2.transform.up * movementSpeed * Time.deltaTime;
		bee3.transform.position += bee3.transform.up * movementSpeed * Time.deltaTime;
		ChangeRotation();
	}
	
	//Distance Calculation 
	float getDistance()
	{
		float distance=Vector3.Distance(startPos1,bee1.transform.localPosition);
		return distance;
	}
	
	
	/// <summary>
	/// Only bee1 turns on a physical collision. The integer Random.Range excludes its upper bound,
	/// so a left contact gives 180 to 359 degrees.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll)
	{

		switch (coll.gameObject.name) 
		{
			case "left":
			iTween.RotateAdd(bee1,new Vector3(0,0,Random.Range(180,360)),2.4f);
				break;
		
			case "right":
			iTween.RotateAdd(bee1,new Vector3(0,0,Random.Range(0,180)),2.4f);
				break;
		
			case "top":
			iTween.RotateAdd(bee1,new Vector3(0,0,Random.Range(90,270)),2.4f);
				break;
		
			case "bottom":
			iTween.RotateAdd(bee1,new Vector3(0,0,Random.Range(90,270)),2.4f);
				break;

		}
	}
	
	void OnCollisionStay2D(Collision2D coll)
	{
		
		
	}


	/// <summary>
	/// Trigger contacts turn all three bees, each by its own random angle; other names match no
	/// case and change nothing.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{

		switch (other.gameObject.name) 
		{
			case "left":
			iTween.RotateAdd(bee1,new Vector3(0,0,Random.Range(180,360)),2.4f);
				iTween.RotateAdd(bee2,new Vector3(0,0,Random.Range(180,360)),2.4f);
				iTween.RotateAdd(bee3,new Vector3(0,0,Random.Range(180,360)),2.4f);
			break;
		case "right":
			iTween.RotateAdd(bee1,new Vector3(0,0,Random.Range(0,180)),2.4f);
				iTween.RotateAdd(bee2,new Vector3(0,0,Random.Range(0,180)),2.4f);
				iTween.RotateAdd(bee3,new Vector3(0,0,Random.Range(0,180)),2.4f);
			break;
			
		case "top":
			iTween.RotateAdd(bee1,new Vector3(0,0,Random.Range(90,270)),2.4f);
				iTween.RotateAdd(bee2,new Vector3(0,0,Random.Range(90,270)),2.4f);
				iTween.RotateAdd(bee3,new Vector3(0,0,Random.Range(90,270)),2.4f);
			break;
			
		case "bottom":
			iTween.RotateAdd(bee1,new Vector3(0,0,Random.Range(90,270)),2.4f);
				iTween.RotateAdd(bee2,new Vector3(0,0,Random.Range(90,270)),2.4f);
				iTween.RotateAdd(bee3,new Vector3(0,0,Random.Range(90,270)),2.4f);
			break;
			
		}
		


		
		
	}

}
