using UnityEngine;

public class Globals : MonoBehaviour
{
		public static int currentLevel=1;

		void Awake ()
		{
				// DontDestroyOnLoad keeps this object, and currentLevel's owner, across scene
				// loads.
				DontDestroyOnLoad (this);
		}

		// Use this for initialization
		void Start ()
		{
		
		}
	
		// Update is called once per frame
		void Update ()
		{
		
		}
}
