/*
 * Drives a level-select screen from a stored progress number. Start loads the saved level from
 * PlayerPrefs and raises the matching levelReached flag. Every frame, Update raises that flag
 * again and saves the shared levelController.currentLevel whenever it is not below the stored
 * value. It then unlocks buttons for each flag that is set. Flags are set and never cleared, so
 * the progress shown can rise during the scene but never fall, and a higher flag's block repeats
 * all the work of the lower ones.
 */
using UnityEngine;

public class levelManager : MonoBehaviour {
	
	/// <summary>
	/// One flag per level number. Each check raises at most one flag, and only when savedLevel
	/// matches exactly. None is reset, so several can be true after progress rises within the
	/// scene.
	/// </summary>
	bool levelReached1;
	bool levelReached2;
	bool levelReached3;
	bool levelReached4;
	bool levelReached5;
	bool levelReached6;
	bool levelReached7;
	bool levelReached8;
	bool levelReached9;
	bool levelReached10;
	bool levelReached11;
	bool levelReached12;
	bool levelReached13;
	
	/// <summary>
	/// Indexed by level number, so slot 0 of each array is never touched here. Button colliders
	/// make a level clickable, and lock objects are hidden once their level opens. The inspector
	/// arrays must hold at least 13 entries, with slots 1 to 12 assigned, or the unlock blocks fail
	/// when they index them.
	/// </summary>
	public GameObject[] levelButton=new GameObject[13];
	public GameObject[] levelLock=new GameObject[13];
	/// <summary>
	/// Field initializers run when the component is created, so this copies the shared counter
	/// before Start runs.
	/// </summary>
	int savedLevel=levelController.currentLevel;

