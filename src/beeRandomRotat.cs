/*
 * Moves the object forward along its up axis every frame and turns it by a random angle after each
 * stretch of distanceToTravel. Start places four boundary objects just outside the screen edges
 * and stops the circle collider from hitting polygon colliders on objects tagged "0" or "1". Each
 * frame the collider is switched on only near those boundaries, so collisions can happen only at
 * the edges. Entering a trigger turns the object around by 180 to 269 degrees.
 */
using UnityEngine;
using System.Collections;

public class beeRandomRotat : MonoBehaviour{
	public float distanceToTravel ;
	public float rotationInDegree ;
	public float rotationTime ;//Time taken to reach destinateion
	public float movementSpeed;
	public GameObject left, right, top, bottom;
	private Vector3 startPos;
	private bool isRotating;
	private CircleCollider2D circleCollider2D;
	private bool onHaxies;

	/// <summary>
	/// Margin in screen pixels that puts the boundaries outside the visible area.
	/// </summary>
	int gap = 50;
	void Start () {

		circleCollider2D=this.gameObject.GetComponent<CircleCollider2D>();


		GameObject[] polyGameObjecs = GameObject.FindGameObjectsWithTag("0");
				GameObject[] polyGameObjecs1 = GameObject.FindGameObjectsWithTag("1");
				
				foreach (GameObject polygameObject in polyGameObjecs) {
					   Physics2D.IgnoreCollision (circleCollider2D, polygameObject.GetComponent<PolygonCollider2D>());
				}
				foreach (GameObject polygameObject in polyGameObjecs1) {
					
					 Physics2D.IgnoreCollision (circleCollider2D, polygameObject.GetComponent<PolygonCollider2D>());
				}
				
				



		// Origin for getDistance; ChangeRotation resets it after each turn.
		startPos = this.gameObject.transform.localPosition;
		
		// Screen point (-50, 50) lies left of the screen, so only its world x is used and the
		// boundary keeps its own y.
		Vector3 lefts = Camera.main.ScreenToWorldPoint(new Vector3((-gap), (gap),Camera.main.nearClipPlane));
		left.transform.position=new Vector2(lefts.x,left.transform.position.y);
		
		//right.
		Vector3 rights = Camera.main.ScreenToWorldPoint(new Vector3((Screen.width+gap),(Screen.height+gap),Camera.main.nearClipPlane));
		
		right.transform.position=new Vector2(rights.x,right.transform.position.y);
		
		//top.
		Vector3 tops = Camera.main.ScreenToWorldPoint(new Vector3(0,(Screen.height+gap),Camera.main.nearClipPlane));
		// The x is the left edge's world x negated and halved, so a left edge at -8 gives 4.
		top.transform.position=new Vector2(tops.x*-1/2,tops.y);
		
		//bottom.
		Vector3 bottoms = Camera.main.ScreenToWorldPoint(new Vector3((Screen.width),(-gap),Camera.main.nearClipPlane));
		bottom.transform.position=new Vector2(bottoms.x*-1/2,bottoms.y);		

	}
	
	void ChangeRotation(){
		
	    // Within 1.5 units of the left or right boundary, or of the bottom or top one below, the
	    // collider is on; elsewhere it is off.
	    if (this.gameObject.transform.localPosition.x < left.transform.localPosition.x + 1.5f ||this.gameObject.transform.localPosition.x > right.transform.localPosition.x - 1.5f) {
			      this.gameObject.rigidbody2D.collider2D.enabled = true;
				} else if ( this.gameObject.transform.localPosition.y < bottom.transform.localPosition.y + 1.5f ||  this.gameObject.transform.localPosition.y > top.transform.localPosition.y - 1.5f ) {
						  this.gameObject.rigidbody2D.collider2D.enabled = true;
			   } else {
						this.gameObject.rigidbody2D.collider2D.enabled = false;
			     	}


		// isRotating blocks a new turn until setRotation clears it two seconds later, while the
		// iTween turn itself runs for six seconds.
		if(getDistance()>distanceToTravel  && !isRotating)
		{
			isRotating=true;
			iTween.RotateAdd(this.gameObject, new Vector3(0,0,UnityEngine.Random.Range(-rotationInDegree,rotationInDegree)),6);
			// Restarting the distance from here makes each turn wait for another full
			// distanceToTravel.
			startPos=this.gameObject.transform.localPosition;
			StartCoroutine("setRotation");
		}
	}


	IEnumerator setRotation (){

		yield return new WaitForSeconds(2f);
			isRotating=false;
	}

	
	void Update () {

		transform.position += transform.up * movementSpeed * Time.deltaTime; 		
		ChangeRotation();
	}
	
	float getDistance(){
		float distance = Vector3.Distance(startPos,this.gameObject.transform.localPosition);
		
		return distance;
	}

	void OnCollisionEnter2D(Collision2D coll) {

				Debug.LogError("Collision");
				// Turns the other object, not this one, by a random z angle within plus or minus
				// rotationInDegree over two seconds.
				iTween.RotateAdd(coll.gameObject, new Vector3(0,0,UnityEngine.Random.Range(-rotationInDegree,rotationInDegree)),2);

	}	
	
	void OnCollisionStay2D(Collision2D coll) {
		
	}
	void OnTriggerEnter2D(Collider2D other) {
		circleCollider2D=this.gameObject.GetComponent<CircleCollider2D>();
		
		
		GameObject[] polyGameObjecs = GameObject.FindGameObjectsWithTag("0");
		GameObject[] polyGameObjecs1 = GameObject.FindGameObjectsWithTag("1");
		
		foreach (GameObject polygameObject in polyGameObjecs) {
			Physics2D.IgnoreCollision (circleCollider2D, polygameObject.GetComponent<PolygonCollider2D>());
		}
		foreach (GameObject polygameObject in polyGameObjecs1) {
			
			Physics2D.IgnoreCollision (circleCollider2D, polygameObject.GetComponent<PolygonCollider2D>());
		}
		
		// The integer Range excludes its upper bound, so the added turn is 180 to 269 degrees.
		iTween.RotateAdd(this.gameObject, new Vector3(0,0,UnityEngine.Random.Range(180,270)),2);
	}
	
	

	 
} 
