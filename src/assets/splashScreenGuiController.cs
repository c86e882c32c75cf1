/*
 * Shows a splash screen for a fixed time and then loads scene index 1. Start sizes the backdrop
 * and logo to the camera view. After Waittime seconds, Update starts FadeTo once, and FadeTo
 * recolours both objects each frame before the scene loads.
 */
using UnityEngine;
using System.Collections;

public class splashScreenGuiController : MonoBehaviour {


	private float guiHeight;
	private float guiWidth;
	private float guiDepth;
	private float buttonSize;

	private float orthoSize;
	public GameObject whitePatch;

	public GameObject hiveLogo;



	public  float fadeSpeed = 0.2f;
	private float startTime;
	private float Waittime=10;
	private float fadeDir = -1;

	// Use this for initialization
	void Start () 
	{
		startTime=Time.time;
		setLayer();

	}


	// Update is called once per frame
	void Update () 
	{
		if(startTime+Waittime<Time.time)
		{
		StartCoroutine(FadeTo(0,0.10f));
		// Stops further Update calls so the fade starts only once; the coroutine keeps running on
		// the disabled component.
		enabled=false;
		}
	
	}

	IEnumerator FadeTo(float aValue, float aTime)
	{
		

		float alpha = 0;
		float t = 0.0f;
		while (t < 2.0f)
		{
			Color newColor = new Color( 1, 1, 1, Mathf.Lerp(alpha, aValue, t) );
			whitePatch.renderer.material.color = newColor;
			hiveLogo.renderer.material.color=newColor;
			yield return null;
			// Lerp clamps t to 1, and with aTime 0.10 the loop runs for 2 / 0.10 = 20 seconds
			// before loading.
			t += Time.deltaTime * aTime;
		}
		Application.LoadLevel(1);
		
	
	}

	private void setLayer()
	{
		// Example: orthographic size 5 on a 16:9 screen gives a view about 10 by 17.8 units, so
		// the logo becomes about 8.9 units square.
		float layerH = Camera.main.orthographicSize * 2f;
		float layerW = layerH * Screen.width / Screen.height;



		orthoSize=Camera.main.orthographicSize;


		guiHeight = 2.0f * orthoSize;

		guiWidth = guiHeight * Camera.main.aspect;


		buttonSize = guiWidth;



		hiveLogo.transform.localPosition = new Vector3(0,0,3);
		
		hiveLogo.transform.localScale = new Vector3(buttonSize/2.0f, buttonSize/2.0f, 0);

		whitePatch.transform.localScale=new Vector3(layerW,layerH,0);
		
		whitePatch.transform.localPosition = new Vector3(0,0,3);
	}
	
}
