/*
 * Runs one puzzle screen of a hexagon-swap game. It lays out every sprite from the orthographic
 * camera's size, builds the board from a comma-separated level text asset and shuffles it, then
 * turns mouse presses into three-tile rotations. setup() must run first: its layout calls end in
 * setUpGameLevel, which fills listGameObjects and strWinPos, and the touch handlers,
 * changePositions and checkWin all share that state. Each frame, Update runs the scripted
 * first-play tutorial when playCount is 1, or else one of two input handlers picked by
 * gamecontroller.buttonMode, and it also ticks the countdown that raises the lose popup.
 * changePositions schedules checkWin, which sets isWinGame, and the next Update shows the level-up
 * popup through winGame.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class guiController : MonoBehaviour {
	public fbShare FBshre;
	/// <summary>
	/// Running x positions used while generateLevel lays out a row: xPos1 for even rows and xPos2
	/// for odd rows. Both are reset at the start of every row and advanced by delX after every
	/// character.
	/// </summary>
	private float xPos1;
	private float xPos2;
	public AudioSource backGroundSound;
	private bool isSelectedLevel;
	public GameObject clockWiseButton;
	public GameObject antiClockWiseButton;
	/// <summary>
	/// Lerp parameter for the tutorial arrow's bob. arrowAnimation resets it to 0 whenever the
	/// arrow reaches either end point.
	/// </summary>
	private float timer=0f;
	/// <summary>
	/// Lerp parameter for the tutorial hand's sweep from _child1 to _child2. handAnimation resets
	/// it to 0 on each arrival.
	/// </summary>
	private float timerHand=0f;
	/// <summary>
	/// Lerp parameter for the hint thumbnail's pulse. It is stepped by 0.04 per frame, so each half
	/// of the pulse takes 25 frames.
	/// </summary>
	private float timerHint=0f;	
	private Vector3 endPoinHint;
	private Vector3 startPoinHint;
	
	public GameObject tutorialhint;
	public GameObject arrow;
	public GameObject hand;
	private Vector3 endPoinHand;
	private Vector3 startPoinHand;
	private Vector3 endPoinArrow;
	private Vector3 startPoinArrow;
	public GameObject tutorialHintPopUp;
	public GameObject hintPopUpText;
	

	public GameObject backGround;
	public GameObject layer1BG;
	public GameObject layer2BG;
	public GameObject layer3BG;
	public GameObject blackPatchBG;
	public GameObject walkingSpider;
	public GameObject leaf;
	public GameObject playButton;
	public GameObject pauseButton;
	public GameObject settingButton;
	public GameObject settingpopUpBG;
	public GameObject soundButton;
	public GameObject modeButton;
	public GameObject resumeButtonSettingPopUp;
	public GameObject modePopUpBg;
	public GameObject modeSelect1Button;
	public GameObject modeSelect2Button;
	public GameObject resumeButtonModePopUp;
	public Material soundOn;
	public Material soundOff;
	public GameObject playButtonPatch;
	public GameObject hint;
	public GameObject pausePopUpBG;
	public GameObject resumeButton;
	public GameObject restartButton;
	public GameObject levelSelectionButton;
	public GameObject levelUpPopUpBG;
	public GameObject levelUpText;
	public GameObject ShareButton;
	public GameObject restartButtonOfLevelUp;
	public GameObject nextButton;
	public GameObject youlosePopUp;
	public GameObject youLosePopUpBG;
	public GameObject youLoseText;
	public GameObject restartButtonOfYouLose;
	public GameObject levelSelectionButtonOfYouLose;
	public GameObject levelUpPopUp;
	public GameObject levelSelectionBG;
	public GameObject gameTutorialScreen;
	public GameObject levelNumber;
	public GameObject levelLock;
	public GameObject clock;
	public GameObject timeText;
	public GameObject gameClock;
	public GameObject levelText;
	public GameObject sp2;

	public GameObject gameclock;
	public Animator anim;
	
	
	private GUIStyle style;
    private int rndIndex1 = 0;
    private int rndIndex2 = 0;

    
    /// <summary>
    /// Every board tile in slot order. Each move swaps list entries together with positions, so
    /// index i always names the tile now sitting in the slot that tile i held when the level was
    /// built. checkWin depends on this mapping.
    /// </summary>
    private List<GameObject> listGameObjects;
    public bool isWinGame = false;
    private bool isSuffle = false;
	/// <summary>
	/// Seconds left on the level clock. countdown lowers it every frame and truncates it for
	/// display. levelSuffle sets the per-level value, and 600 is the resting value used outside
	/// timed play.
	/// </summary>
	public float intTime=600f;
	private string strTimeMessage=string.Empty;

    public TextAsset[] levels;
    private List<GameObject> yellowObjects;
    private List<GameObject> blackObjects;
	/// <summary>
	/// Comma-joined slot indices that held black tiles when the level was built, such as ",0,2".
	/// The pattern to rebuild is the level's unshuffled layout.
	/// </summary>
	private string strWinPos=string.Empty;
	private string strLevelName="Level";
    public GameObject prefebBlack;
    public GameObject prefebYellow;
	public GameObject prefebBlue;
	public GUISkin menuSkin;
	public int level=0;
	/// <summary>
	/// Counter that gives each created tile its slot number. The counter also becomes the tile's
	/// name.
	/// </summary>
	private int index=0;
	/// <summary>
	/// Current selection, filled strictly in the order _parent, then _child1, then _child2. Each
	/// later pick must lie between nearDistance and _distance from every earlier pick.
	/// </summary>
	private GameObject _parent;
	private GameObject _child1;
	private GameObject _child2;
	public Material selectedBlack;
	public Material selectedYellow;
	public Material normalBlack;
	public Material normalYellow;
	/// <summary>
	/// Upper bound on the world distance between two tiles that may be selected together.
	/// setTileSize overwrites this initial value.
	/// </summary>
	private float _distance = 0.9f;
	/// <summary>
	/// Lower bound on that distance, which stops a tile from pairing with itself or with an
	/// overlapping tile. setTileSize also overwrites this value.
	/// </summary>
	private float nearDistance = 0.5f;
	private GameObject start;
	private GameObject end;
	private Vector3 startPos;
	private Vector3 endPos;
	/// <summary>
	/// The three selected tiles. arrangeParentChild reorders them so that hexa[0] is the top tile,
	/// and changePositions removes two of them to find the third.
	/// </summary>
	private List<GameObject> hexa;
	/// <summary>
	/// Input gate. Every touch handler returns at once while this is false. levelSuffle sets it
	/// after shuffling, and the win, lose and quit paths clear it.
	/// </summary>
	public bool isDragEnable = false;
	private float minDragDistance;
	private float delta;
	private bool isDrag=false;
	public AudioClip hexiesChange;
	/// <summary>
	/// The initializer reads levelController.currentLevel when the component is constructed.
	/// setHint reads it again before use.
	/// </summary>
	int levelPos=levelController.currentLevel;
	public bool setupComplete = false;
	public GameObject quitPopUp;
	public GameObject quitPopupBG;
	public GameObject yesButton;
	public GameObject noButton;
	public GameObject blackPatchBgOfQuit;
	public GameObject quitGameText;

	private float guiHeight;
	private float guiWidth;
	private float guiDepth;
	private Ray ray;
	/// <summary>
	/// Shared layout unit. Each set* method recomputes it as 0.7, 0.8 or 1.0 times the visible
	/// width, and the last writer wins. After setup() it equals the full width from setQuitPopUp,
	/// and Update's arrow targets and tutorialControlMode's hint scale use that value.
	/// </summary>
	float buttonSize;
	float orthoSize;
	public GameObject clone;
	public Material swypeControl;
	RaycastHit myHit;

	int levelNum =levelController.currentLevel;

	public gameController gamecontroller;
	/// <summary>
	/// Persisted count of plays under the PlayerPrefs key "playCount". The value 1 marks the first
	/// play and selects the tutorial branch in Update.
	/// </summary>
	private int playCount;
	private bool ishandActive=false;
	private bool isArrowActive=false;
	private bool startTutorialMode=false;
	/// <summary>
	/// Tutorial step flags. Update reads them to choose the hint text and the arrow target for the
	/// next tile to pick.
	/// </summary>
	private bool Isselected0 =false;
	private bool Isselected1 =false;
	private bool Isselected2 =false;
	/// <summary>
	/// Flags that report a third selection was accepted in swipe mode or in button mode. resetAll
	/// clears both.
	/// </summary>
	public bool threeSelectedInSwipe = false;
	public bool threeSelectedInButtonMode=false;
	string hintText0="Solve the puzzle and \nmatch the pattern";
	string hintText1="Select first hexagon  ";
	string hintText2="Select second hexagon ";
	string hintText3="Select third hexagon ";
	string hintText4="Swipe to make a move ";

	private bool isend=false;
	private bool isArrowBack=false;
	private bool startHintAnimation=false;

	/// <summary>
	/// One hint picture per level. setHint uses levelHint[level - 1] for levels 1 to 12.
	/// </summary>
	public Material[] levelHint=new Material[12];

	void Start () {
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
	}
    /// <summary>
    /// Prepares the screen for the current level. The layout calls below each rewrite buttonSize,
    /// so their order decides which unit the later steps see.
    /// </summary>
    public void setup()
    {
		startHintAnimation=true;
		isend=true;
		threeSelectedInSwipe = false;
		threeSelectedInButtonMode=false;
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first-ever setup stores 1. That
		// value sends Update into the tutorial.
		playCount=1+PlayerPrefs.GetInt("playCount");
		PlayerPrefs.SetInt("playCount",playCount);
		// Half the screen width in pixels.
		minDragDistance = Screen.width * 0.5f;
		setLayer();
		setWalkingSpider();
		setHangingSpider();
		setLeaf();
		setGameButton ();
		setPausePopUp();
		setLevelUpPopUp();
		setYouLosePopUp();
		setLevelSelectionPopUp();
		setSettingPopUp();
		setModePopUp();
		setTutorialScreen();
		setTileSize ();
		setUpGameLevel ();
		setIntarativeTutorial();
		setQuitPopUp ();
		// Arrow bob end points near the top popup, computed with buttonSize equal to the full view
		// width. Dividing by 3.85 instead of 4 puts the start slightly lower: with buttonSize 6,
		// the end is at orthoSize - 1.5 and the start at about orthoSize - 1.558.
		float arrowYendPos=orthoSize-(buttonSize/4f);
		float arrowYstartPos=orthoSize-(buttonSize/3.85f);
		endPoinArrow=new Vector3(-buttonSize/2.55f,arrowYendPos,1.5f);
		startPoinArrow=new Vector3(-buttonSize/2.55f,arrowYstartPos,1.5f);
		hintPopUpText.GetComponent<TextMesh>().text=hintText0;

	}
	/// <summary>
	/// Per-frame driver. It handles a pending win, then the Escape quit popup, then the clock, and
	/// then either tutorial input or normal input.
	/// </summary>
	void Update () {
		// checkWin sets this flag from an Invoke after a move, so the level-up popup appears on
		// the following frame.
		if (isWinGame)
		{
			winGame();
		}
		// Read again every frame, because tutorialControlMode and winGame raise the stored count.
		// Once it moves past 1, the next frame leaves the tutorial branch.
		playCount=PlayerPrefs.GetInt("playCount");
		//A Quit Popup will just come when User presses escape button from keyboard
		if( Input.GetKeyDown(KeyCode.Escape))
		{
			// Setting timeScale to 0 freezes play. countdown below still runs, but Time.deltaTime
			// is 0 while the scale is 0, so the clock stops.
			Time.timeScale = 0;
			blackPatchBgOfQuit.SetActive(true);
			resetAll();
			AudioListener.pause = true;
			quitPopUp.SetActive(true);
			isDragEnable=false;
		}
		// The clock runs in both branches. In the tutorial it starts from 600, so it effectively
		// never expires there.
		countdown();
		// The first play is fully scripted: the player must pick specific tiles and then drag,
		// with an arrow, a popup text and a hand guiding each step.
		if(playCount==1)
		{
			tutorialControlMode();
			//arrow and hint animation at the bigning of the play
			if(isArrowActive==true)
			{
				arrow.SetActive(true);
				tutorialHintPopUp.SetActive(true);
				hintPopUpText.SetActive(true);

				// Only one step flag is true at a time. It moves the arrow over the next tile to
				// pick, and for the later steps it rotates the arrow to point sideways.
				if(Isselected0==true)
				{
					hintPopUpText.GetComponent<TextMesh>().text=hintText1;
					endPoinArrow=new Vector3(0,-buttonSize/8f,1.5f);
					startPoinArrow=new Vector3(0,-buttonSize/7f,1.5f);
				}
				if(Isselected1==true)
				{
					hintPopUpText.GetComponent<TextMesh>().text=hintText2;
					arrow.transform.eulerAngles=new Vector3(0,0,90);

					endPoinArrow=new Vector3(buttonSize/8f,buttonSize/6.5f,1.5f);
					startPoinArrow=new Vector3(buttonSize/7f,buttonSize/6.5f,1.5f);
				}
				if(Isselected2==true)
				{
					hintPopUpText.GetComponent<TextMesh>().text=hintText3;
					
					arrow.transform.eulerAngles=new Vector3(0,0,270);
					endPoinArrow=new Vector3(-buttonSize/3.7f,+buttonSize/12f,1.5f);
					startPoinArrow=new Vector3(-buttonSize/3.6f,+buttonSize/12f,1.5f);
				}
				// The arrow bobs every frame while the tutorial arrow is active. The hint
				// thumbnail pulses only until the first press clears startHintAnimation.
				arrowAnimation();
				if(startHintAnimation)
				{
					hintAnimation();
				}
			}
			//hand animation for indicating the player where to go at the begining of the play
			if(ishandActive==true)
			{
				// Only active after the third tutorial tile is picked, so _child1 and _child2 are
				// set when the hand uses their positions.
				handAnimation();
			}
		}
		else
		{
			// When gamecontroller.buttonMode is false, the handler that selects three tiles and
			// then rotates them with on-screen buttons runs. When it is true, the
			// drag-between-selected-tiles handler runs.
			if(!gamecontroller.buttonMode)
				gameTouchController ();
			else
				gameTouchControllerSwype ();
		}
	}
	/// <summary>
	/// Ping-pongs the arrow between startPoinArrow and endPoinArrow. Going out takes 100 frames
	/// (step 0.01) and coming back takes 50 frames (step 0.02). Vector3.Lerp clamps t at 1, so the
	/// arrow lands on the end point, and Unity's approximate Vector3 equality then flips the
	/// direction.
	/// </summary>
	private void arrowAnimation()
	{
		// isArrowBack selects the leg. The equality checks below reset timer and switch legs on
		// arrival.
		if(isArrowBack==false && arrow.transform.localPosition!=endPoinArrow)
		{
			timer+=0.01f;
			arrow.transform.localPosition=Vector3.Lerp(startPoinArrow,endPoinArrow,timer);
		}
		if(arrow.transform.localPosition==endPoinArrow)
		{
			timer=0;
			isArrowBack=true;
		}
		if(isArrowBack==true && arrow.transform.localPosition!=startPoinArrow)
		{
			timer+=0.02f;
			arrow.transform.localPosition=Vector3.Lerp(endPoinArrow,startPoinArrow,timer);
		}
		if(arrow.transform.localPosition==startPoinArrow)
		{
			timer=0;
			isArrowBack=false;
		}
		
		
	}
	/// <summary>
	/// Sweeps the hand from the second picked tile toward the third. Both end points are recomputed
	/// every frame, so the sweep follows the tiles if they move.
	/// </summary>
	private void handAnimation()
	{
		// The hand's z is placed 5.5 less than the tiles' z so that it renders apart from the
		// tiles it points at.
		Vector3 offset=new Vector3(0,0,5.5f);
		endPoinHand=(_child2.transform.localPosition)-offset;
		startPoinHand=(_child1.transform.localPosition)-offset;
		// While moving, both blocks below step timerHand, so one pass takes about 100 frames. On
		// arrival timerHand resets, and the second block's lerp puts the hand back beside _child1,
		// which makes the sweep repeat in one direction.
		if(hand.transform.localPosition!=endPoinHand)
		{
			timerHand+=0.005f;
			hand.transform.localPosition=Vector3.Lerp(startPoinHand,endPoinHand,timerHand);
		}
		if(hand.transform.localPosition==endPoinHand)
		{
			timerHand=0;
		}
		if(hand.transform.localPosition!=startPoinHand)
		{
			timerHand+=0.005f;
			hand.transform.localPosition=Vector3.Lerp(startPoinHand,endPoinHand,timerHand);
		}
		if(hand.transform.localPosition==startPoinHand)
		{
			timerHand=0;
		}
	}

	/// <summary>
	/// Pulses the hint thumbnail's scale between 1.0 and 1.2. isend marks whether the pulse is
	/// growing or shrinking. The pulse replaces the level-specific scale from setHint until
	/// tutorialControlMode restores it on the first press.
	/// </summary>
	private void hintAnimation()
	{
		endPoinHint=new Vector3(1.2f,1.2f,0f);
		startPoinHint=new Vector3(1.0f,1.0f,0f);
		// While growing, the lerp runs from 1.0 to 1.2. The equality checks below reset timerHint
		// and reverse the direction at each end.
		if(isend==true)
		{
			timerHint+=0.04f;
			hint.transform.localScale=Vector3.Lerp(startPoinHint,endPoinHint,timerHint);
		}
		if(isend==false)
		{
			timerHint+=0.04f;
			hint.transform.localScale=Vector3.Lerp(endPoinHint,startPoinHint,timerHint);
		}
		
		if(hint.transform.localScale==endPoinHint)
		{
			timerHint=0;
			isend=false;
		}
		if(hint.transform.localScale==startPoinHint)
		{
			timerHint=0;
			isend=true;
		}
		
		
	}
	//this method places the interactive tutorial elements
	private void setIntarativeTutorial()
	{
		// Uses 0.8 of the visible width as the unit for the arrow, hand and tutorial popup, then
		// places them near the board centre and the top edge.
		orthoSize=Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		buttonSize = guiWidth * 0.8f;
		arrow.transform.localPosition=new Vector3(0,-buttonSize/7f,1.5f);
		arrow.transform.localScale=new Vector3(buttonSize/10f,buttonSize/6.9f,0);

		hand.transform.localPosition=new Vector3(0,-buttonSize/10f,1.5f);
		hand.transform.localScale=new Vector3(buttonSize/14f,buttonSize/12f,0);
		
		tutorialHintPopUp.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/3f),1.5f);
		tutorialHintPopUp.transform.localScale=new Vector3(buttonSize/1.2f,buttonSize/1.4f,0);


		hintPopUpText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/3f),0.4f);
		hintPopUpText.transform.localScale=new Vector3(buttonSize/9f,buttonSize/8.5f,0);

	}
	//this method reposition the hint according to the level
	private void setHint()
	{
		// Places the hint thumbnail at the top left, then applies each level's own hint picture,
		// aspect ratio, clock size and frame position. A level outside 1 to 12, such as 0, only
		// gets the position and keeps whatever the other elements had.
		levelPos=levelController.currentLevel;
		hint.transform.localPosition=new Vector3(-(buttonSize*0.56f),orthoSize-(buttonSize/6.5f),1.5f);
		// levelHint is indexed at level - 1, so levels 1 to 12 use entries 0 to 11. Levels 11 and
		// 12 shrink the clock and time text from buttonSize/6 to buttonSize/8 and move them up.
		switch(levelPos)
		{
		case 1:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/4f,buttonSize/4.5f,0);
			hint.renderer.material=levelHint[0];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.563f),(buttonSize/2.655f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 2:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/4f,buttonSize/3.75f,0);
			hint.renderer.material=levelHint[1];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.62f),(buttonSize/4.41f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 3:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/4f,buttonSize/3.8f,0);
			hint.renderer.material=levelHint[2];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.62f),(buttonSize/4.41f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 4:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/4f,buttonSize/4.15f,0);
			hint.renderer.material=levelHint[3];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.62f),(buttonSize/4.41f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 5:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/4f,buttonSize/3.72f,0);
			hint.renderer.material=levelHint[4];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.62f),(buttonSize/4.41f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 6:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/4f,buttonSize/4.2f,0);
			hint.renderer.material=levelHint[5];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.62f),(buttonSize/4.41f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 7:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/4f,buttonSize/3.8f,0);
			hint.renderer.material=levelHint[6];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.62f),(buttonSize/4.41f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 8:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/4f,buttonSize/4.2f,0);
			hint.renderer.material=levelHint[7];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.62f),(buttonSize/4.41f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 9:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/4f,buttonSize/3.6f,0);
			hint.renderer.material=levelHint[8];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.62f),(buttonSize/3.218f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 10:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/3.8f,buttonSize/3.6f,0);
			hint.renderer.material=levelHint[9];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.61f),(buttonSize/3.305f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 11:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/3.8f,buttonSize/3.6f,0);
			hint.renderer.material=levelHint[10];
			// Levels 11 and 12 use a smaller clock than the other levels.
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/7f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.563f),(buttonSize/2.655f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;
		case 12:
			levelText.GetComponent<TextMesh>().text=string.Empty+levelController.currentLevel;
			hint.transform.localScale=new Vector3(buttonSize/3.8f,buttonSize/3.6f,0);
			hint.renderer.material=levelHint[11];
			clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/7f),1.5f);
			clock.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);
			timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.4f);
			timeText.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);
			backGround.transform.localPosition=new Vector3(-(buttonSize/2.563f),(buttonSize/2.655f),8.5f);
			backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);
			break;

		}
		
	}

	/// <summary>
	/// Sizes the full-screen background layers to exactly the visible orthographic area. For
	/// example, orthographic size 5 on a 1920 by 1080 screen gives a height of 10 and a width of
	/// about 17.78.
	/// </summary>
	public void setLayer()
	{
		// Width comes from the pixel ratio here, while the other layout methods use
		// Camera.main.aspect.
		float layerH=Camera.main.orthographicSize*2f;
		float layerW=layerH*Screen.width/Screen.height;
		layer1BG.transform.localPosition=new Vector3(0,0,3f);
		layer1BG.transform.localScale=new Vector3(layerW,layerH,0);

		layer2BG.transform.localPosition=new Vector3(0,0,2.8f);
		layer2BG.transform.localScale=new Vector3(layerW,layerH,0);

		layer3BG.transform.localPosition=new Vector3(0,0,2.6f);
		layer3BG.transform.localScale=new Vector3(layerW,layerH,0);

		blackPatchBG.transform.localPosition=new Vector3(0,0,1.2f);
		blackPatchBG.transform.localScale=new Vector3(layerW,layerH,0);
	}
	/// <summary>
	/// Fixed world position, not scaled to the screen.
	/// </summary>
	public void setWalkingSpider()
	{
		walkingSpider.transform.position=new Vector3(0,2,3.1f);
	}
	
	
	
	/// <summary>
	/// All of these positions are measured from the camera's half-height, so they track the top and
	/// bottom edges on any aspect ratio.
	/// </summary>
	public void setLeaf()
	{
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		
		// The leaf sits at bottom right, at the same height as the pause button that setGameButton
		// mirrors at bottom left.
		buttonSize = guiWidth * 0.7f;
		leaf.transform.localPosition=new Vector3(buttonSize*0.55f,-(orthoSize-(buttonSize/8.3f)),2.2f);
		leaf.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
		
		clock.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/6f),1.5f);
		clock.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);

		timeText.transform.localPosition=new Vector3(0,orthoSize-(buttonSize/5.4f),1.4f);
		timeText.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);

		levelText.transform.localPosition=new Vector3(-(buttonSize*0.56f),orthoSize-(buttonSize/3f),1.5f);
		levelText.transform.localScale=new Vector3(buttonSize/7f,buttonSize/7f,0);
	}

	/// <summary>
	/// Uses 0.7 of the width for the HUD: the centre play button, pause at bottom left, settings at
	/// top right, the frame behind the hint, and the rotate buttons at left and right mid-height.
	/// </summary>
	public void setGameButton()
	{
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		
		buttonSize = guiWidth * 0.7f;
		playButton.transform.localPosition=new Vector3(0,0,1f);
		playButton.transform.localScale=new Vector3(buttonSize/2f,buttonSize/2f,0);
		

		playButtonPatch.transform.localPosition=new Vector3(0,0,1.4f);
		playButtonPatch.transform.localScale=new Vector3(buttonSize/2.5f,buttonSize/2.5f,0);

		// orthoSize - buttonSize/8.3 is the HUD's edge inset. For example, with orthoSize 5 and
		// buttonSize 3.94, the pause button sits at y = -4.53.
		pauseButton.transform.localPosition=new Vector3(-(buttonSize*0.6f),-(orthoSize-(buttonSize/8.3f)),1.5f);
		pauseButton.transform.localScale=new Vector3(buttonSize/5.6f,buttonSize/5.6f,0);

		settingButton.transform.localPosition=new Vector3((buttonSize*0.5f),(orthoSize-(buttonSize/8.3f)),1.5f);
		settingButton.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);

		backGround.transform.localPosition=new Vector3(-(buttonSize/2.563f),(buttonSize/2.655f),8.5f);
		backGround.transform.localScale=new Vector3(buttonSize/5.39f,buttonSize/5.47f,0);

		// The rotate buttons are only positioned here. gameTouchController shows them once three
		// tiles are selected, and resetAll hides them.
		clockWiseButton.transform.localPosition=new Vector3((buttonSize*0.6f),0,1.5f);
		clockWiseButton.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);
		
		antiClockWiseButton.transform.localPosition=new Vector3(-(buttonSize*0.6f),0,1.5f);
		antiClockWiseButton.transform.localScale=new Vector3(buttonSize/6f,buttonSize/6f,0);

	}
	/// <summary>
	/// The popup backgrounds all follow one pattern: full view width, half that height, and shifted
	/// down by width/23.
	/// </summary>
	public void setSettingPopUp()
	{
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		
		buttonSize = guiWidth;
		// The shift of width/23 puts the panel slightly below centre. For a width of 5.625 it is
		// about 0.24.
		settingpopUpBG.transform.localPosition=new Vector3(0,-buttonSize/23f,1f);
		settingpopUpBG.transform.localScale=new Vector3(buttonSize,buttonSize/2f,0);
	}
	/// <summary>
	/// Lays out the mode popup. Its three buttons share one row at y = -0.1, at -width/4.5, 0 and
	/// +width/4.5.
	/// </summary>
	public void setModePopUp()
	{
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		
		buttonSize = guiWidth;
		modePopUpBg.transform.localPosition=new Vector3(0,-buttonSize/23f,1f);
		modePopUpBg.transform.localScale=new Vector3(buttonSize,buttonSize/2f,0);


		modeSelect2Button.transform.localPosition=new Vector3(-buttonSize/4.5f,-0.1f,0.9f);
		modeSelect2Button.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

		resumeButtonModePopUp.transform.localPosition=new Vector3(buttonSize/4.5f,-0.1f,0.9f);
		resumeButtonModePopUp.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

		modeSelect1Button.transform.localPosition=new Vector3(0,-0.1f,0.9f);
		modeSelect1Button.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

	}

	/// <summary>
	/// Places the hanging spider to the right, just below centre, using the 0.7-width unit.
	/// </summary>
	public void setHangingSpider()
	{
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		
		buttonSize = guiWidth * 0.7f;
		sp2.transform.localPosition=new Vector3(buttonSize/1.8f,-(buttonSize/7f),3);

	}
	
	/// <summary>
	/// Lays out the pause popup. Level select, sound, mode and resume share one row at x =
	/// -width/3.8, -width/11.2, +width/11.2 and +width/3.8, while restart sits near the top right.
	/// </summary>
	public void setPausePopUp()
    {
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		
		buttonSize = guiWidth;
		pausePopUpBG.transform.localPosition=new Vector3(0,-buttonSize/23f,1f);
		pausePopUpBG.transform.localScale=new Vector3(buttonSize,buttonSize/2f,0);
		
		resumeButton.transform.localPosition=new Vector3(buttonSize/3.8f,-0.1f,0.9f);
		resumeButton.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

		// Unlike the other buttons, restart's y is measured from the top edge.
		restartButton.transform.localPosition=new Vector3(buttonSize*0.415f,orthoSize-(buttonSize/11f),0.9f);
		restartButton.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

		levelSelectionButton.transform.localPosition=new Vector3(-(buttonSize/3.8f),-0.1f,0.9f);
		levelSelectionButton.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

		soundButton.transform.localPosition=new Vector3(-(buttonSize/11.2f),-0.1f,0.9f);
		soundButton.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

		modeButton.transform.localPosition=new Vector3((buttonSize/11.2f),-0.1f,0.9f);
		modeButton.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

	}

	/// <summary>
	/// Lays out the level-up popup: a title above centre, and share, restart and next in one row.
	/// </summary>
	public void setLevelUpPopUp()
	{
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		
		buttonSize = guiWidth;

		levelUpPopUpBG.transform.localPosition=new Vector3(0,-buttonSize/23f,1f);
		levelUpPopUpBG.transform.localScale=new Vector3(buttonSize,buttonSize/2f,0);

		levelUpText.transform.localPosition=new Vector3(0,(buttonSize/10f),0.9f);
		levelUpText.transform.localScale=new Vector3(buttonSize*0.6f,buttonSize/9f,0);
		
		nextButton.transform.localPosition=new Vector3(buttonSize/4.5f,-(buttonSize/13f),0.9f);
		nextButton.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

		restartButtonOfLevelUp.transform.localPosition=new Vector3(0,0-(buttonSize/13f),0.9f);
		restartButtonOfLevelUp.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

		ShareButton.transform.localPosition=new Vector3(-(buttonSize/4.5f),0-(buttonSize/13f),0.9f);
		ShareButton.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);
	}
	public void setYouLosePopUp()
	{
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		
		buttonSize = guiWidth;

		youLosePopUpBG.transform.localPosition=new Vector3(0,-buttonSize/23f,1f);
		youLosePopUpBG.transform.localScale=new Vector3(buttonSize,buttonSize/2f,0);

		youLoseText.transform.localPosition=new Vector3(0,(buttonSize/10f),0.9f);
		youLoseText.transform.localScale=new Vector3(buttonSize*0.7f,buttonSize/8f,0);
		
		levelSelectionButtonOfYouLose.transform.localPosition=new Vector3((buttonSize/8f),-(buttonSize/13f),0.9f);
		levelSelectionButtonOfYouLose.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);
		
		restartButtonOfYouLose.transform.localPosition=new Vector3(-(buttonSize/8f),-(buttonSize/13f),0.9f);
		restartButtonOfYouLose.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);
	}
	/// <summary>
	/// Centres the level-selection panel, its number sheet and the lock icon, stacked with
	/// decreasing z.
	/// </summary>
	public void setLevelSelectionPopUp()
	{
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		
		buttonSize = guiWidth;
		levelSelectionBG.transform.localPosition=new Vector3(0,0,1f);
		levelSelectionBG.transform.localScale=new Vector3(buttonSize/1.3f,buttonSize/1.4f,0);
		
		levelNumber.transform.localPosition=new Vector3(0,0,0.9f);
		levelNumber.transform.localScale=new Vector3(buttonSize/1.4f,buttonSize/1.4f,0);

		levelLock.transform.localPosition=new Vector3(0,0,0.8f);
		levelLock.transform.localScale=new Vector3(buttonSize/7f,buttonSize/7f,0);
	}
	/// <summary>
	/// Centres the tutorial image at a tall aspect, width/1.3 wide and width*1.3 high.
	/// </summary>
	public void setTutorialScreen()
	{
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		
		buttonSize = guiWidth;
		gameTutorialScreen.transform.localPosition=new Vector3(0,0,1f);
		gameTutorialScreen.transform.localScale=new Vector3(buttonSize/1.3f,buttonSize*1.3f,0);
	}


	/// <summary>
	/// Sets the tile size and the selection distance limits from one unit, the tile size. For
	/// example, with buttonSize 4 the tile scale is 0.741, nearDistance is 0.370 and _distance is
	/// 0.667.
	/// </summary>
	private void setTileSize()
    {
		// Sets the camera clear colour from 0-255 channel values.
		Camera.main.backgroundColor=new Color(27/255f,34/255f,43/255f);
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;

		buttonSize = guiWidth * 0.7f;

		// Scales the prefabs themselves, so every tile instantiated afterwards inherits the size.
		prefebBlue.transform.localScale = new Vector3(buttonSize / 5.4f, buttonSize / 5.4f, 0);
		prefebBlack.transform.localScale = new Vector3(buttonSize / 5.4f, buttonSize / 5.4f, 0);
		prefebYellow.transform.localScale = new Vector3(buttonSize / 5.4f, buttonSize / 5.4f, 0);

		// A second or third pick is accepted only if its world distance to each earlier pick is
		// strictly between half a tile and 0.9 of a tile.
		nearDistance = (buttonSize / 5.4f) * 0.5f;
		_distance = (buttonSize / 5.4f) * 0.9f;
		
	}
	/// <summary>
	/// Clears all per-level state and builds the current level's board. Tiles still held by the old
	/// lists are not destroyed here; gameDestroy does that.
	/// </summary>
	public void setUpGameLevel()
	{
		strWinPos=string.Empty;
		strLevelName="Level";

		index=0;
		// New lists, so tile indices and strWinPos restart at 0 together.
		listGameObjects = new List<GameObject>();
		yellowObjects = new List<GameObject>();
		blackObjects = new List<GameObject>();
		setTileSize ();
		generateLevel();
	}
	/// <summary>
	/// Lays out the quit popup. Its black patch covers the full view.
	/// </summary>
	public void setQuitPopUp()
	{
		guiDepth = 1;
		orthoSize= Camera.main.orthographicSize;
		guiHeight = 2 * orthoSize;
		guiWidth = guiHeight * Camera.main.aspect;
		buttonSize = guiWidth ;
		
		quitPopupBG.transform.localPosition=new Vector3(0,-buttonSize/23f,0.5f);
		quitPopupBG.transform.localScale=new Vector3(buttonSize,buttonSize/2f,0);
		
		noButton.transform.localPosition=new Vector3(buttonSize/8f,-(buttonSize/13f),0.4f);
		noButton.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

		yesButton.transform.localPosition=new Vector3(-(buttonSize/8f),(-(buttonSize/13f)),0.4f);
		yesButton.transform.localScale=new Vector3(buttonSize/8f,buttonSize/8f,0);

		quitGameText.transform.localPosition=new Vector3(0,buttonSize/13f,0.4f);
		quitGameText.transform.localScale=new Vector3(buttonSize/9f,buttonSize/8.5f,0);

		// The black patch covers the whole view behind the quit popup and is shown together with
		// it on Escape.
		blackPatchBgOfQuit.transform.localPosition=new Vector3(0,0,0.6f);
		blackPatchBgOfQuit.transform.localScale=new Vector3(guiWidth,guiHeight,0);
	}
/// <summary>
/// Builds the board from levels[currentLevel], so the levels array is indexed by level number,
/// including 0. Each comma-separated piece is one row and each character is one column: 'B' makes a
/// black tile, 'Y' makes a yellow tile, and any other character leaves a gap but still advances x.
/// </summary>
public void generateLevel()
{
	 strLevelName="Level"+levelController.currentLevel;
	// An out-of-range currentLevel throws here, before any tile is made.
	TextAsset mytxtData =levels[levelController.currentLevel];
	setHint ();
	//These are the factor of the placement of the blocks on the screen
	float xyval=buttonSize*1.1f;
	float xval=buttonSize*1.02f;
	if(levelController.currentLevel==1||levelController.currentLevel==11||levelController.currentLevel==12||levelController.currentLevel==10)
	{
		xyval=buttonSize*1.4f;
		xval=buttonSize*1.325f;
	}
	if(levelController.currentLevel==9)
	{
		xyval=buttonSize*1.26f;
		xval=buttonSize*1.185f;
	}
	if(levelController.currentLevel==2||levelController.currentLevel==3||levelController.currentLevel==4||levelController.currentLevel==5||levelController.currentLevel==6||levelController.currentLevel==7||levelController.currentLevel==8)
	{
		xyval=buttonSize*1.325f;
		xval=buttonSize*1.25f;
	}
	float zVal =7;
	//These are the decrement or increment factor
	float delX=buttonSize/3.9f;
	float delY=buttonSize/6.8f;
	Vector3 pos=new Vector3(0,0,0);

	string source = mytxtData.text;
	// Each piece of the split is one row. An empty piece produces an empty row that still lowers
	// the next row of its parity.
	string[] lines = source.Split(',');
	for(int i=0; i<lines.Length; i++)
	{
		string line = lines[i];
		char[] ch = line.ToCharArray();
		// Levels 1, 11 and 12 start rows further right. Odd rows always start buttonSize*0.1275 to
		// the right of even rows, which gives the staggered hexagon layout.
		if(levelController.currentLevel==1 || levelController.currentLevel == 11||levelController.currentLevel==12)
		{
			xPos1 = -(buttonSize*1.67f);
			xPos2 = -(buttonSize*1.5425f);
		}
		else
		{
			xPos1 = -(buttonSize*1.79f);
			xPos2 = -(buttonSize*1.6625f);
		}
		for(int j=0;j<ch.Length;j++)
		{
			char ch1 = ch[j];
			// Even rows use xPos1 and xyval, and odd rows use xPos2 and xval.
			if(i % 2==0)
			{
				pos=new Vector3(xPos1,xyval,zVal);
			}
			else
			{
				pos=new Vector3(xPos2,xval,zVal);
			}
			// Tiles are numbered in reading order, so "BYB,YY" makes indexes 0 to 4 and records
			// black slots ",0,2".
			switch(ch1){
			
			case 'B':
				createBlack(pos,index.ToString());
				index=index+1;
				break;
			case 'Y':
				createYellow(pos,index.ToString());
				index=index+1;
				break;
			}
			// Both cursors advance on every character, gaps included, so columns stay aligned
			// across rows.
			xPos1 =xPos1 + delX;
			xPos2 =xPos2 + delX;
		}
		// Only the y for the row's own parity is lowered, so row 2 sits delY below row 0 and row 3
		// sits delY below row 1.
		if(i % 2==0)
		{
			xyval=xyval-delY;
		}
		else
		{
			xval=xval-delY;
		}
	}
	// Level 0 is not shuffled and keeps the 600-second clock. Every other level is shuffled by
	// levelSuffle.
	if(levelController.currentLevel==0)
	{
		intTime=600f;
	}
	else{
		StartCoroutine ("levelSuffle");
	}

}
    /// <summary>
    /// Places a tile under clone without naming it or adding it to any list.
    /// </summary>
    private void createBlue(Vector3 pos, string name)
    {
        var tile = (GameObject)Instantiate(prefebBlue, pos, Quaternion.identity);
		tile.transform.parent = clone.transform;
    }

    /// <summary>
    /// Makes a black tile, names it with its slot number, tracks it in both lists, and records its
    /// slot as a target for checkWin.
    /// </summary>
    private void createBlack(Vector3 pos, string name)
    {
        var tile = (GameObject)Instantiate(prefebBlack, pos, Quaternion.identity);
		tile.transform.parent = clone.transform;
		// The name stays with the tile through every later move, so it identifies the tile and not
		// its current slot. The tutorial picks tiles by these names.
		tile.name = name;
        listGameObjects.Add(tile);
        blackObjects.Add(tile);
		// index has not been incremented yet, so this is the new tile's own slot.
		strWinPos=strWinPos+","+index.ToString();
    }

    private void createYellow(Vector3 pos, string name)
    {
        var tile = (GameObject)Instantiate(prefebYellow, pos, Quaternion.identity);
		tile.transform.parent = clone.transform;
        tile.name = name;
        listGameObjects.Add(tile);
        yellowObjects.Add(tile);
    }
    /// <summary>
    /// Ends the current level: it stops the clock animation, destroys all board tiles, and empties
    /// every list and counter so that setUpGameLevel can rebuild.
    /// </summary>
    public void gameDestroy()
    {
        isWinGame = false;
		intTime=600f;
		anim.enabled=false;
		strWinPos=string.Empty;
		index=0;
        foreach (GameObject obj in listGameObjects)
        {
            Destroy(obj);
        }
        listGameObjects = new List<GameObject>();
        yellowObjects = new List<GameObject>();
        blackObjects = new List<GameObject>();
		// Tiles tagged "blue" are found by tag, because they are not held in listGameObjects.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("blue");
		if(objs!=null)
		{
			for(int i=0;i<(objs.Length);i++)
			{
				Destroy(objs[i]);
			}
		}
    }
	/// <summary>
	/// Shuffles the board by swapping tile positions and list entries together, then arms input and
	/// sets the clock for the level.
	/// </summary>
	public void levelSuffle()
	{
		// Input is blocked and any selection is cleared before tiles move.
		isDragEnable=false;
		isSuffle=true;
		gamecontroller.ispause=false;
		resetAll ();
		
		GameObject obj1, obj2;
		int index1, index2;
		// On the first play of level 1, the tutorial uses a fixed swap of slots 1 and 3 instead of
		// a random shuffle. Because the same pair is swapped Count times, the net effect is one
		// swap when Count is odd and none when it is even.
		if(levelController.currentLevel==1 && playCount==1)
		{
			isArrowActive=true;
			// The tutorial arrow is switched on here, together with the fixed layout below.
			for (int indx = 0; indx < listGameObjects.Count; indx++)
			{
				
				index1 = 1;
				index2 = 3;
				obj1 = listGameObjects[index1];
				obj2 = listGameObjects[index2];
				var t2 = obj1.transform.localPosition;
				obj1.transform.localPosition = obj2.transform.localPosition;
				obj2.transform.localPosition = t2;
				var temp =listGameObjects[index1];
				listGameObjects[index1] = listGameObjects[index2];
				listGameObjects[index2] = temp;
			}
		}
		else
		{
			// Count random pairwise swaps. Random.Range with ints excludes its upper bound, so the
			// indices are always valid, and drawing the same index twice is a no-op.
			for (int indx = 0; indx < listGameObjects.Count; indx++)
			{
				
				index1 = UnityEngine.Random.Range(0, listGameObjects.Count);
				index2 = UnityEngine.Random.Range(0, listGameObjects.Count);
				obj1 = listGameObjects[index1];
				obj2 = listGameObjects[index2];
				var t2 = obj1.transform.localPosition;
				obj1.transform.localPosition = obj2.transform.localPosition;
				obj2.transform.localPosition = t2;
				var temp =listGameObjects[index1];
				listGameObjects[index1] = listGameObjects[index2];
				listGameObjects[index2] = temp;
			}
		}
		// Input opens again only after every swap has been applied.
		isSuffle=false;
		isDragEnable=true;
		// The per-level time carries one extra second because countdown truncates and loses at 0.
		// For example, 61 displays as 60 straight away and expires when fewer than 1 second is
		// left.
		if(levelController.currentLevel==0)
		{
			intTime=500f;
			gameClock.SetActive(false);
		}
		else
		{
			gameClock.SetActive(true);
			levelNum =levelController.currentLevel;
			switch(levelNum)
			{
				// The first play of level 1 gets 600 seconds, which leaves room for the tutorial.
				// Later plays get 61.
				case 1: 
					if(playCount==1)
						intTime=600f;
					else
						intTime=61f;
					break;
				case 2:intTime=61f;break;
				case 3:intTime=61f;break;
				case 4:intTime=91f;break;
				case 5:intTime=121f;break;
				case 6:intTime=121f;break;
				case 7:intTime=151f;break;
				case 8:intTime=151f;break;
				case 9:intTime=151f;break;
				case 10:intTime=181f;break;
				case 11:intTime=181f;break;
				case 12:intTime=181f;break;
			}
			
		}
		// The clock animation stays off until countdown switches it on below 11 seconds.
		anim.enabled=false;

    }

    /// <summary>
    /// Draws random tiles from the first nine slots until one lies between 0.5 and _distance from
    /// obj. It returns only if such a tile exists among those nine, and it needs at least nine
    /// tiles.
    /// </summary>
    private GameObject getNearestChild1(GameObject obj)
    {
        while (true)
        {
            // Range(0, 9) yields 0 to 8.
            var child = listGameObjects[UnityEngine.Random.Range(0, 9)];
            var dist = Vector3.Distance(obj.transform.position, child.transform.position);
            if (dist < _distance && dist > 0.5f)
            {
                return child;
            }
        }
    }

    /// <summary>
    /// Like getNearestChild1, but the drawn tile must lie within that distance band of both obj1
    /// and obj2.
    /// </summary>
    private GameObject getNearestChild2(GameObject obj1, GameObject obj2)
    {
        while (true)
        {
            var child = listGameObjects[UnityEngine.Random.Range(0, 9)];
            var dist1 = Vector3.Distance(obj1.transform.position, child.transform.position);
            var dist2 = Vector3.Distance(obj2.transform.position, child.transform.position);
            if (dist1 < _distance && dist1 > 0.5f && dist2 < _distance && dist2 > 0.5f)
            {
                return child;
            }
        }
    }
	//this method is used to controll the game at the begining of the game
	private void tutorialControlMode()
	{
		// Tutorial input. It accepts only the tiles named "6", "2" and "1", in that order, then a
		// drag between two of them. The HUD is hidden on every frame until the tutorial ends.
		pauseButton.SetActive(false);
		tutorialhint.SetActive(true);
		gameClock.SetActive(false);
		// Same gate as the normal handlers: no input during a win, a shuffle or a disabled state.
		if (isWinGame == true || isSuffle == true || isDragEnable == false) return;

		// Any press stops the hint pulse and restores the level-1 hint scale. It also sets
		// Isselected0 again, which the checks below clear once a pick is accepted.
		if (Input.GetMouseButtonDown (0)) {
			startHintAnimation= false;
			hint.transform.localScale=new Vector3(buttonSize/4f,buttonSize/4.5f,0);
			
			Isselected0=true;
			var hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hit.collider != null) {
				// Unity objects convert to false when null or destroyed, so this branch means
				// nothing is selected yet.
				if (_parent == false)
				{
					// A press on any other tile is ignored without resetting, so the player must
					// hit the named tile to move on.
					if(hit.collider.gameObject.name=="6")
					{
						_parent = hit.collider.gameObject;
						_parent.renderer.material = selectedBlack;
						Isselected0=false;
						Isselected1=true;
					}
				}
				else if (_parent && _child1 == null)
				{
					// The second pick must also pass the usual distance band from the first pick.
					var distx = Vector3.Distance(_parent.transform.position, hit.collider.gameObject.transform.position);
					if (distx < _distance && distx > nearDistance)
					{
						if(hit.collider.gameObject.name=="2")
						{
							_child1 = hit.collider.gameObject;
							_child1.renderer.material = selectedYellow;
							Isselected0=false;
							Isselected1=false;
							Isselected2=true;
						}
						
					}
				}
				else if (_parent && _child1 && _child2 == null)
				{
					var distx1 = Vector3.Distance(_parent.transform.position, hit.collider.gameObject.transform.position);
					var distx2 = Vector3.Distance(_child1.transform.position, hit.collider.gameObject.transform.position);
					if (distx1 < _distance && distx2 < _distance && distx1 > nearDistance && distx2 > nearDistance)
					{
						// After the third pick, the arrow gives way to the hand, the popup shows
						// the swipe instruction, and hexa holds the three picks in order.
						if(hit.collider.gameObject.name=="1")
						{
							_child2 = hit.collider.gameObject;
							_child2.renderer.material = selectedBlack;
							
							hand.SetActive (true);
							ishandActive = true;
							isArrowActive = false;
							arrow.SetActive (false);
							hintPopUpText.GetComponent<TextMesh> ().text = hintText4;
							hexa = new List<GameObject>();
							hexa.Add (_parent);
							hexa.Add (_child1);
							hexa.Add (_child2);
						}
					}
				}
				else if (_parent && _child1 && _child2)
				{
					// With all three picked, a press starts a drag only on one of them. It records
					// the tile and its position for the release check below.
					var hit1 = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					if (hit1.collider.gameObject == _parent || hit1.collider.gameObject == _child1 || hit1.collider.gameObject == _child2)
					{
						start = hit1.collider.gameObject;
						isDrag = true;
						startPos = hit1.collider.gameObject.transform.localPosition;
					}
				}
			}
		}
		// Release half of the drag. It completes only if the press started on a picked tile and
		// the release lands on a picked tile more than nearDistance away.
		if (Input.GetMouseButtonUp (0)) {
			// Overwritten with the tile's local position once the release hits a picked tile, so
			// delta compares two tile positions.
			endPos = Input.mousePosition;
			if (start) {
				var hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector3.zero);
				if (hit.collider != null) {
					if (hit.collider.gameObject == _parent || hit.collider.gameObject == _child1 || hit.collider.gameObject == _child2) {
						end = hit.collider.gameObject;
						endPos = hit.collider.gameObject.transform.localPosition;
						
						delta = Vector3.Distance (startPos, endPos);
						
						// A completed drag makes one move and closes the tutorial: it hides the
						// guides, restores the HUD and gives 61 seconds.
						if (isDrag == true && delta > nearDistance) {
							isDrag = false;
							changePositions (start, end);
							
							hand.SetActive (false);
							ishandActive = false;
							isArrowActive = false;
							tutorialHintPopUp.SetActive (false);
							// Raising the stored count past 1 makes Update leave the tutorial
							// branch on the next frame.
							PlayerPrefs.SetInt ("playCount", PlayerPrefs.GetInt ("playCount", playCount) + 1);
							pauseButton.SetActive (true);
							intTime = 61f;
							gameClock.SetActive (true);
							tutorialhint.SetActive (false);
							// After the tutorial, the game is put into buttonMode, so Update calls
							// gameTouchControllerSwype from then on, and the mode is saved as 1.
							PlayerPrefs.SetInt ("mode", 1);
							gamecontroller.buttonMode = true;
							gamecontroller.modeButton.renderer.material = swypeControl;
						}
					
					}
				}
			}
		}
	}



	/// <summary>
	/// Drag-mode input. Presses select up to three mutually adjacent tiles; then a press on one
	/// selected tile and a release on another turn the three tiles. A press that breaks the rules
	/// clears the selection.
	/// </summary>
	public void gameTouchControllerSwype ()
	{
		// Same input gate as tutorialControlMode.
		if (isWinGame == true || isSuffle == true || isDragEnable == false) return;
		
		if (Input.GetMouseButtonDown (0)) {
			var hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
			if (hit.collider != null) {
				// Tag "1" marks black tiles and tag "0" marks yellow tiles. The highlight material
				// follows the tag.
				if (_parent == false) {
					_parent = hit.collider.gameObject;
					if (hit.collider.gameObject.tag == "1") {
						_parent.renderer.material = selectedBlack;
					} else if (hit.collider.gameObject.tag == "0") {
						_parent.renderer.material = selectedYellow;
					}
				} else if (_parent && _child1 == null) {
					var distx = Vector3.Distance (_parent.transform.position, hit.collider.gameObject.transform.position);

					// A second pick outside the distance band clears the whole selection, so the
					// player starts again.
					if (distx < _distance && distx > nearDistance) {
						_child1 = hit.collider.gameObject;
						if (hit.collider.gameObject.tag == "1") {
							_child1.renderer.material = selectedBlack;
						} else if (hit.collider.gameObject.tag == "0") {
							_child1.renderer.material = selectedYellow;
						}
					} else {
						resetAll ();
					}
				} else if (_parent && _child1 && _child2 == null) {
					// This flag is set before the distance check. resetAll clears it when the
					// check fails, so it stays true only when the third pick is accepted.
					threeSelectedInSwipe = true;
					var distx1 = Vector3.Distance (_parent.transform.position, hit.collider.gameObject.transform.position);
					var distx2 = Vector3.Distance (_child1.transform.position, hit.collider.gameObject.transform.position);
					if (distx1 < _distance && distx2 < _distance && distx1 > nearDistance && distx2 > nearDistance) {
						_child2 = hit.collider.gameObject;

						if (hit.collider.gameObject.tag == "1") {
							_child2.renderer.material = selectedBlack;
						} else if (hit.collider.gameObject.tag == "0") {
							_child2.renderer.material = selectedYellow;
						}
						hexa = new List<GameObject> ();
						hexa.Add (_parent);
						hexa.Add (_child1);
						hexa.Add (_child2);
					} else {
						resetAll ();
					}
				} else if (_parent && _child1 && _child2) {
					var hit1 = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
					// Once three tiles are selected, pressing anything other than one of them
					// clears the selection.
					if (hit1.collider.gameObject == _parent || hit1.collider.gameObject == _child1 || hit1.collider.gameObject == _child2) {
						start = hit1.collider.gameObject;
						isDrag = true;
						startPos = hit1.collider.gameObject.transform.localPosition;
					} else {
						resetAll ();
					}
				}
			} else {
				// A press on empty space clears the selection, except while the game is paused.
				if (gamecontroller.ispause == false) {
					resetAll ();
				}
			}
		}
		// A release turns the three tiles only when it lands on a different selected tile more
		// than nearDistance from where the drag began. Any other release keeps the selection.
		if (Input.GetMouseButtonUp (0)) {
			endPos = Input.mousePosition;
			if (start) {
				var hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
				if (hit.collider != null) {
					if (hit.collider.gameObject == _parent || hit.collider.gameObject == _child1 || hit.collider.gameObject == _child2) {
						end = hit.collider.gameObject;
						endPos = hit.collider.gameObject.transform.localPosition;
						
						delta = Vector3.Distance (startPos, endPos);
						
						// The drag direction becomes the rotation: start moves to end's place, end
						// moves to the third tile's place, and the third tile moves to start's
						// place.
						if (isDrag == true && delta > nearDistance) {
							isDrag = false;
							changePositions (start, end);
						}
					}
				}
				
			}
			
		}
	}
	/// <summary>
	/// Button-mode input. The player taps three adjacent tiles, which shows the rotate buttons;
	/// pressing a button turns the three tiles one step. The selection rules are the same as in the
	/// drag handler.
	/// </summary>
	public void gameTouchController()
    {
        if (isWinGame == true || isSuffle == true || isDragEnable == false) return;
        if (Input.GetMouseButtonDown(0))
        {
            // Holds the press's screen position, which nothing in this handler compares.
            startPos = Input.mousePosition;
			var hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hit.collider != null)
			{
				if (_parent == false)
				{
					_parent = hit.collider.gameObject;
					start = hit.collider.gameObject;
					if (hit.collider.gameObject.tag == "1")
					{
						_parent.renderer.material = selectedBlack;
					}
					else if (hit.collider.gameObject.tag=="0")
					{
						_parent.renderer.material = selectedYellow;
					}
					
				}
				else if (_parent && _child1 == null)
				{
					var distx = Vector3.Distance(_parent.transform.position, hit.collider.gameObject.transform.position);
					if (distx < _distance && distx > nearDistance)
					{
						_child1 = hit.collider.gameObject;
						if (hit.collider.gameObject.tag == "1")
						{
							_child1.renderer.material = selectedBlack;
						}
						else if (hit.collider.gameObject.tag == "0")
						{
							_child1.renderer.material = selectedYellow;
						}

					}
					else
					{
						resetAll();
					}
				}
				else if (_parent && _child1 && _child2 == null)
				{
					// The flag is cleared again by resetAll if the third pick is rejected.
					threeSelectedInButtonMode = true;
					var distx1 = Vector3.Distance(_parent.transform.position, hit.collider.gameObject.transform.position);
					var distx2 = Vector3.Distance(_child1.transform.position, hit.collider.gameObject.transform.position);
					if (distx1 < _distance && distx2 < _distance && distx1 > nearDistance && distx2 > nearDistance)
					{
						end = hit.collider.gameObject;
						_child2 = hit.collider.gameObject;

						if (hit.collider.gameObject.tag == "1")
						{
							_child2.renderer.material = selectedBlack;
						}
						else if (hit.collider.gameObject.tag == "0")
						{
							_child2.renderer.material = selectedYellow;
						}
						hexa = new List<GameObject>();
						hexa.Add(_parent);
						hexa.Add(_child1);
						hexa.Add(_child2);
						// The picks are ordered top, left, right before the rotate buttons appear,
						// so each button maps to a fixed direction.
						arrangeParentChild();
						antiClockWiseButton.SetActive(true);
						clockWiseButton.SetActive(true);

					}
					else
					{
						resetAll();
					}
				}
				else if (hit.collider.gameObject.tag == "clockWise")
				{
					// Clockwise moves the top tile to the right tile's place. For top (0,1), left
					// (-0.5,0.5) and right (0.5,0.5), the path is top to right, right to left, and
					// left to top.
					arrangeParentChild();
					changePositions(hexa[0], hexa[2]);
				}
				else if (hit.collider.gameObject.tag == "antiClocWise")
				{
					// Anticlockwise moves the top tile to the left tile's place instead. The tag
					// compared must read exactly "antiClocWise".
					arrangeParentChild();

					changePositions(hexa[0], hexa[1]);
				}
				else
				{
					resetAll();
				}



			}
			else
			{
				if (gamecontroller.ispause == false)
				{
					resetAll();
				}
				// Logs an error for every press that hits no collider.
				Debug.LogError("........button");
			}
		}
	}
	//get the parent and other two hexagonsso that the user interface can roate the blocks counter clockwise Or clockwise
	private void arrangeParentChild()
	{
		// Moves the tile with the strictly highest local y into hexa[0], then puts the lower-x
		// tile of the other two into hexa[1] and the other into hexa[2]. If no single tile is
		// highest, the order stays as picked.
		if(hexa.Count==3)
		{
			// hexa[0] is already on top, so only the other two are ordered.
			if(hexa[0].transform.localPosition.y>hexa[1].transform.localPosition.y && hexa[0].transform.localPosition.y>hexa[2].transform.localPosition.y)
			{
				getLowestX(hexa[1],hexa[2]);
			}
			else if(hexa[1].transform.localPosition.y>hexa[0].transform.localPosition.y && hexa[1].transform.localPosition.y>hexa[2].transform.localPosition.y)
			{
				// hexa[1] is on top: swap it into slot 0, then order the remaining two by x.
				GameObject go=hexa[0];
				hexa[0]=hexa[1];
				hexa[1]=go;
				getLowestX(hexa[1],hexa[2]);
			}
			else if(hexa[2].transform.localPosition.y>hexa[0].transform.localPosition.y && hexa[2].transform.localPosition.y>hexa[1].transform.localPosition.y)
			{
				GameObject go=hexa[0];
				hexa[0]=hexa[2];
				hexa[2]=go;
				getLowestX(hexa[1],hexa[2]);
			}
		}
	}
    /// <summary>
    /// Clears the selection: it hides the rotate buttons, clears the mode flags in both this class
    /// and gamecontroller, gives each selected tile its unhighlighted material for its tag, and
    /// empties hexa.
    /// </summary>
    public void resetAll()
    {
		antiClockWiseButton.SetActive(false);
		clockWiseButton.SetActive(false);
		threeSelectedInSwipe = false;
		threeSelectedInButtonMode = false;
		// The change-mode flags on gamecontroller are cleared together with the local
		// three-selected flags.
		gamecontroller.changeModeButton = false;
		gamecontroller.changeModeSwipe = false;

        if (_parent)
        {

			if(_parent.tag == "1")
			{

				_parent.renderer.material = normalBlack;
			}
			else if(_parent.tag == "0")
			{
				
				_parent.renderer.material = normalYellow;
			}
			// Setting the colour after choosing the material also clears any tint left on the
			// tile's material instance.
			_parent.renderer.material.color=Color.white;
            _parent = null;
        }
        if (_child1)
        {
			if(_child1.tag == "1")
			{
				
				_child1.renderer.material = normalBlack;
			}
			else if(_child1.tag == "0")
			{
				
				_child1.renderer.material = normalYellow;
			}
			_child1.renderer.material.color=Color.white;
			
            _child1 = null;
        }
        if (_child2)
        {
			if(_child2.tag == "1")
			{
				
				_child2.renderer.material = normalBlack;
			}
			else if(_child2.tag == "0")
			{
				
				_child2.renderer.material = normalYellow;
			}
			_child2.renderer.material.color=Color.white;
			
            _child2 = null;
        }
        if (start)
        {
			start=null;
        }
		// Replaces the list instead of only clearing it, so a later add starts from an empty list.
		if(hexa!=null)
		{
			hexa.Clear();
			hexa=new List<GameObject>();
		}
		
    }
	/// <summary>
	/// The level is won when every slot listed in strWinPos now holds a tile tagged "1", meaning
	/// black tiles again sit exactly where the level text placed them.
	/// </summary>
	private void checkWin()
	{
		bool isWin = true;
		// The leading comma gives an empty first item. TryParse rejects it, so it is skipped.
		string[] items = strWinPos.Split(',');
		int num = 0;
		foreach (string item1 in items)
		{
			// Any listed slot holding a non-black tile ends the check with no win.
			if (Int32.TryParse(item1, out num))
			{
				if (listGameObjects [num].tag != "1") {
					isWin = false;
					
					return;
				}
			}
		}
		// Setting this flag is all checkWin does; the next Update call runs winGame.
		if(isWin)
		{
			isWinGame = true;
		}
		return;
	}
	/// <summary>
	/// Writes one and two into hexa[1] and hexa[2] so that the smaller local x comes first. Equal x
	/// keeps the given order.
	/// </summary>
	private void getLowestX(GameObject one , GameObject two)
	{
		// Writes directly into hexa, so callers pass hexa's own entries after choosing slot 0.
		if(one.transform.localPosition.x>two.transform.localPosition.x)
		{
			hexa[1]=two;
			hexa[2]=one;
		}
		else
		{
			hexa[1]=one;
			hexa[2]=two;
		}
	}
    /// <summary>
    /// Rotates the three selected tiles: from takes to's position, to takes the third tile's
    /// position, and the third tile takes from's position. listGameObjects is updated the same way,
    /// so slot indices keep matching positions. Both arguments must be in hexa and all three
    /// entries must be distinct.
    /// </summary>
    private void changePositions(GameObject from, GameObject to)
    {
        // Removing the two given tiles leaves the third tile at hexa[0].
        hexa.Remove(from);
		hexa.Remove(to);

		// Unity's object truth test skips the move if the remaining tile has been destroyed.
		if(hexa[0])
		{
			var child = hexa[0];
			var t2 = from.transform.localPosition;
			int fromIndex = listGameObjects.IndexOf(from);
			int toIndex = listGameObjects.IndexOf(to);
			int childIndex = listGameObjects.IndexOf(child);
			// Three-way list rotation matching the moves below: from's slot gets the third tile,
			// the third tile's slot gets to, and to's slot gets from.
			var temp =listGameObjects[fromIndex];
			listGameObjects[fromIndex] = listGameObjects[childIndex];
			listGameObjects[childIndex] = listGameObjects[toIndex];
			listGameObjects[toIndex] = temp;
			// The move sound plays only while audio is not globally paused.
			if(AudioListener.pause==true)
				audio.Pause();
			else
				audio.Play ();
			
			
			// from's position is saved in t2 first, because the tweens run over the next frames
			// and the third tile needs from's old place.
			iTween.MoveTo(from, to.transform.localPosition, 0.2f);
			
			iTween.MoveTo(to, child.transform.localPosition, 0.2f);
			
			iTween.MoveTo(child, t2, 0.1f);
			
			// checkWin reads only the list, which is already updated. The 0.3-second delay lets
			// the longest tween (0.2 s) finish before a win freezes time.
			Invoke("checkWin", 0.3f);
			// The selection is cleared at once, so the next press starts a new three-tile pick.
			resetAll();
		}
		
    }

    private void OnGUI()
    {
    
    }
    /// <summary>
    /// Shows the level-up popup. It counts a play, freezes time and audio, blocks input, and hides
    /// the clock, hint, pause button and tutorial guides.
    /// </summary>
    private void winGame()
    {
		// Raising the stored count here means any later play, including a replay, no longer counts
		// as the first play.
		PlayerPrefs.SetInt("playCount",PlayerPrefs.GetInt("playCount")+1);
		AudioListener.pause=true;
		isDragEnable=false;
        isWinGame = false;
		levelUpPopUp.SetActive (true);
		pauseButton.SetActive(false);
		blackPatchBG.SetActive(true);
		gameClock.SetActive(false);
		hint.SetActive(false);
		// timeScale 0 also stops countdown, because Time.deltaTime becomes 0.
		Time.timeScale = 0;
		tutorialHintPopUp.SetActive(false);
		hand.SetActive(false);
		ishandActive = false;
		isArrowActive = false;
		gamecontroller.isPopUpActive = true;
    }
    /// <summary>
    /// Counts the level clock down by real frame time, shows whole seconds, switches on the clock
    /// animation under 11 seconds, and raises the lose popup at zero.
    /// </summary>
    private void countdown()
    {
		// Runs every frame, so the 600 seconds set outside timed play also tick down.
		intTime-=Time.deltaTime;
		int intTime1=(int)intTime;
		// Truncation means 0.9 seconds left already counts as 0 and loses.
		if(intTime1<=0)
		{
			resetAll();
			AudioListener.pause=true;
			isDragEnable=false;
			// Resetting to 600 and freezing time means the lose branch fires once and does not
			// repeat on later frames.
			intTime=600f;
			youlosePopUp.SetActive(true);
			pauseButton.SetActive(false);
			Time.timeScale = 0;
			blackPatchBG.SetActive(true);
			gameClock.SetActive(false);
			hint.SetActive(false);
			gamecontroller.isPopUpActive=true;
		}
		// Below 11, when the display shows 10 or less, the clock animator runs until levelSuffle
		// or gameDestroy disables it.
		if(intTime1<11)
		anim.enabled=true;
		// The displayed number is the truncated value, so 60.98 seconds shows as 60.
		timeText.GetComponent<TextMesh>().text=string.Empty+intTime1;

    }


}
