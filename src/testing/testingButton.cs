/*
 * Each frame scales buttonBg from the main camera: visible height is twice orthographicSize, so
 * buttonSize equals the aspect ratio, and 16:9 gives a scale of about 7.1.
 */
using UnityEngine;

public class testingButton : MonoBehaviour {

	float guiHeight;
	float guiWidth;
	float guiDepth;
	float buttonSize;
	float orthoSize;

	public GameObject buttonBg;
	public GameObject button;
	float height,width;
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		height=Screen.height;
		width=Screen.width;
	
	orthoSize= Camera.main.orthographicSize;
		guiHeight=2f*orthoSize;
		guiWidth=guiHeight*Camera.main.aspect;
		buttonSize=guiWidth/guiHeight;
		buttonBg.transform.localScale = new Vector3(buttonSize*4,buttonSize*4,0);
	}
}
