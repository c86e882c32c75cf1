/*
 * Holds two vectors, a float and a list of vectors; Start and Update are empty.
 */
using UnityEngine;

using System.Collections.Generic;

public class NewBehaviou : MonoBehaviour
{
	
	
	Vector3 fp;
	Vector3 lp;
	float dragDistance;
	
	List<Vector3> touchPositions = new List<Vector3>();
	
	void Start(){
		
	}
	
	void Update(){
		
	}
	
}