	// Use this for initialization
	void Start () 
	{	

		// Both branches read the stored value, so the copied counter does not affect the result;
		// GetInt returns 0 when the key has never been written.
		if(savedLevel!=0)
		{
			savedLevel=PlayerPrefs.GetInt("SavedLevel");
		}
		else
		{
			savedLevel=PlayerPrefs.GetInt("SavedLevel");
		}
		
		
		// At most one branch can match. A stored value outside 1 to 13, such as the 0 returned
		// when nothing was saved, raises no flag.
		if(savedLevel==1)
		{
			levelReached1=true;
		}
		if(savedLevel==2)
		{
			levelReached2=true;
		}
		if(savedLevel==3)
		{
			levelReached3=true;
		}
		if(savedLevel==4)
		{
			levelReached4=true;
		}
		if(savedLevel==5)
		{
			levelReached5=true;
		}
		if(savedLevel==6)
		{
			levelReached6=true;
		}
		if(savedLevel==7)
		{
			levelReached7=true;
		}
		if(savedLevel==8)
		{
			levelReached8=true;
		}
		if(savedLevel==9)
		{
			levelReached9=true;
		}
		if(savedLevel==10)
		{
			levelReached10=true;
		}
		if(savedLevel==11)
		{
			levelReached11=true;
		}
		if(savedLevel==12)
		{
			levelReached12=true;
		}
		if(savedLevel==13)
		{
			levelReached13=true;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Repeated every frame so that a value written by the save below is picked up here on the
		// following frame.
		if(savedLevel==1)
		{
			levelReached1=true;
		}
		if(savedLevel==2)
		{
			levelReached2=true;
		}
		if(savedLevel==3)
		{
			levelReached3=true;
		}
		if(savedLevel==4)
		{
			levelReached4=true;
		}
		if(savedLevel==5)
		{
			levelReached5=true;
		}
		if(savedLevel==6)
		{
			levelReached6=true;
		}
		if(savedLevel==7)
		{
			levelReached7=true;
		}
		if(savedLevel==8)
		{
			levelReached8=true;
		}
		if(savedLevel==9)
		{
			levelReached9=true;
		}
		if(savedLevel==10)
		{
			levelReached10=true;
		}
		if(savedLevel==11)
		{
			levelReached11=true;
		}
		if(savedLevel==12)
		{
			levelReached12=true;
		}
		if(savedLevel==13)
		{
			levelReached13=true;
		}

		
		// Example: with savedLevel 3 and currentLevel 5, the value 5 is written and read back.
		// levelReached5 becomes true on the next frame, because the flag checks above have already
		// run this frame. While the two values are equal, the same value is written every frame,
		// and a lower currentLevel never overwrites the store.
		if(savedLevel<=levelController.currentLevel)
		{
			PlayerPrefs.SetInt("SavedLevel",levelController.currentLevel);
			savedLevel=PlayerPrefs.GetInt("SavedLevel");
		}
		
		
		// There is no block for levelReached1, so at level 1 every button and lock keeps its scene
		// state. From level 2 on, block n enables the colliders on buttons 1 to n and hides locks
		// 2 to n.
		if(levelReached2)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			
			
			levelLock[2].SetActive(false);
			
			
			
		}
		if(levelReached3)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			
			
			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			
			
			
			
			
		}
		if(levelReached4)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			levelButton[4].collider.enabled=true;
			
			
			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			levelLock[4].SetActive(false);
			
			
			
		}
		// Example: a stored 5 raises only levelReached5, so this block alone unlocks buttons 1 to
		// 5 and hides locks 2 to 5 that frame.
		if(levelReached5)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			levelButton[4].collider.enabled=true;
			levelButton[5].collider.enabled=true;
			
			
			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			levelLock[4].SetActive(false);
			levelLock[5].SetActive(false);
			
			
			
			
		}
		if(levelReached6)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			levelButton[4].collider.enabled=true;
			levelButton[5].collider.enabled=true;
			levelButton[6].collider.enabled=true;
			

			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			levelLock[4].SetActive(false);
			levelLock[5].SetActive(false);
			levelLock[6].SetActive(false);
			

			
		}
		if(levelReached7)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			levelButton[4].collider.enabled=true;
			levelButton[5].collider.enabled=true;
			levelButton[6].collider.enabled=true;
			levelButton[7].collider.enabled=true;
			

			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			levelLock[4].SetActive(false);
			levelLock[5].SetActive(false);
			levelLock[6].SetActive(false);
			levelLock[7].SetActive(false);
			

			
			
		}
		if(levelReached8)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			levelButton[4].collider.enabled=true;
			levelButton[5].collider.enabled=true;
			levelButton[6].collider.enabled=true;
			levelButton[7].collider.enabled=true;
			levelButton[8].collider.enabled=true;
			

			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			levelLock[4].SetActive(false);
			levelLock[5].SetActive(false);
			levelLock[6].SetActive(false);
			levelLock[7].SetActive(false);
			levelLock[8].SetActive(false);
			

		
		
	
			
		}
		if(levelReached9)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			levelButton[4].collider.enabled=true;
			levelButton[5].collider.enabled=true;
			levelButton[6].collider.enabled=true;
			levelButton[7].collider.enabled=true;
			levelButton[8].collider.enabled=true;
			levelButton[9].collider.enabled=true;
			
			
			
			
			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			levelLock[4].SetActive(false);
			levelLock[5].SetActive(false);
			levelLock[6].SetActive(false);
			levelLock[7].SetActive(false);
			levelLock[8].SetActive(false);
			levelLock[9].SetActive(false);
			
			
		}
		// Enabling a collider or deactivating an object again has no further effect, so when
		// several cumulative blocks run in one frame, only the highest one changes anything.
		if(levelReached10)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			levelButton[4].collider.enabled=true;
			levelButton[5].collider.enabled=true;
			levelButton[6].collider.enabled=true;
			levelButton[7].collider.enabled=true;
			levelButton[8].collider.enabled=true;
			levelButton[9].collider.enabled=true;
			levelButton[10].collider.enabled=true;
			
			
			
			
			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			levelLock[4].SetActive(false);
			levelLock[5].SetActive(false);
			levelLock[6].SetActive(false);
			levelLock[7].SetActive(false);
			levelLock[8].SetActive(false);
			levelLock[9].SetActive(false);
			levelLock[10].SetActive(false);



			
		}
		if(levelReached11)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			levelButton[4].collider.enabled=true;
			levelButton[5].collider.enabled=true;
			levelButton[6].collider.enabled=true;
			levelButton[7].collider.enabled=true;
			levelButton[8].collider.enabled=true;
			levelButton[9].collider.enabled=true;
			levelButton[10].collider.enabled=true;
			levelButton[11].collider.enabled=true;
			
			
			
			
			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			levelLock[4].SetActive(false);
			levelLock[5].SetActive(false);
			levelLock[6].SetActive(false);
			levelLock[7].SetActive(false);
			levelLock[8].SetActive(false);
			levelLock[9].SetActive(false);
			levelLock[10].SetActive(false);
			levelLock[11].SetActive(false);
			
			
		}
		if(levelReached12)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			levelButton[4].collider.enabled=true;
			levelButton[5].collider.enabled=true;
			levelButton[6].collider.enabled=true;
			levelButton[7].collider.enabled=true;
			levelButton[8].collider.enabled=true;
			levelButton[9].collider.enabled=true;
			levelButton[10].collider.enabled=true;
			levelButton[11].collider.enabled=true;
			levelButton[12].collider.enabled=true;
			
			
			
			
			
			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			levelLock[4].SetActive(false);
			levelLock[5].SetActive(false);
			levelLock[6].SetActive(false);
			levelLock[7].SetActive(false);
			levelLock[8].SetActive(false);
			levelLock[9].SetActive(false);
			levelLock[10].SetActive(false);
			levelLock[11].SetActive(false);
			levelLock[12].SetActive(false);
			
			
			
			
		}
		
		if(levelReached13)
		{
			levelButton[1].collider.enabled=true;
			levelButton[2].collider.enabled=true;
			levelButton[3].collider.enabled=true;
			levelButton[4].collider.enabled=true;
			levelButton[5].collider.enabled=true;
			levelButton[6].collider.enabled=true;
			levelButton[7].collider.enabled=true;
			levelButton[8].collider.enabled=true;
			levelButton[9].collider.enabled=true;
			levelButton[10].collider.enabled=true;
			levelButton[11].collider.enabled=true;
			levelButton[12].collider.enabled=true;
			
			
			
			
			
			levelLock[2].SetActive(false);
			levelLock[3].SetActive(false);
			levelLock[4].SetActive(false);
			levelLock[5].SetActive(false);
			levelLock[6].SetActive(false);
			levelLock[7].SetActive(false);
			levelLock[8].SetActive(false);
			levelLock[9].SetActive(false);
			levelLock[10].SetActive(false);
			levelLock[11].SetActive(false);
			levelLock[12].SetActive(false);
			
			
			
			
		}
	}
}
