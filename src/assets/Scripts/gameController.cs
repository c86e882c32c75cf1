/*
 * Runs the game's menus and on-screen buttons. Each touch-down handler shrinks its button
 * slightly, and the matching touch-up handler restores the size and performs the action. Awake
 * restores the saved sound and control-mode choices from PlayerPrefs, then has the level and GUI
 * components on the same GameObject set themselves up. Opening a popup sets Time.timeScale to 0,
 * pauses the AudioListener, turns off dragging on the guiController and raises isPopUpActive; the
 * closing handlers undo these, unpausing audio only when the stored sound value is 0. Level
 * changes go through the static levelController.currentLevel, which is set between
 * guiController.gameDestroy and setUpGameLevel, and a control-mode switch made during a pause is
 * held in flags until the pause popup is resumed.
 */
using UnityEngine;

public class gameController : MonoBehaviour
{
    public GameObject clockWiseButton;
    public GameObject antiClockWiseButton;
    public GameObject shareButton;
    public GameObject playButton;
    public GameObject hint;

    public GameObject pauseButton;
    public GameObject settingPopUp;
    public GameObject modePopUp;
    public GameObject soundButton;
    public GameObject resumeButtonSettingPopUp;
    public GameObject modeButton;
    public GameObject modeSelect1Button;
    public GameObject modeSelect2Button;
    public GameObject resumeButtonModePOpUp;
    public GameObject settingButton;
    public Material soundOn;
    public Material soundOff;
    public AudioSource backGroundSound;
    public AudioSource hexiesChange;
    public GameObject pausepopUp;
    public GameObject levelSelectionPopUp;
    public GameObject levelUpPopUp;
    public GameObject youLosePopUp;
    public GameObject blackPatchBg;
    public GameObject submitButton;
    public GameObject descountScreen;
    public GameObject gameClock;
    public GameObject tutorialScreen;
    public GameObject resumeButton;
    public GameObject restartButton;
    public GameObject levelSelectionButton;
    public GameObject nextButton;
    public GameObject restartButtonOfLevelUp;
    public GameObject restartButtonOfYouLose;
    public GameObject levelSelectionButtonOfYouLose;
    /// <summary>
    /// The level-selection buttons. Handler buttonN scales levelNumber[N-1], so all 12 slots must
    /// be assigned in the inspector or handlers 1 to 12 throw when they run.
    /// </summary>
    public GameObject[] levelNumber = new GameObject[12];

    public Material buttonControl;
    public Material swypeControl;

    /// <summary>
    /// Kept in step with the "mode" PlayerPrefs key. The value 1 goes with buttonMode true and the
    /// swypeControl material on modeButton; the value 2 goes with buttonMode false and the
    /// buttonControl material.
    /// </summary>
    private int mode = 1;
    /// <summary>
    /// True while the player has muted sound. OnApplicationPause and the sound toggle read it to
    /// decide whether the AudioListener may run.
    /// </summary>
    private bool SoundBtnOff;
    /// <summary>
    /// Mirrors the "sound" PlayerPrefs key: 0 means sound is wanted and 1 means muted. Handlers
    /// that close popups unpause the listener only when this is 0, so a muted player stays silent
    /// after resuming.
    /// </summary>
    public int sound;
    public GameObject yesButton;
    public GameObject noButton;
    public GameObject quitPopUp;
    /// <summary>
    /// True in mode 1 and false in mode 2. The mode toggle reads it to decide which way to flip.
    /// </summary>
    public bool buttonMode;
    public guiController controller;
    public fbShare FBshre;
    /// <summary>
    /// Raised by the pause and settings release handlers and cleared by the handlers that return to
    /// play. The sound toggle, the no button and OnApplicationPause read it to keep audio paused
    /// under an open popup.
    /// </summary>
    public bool isPopUpActive;
    /// <summary>
    /// Set true when the pause button is pressed down and false when the resume button is pressed
    /// down. This class only writes it.
    /// </summary>
    public bool ispause;
    /// <summary>
    /// Pending switch to the control that hides the rotate buttons. The mode toggle raises it only
    /// when controller.threeSelectedInButtonMode is set, and the resume handler consumes it.
    /// </summary>
    public bool changeModeSwipe;
    /// <summary>
    /// Pending switch that shows the clockwise and anticlockwise buttons again. It is raised when
    /// controller.threeSelectedInSwipe is set during a toggle into mode 2, and consumed on resume.
    /// </summary>
    public bool changeModeButton;

    /// <summary>
    /// Scratch values that every handler recomputes from Camera.main, so button sizes follow the
    /// camera's current orthographic size and aspect. The release size uses 2 times the
    /// orthographic size; presses use 1.9, or 1.8 for level buttons.
    /// </summary>
    float guiHeight;
    float guiWidth;
    float guiDepth;
    float buttonSize;
    float orthoSize;
    /// <summary>
    /// Resets the pending-change and pause flags before reading preferences, so a fresh scene never
    /// applies a mode change left over from earlier.
    /// </summary>
    void Awake()
    {
        changeModeSwipe = false;
        changeModeButton = false;
        ispause = false;
        Application.targetFrameRate = 60;
        // Releases assets no longer referenced before the level is built.
        Resources.UnloadUnusedAssets();
        // PlayerPrefs.GetInt returns 0 for a missing key. On a first run, sound therefore counts
        // as on, and mode 0 falls into the else branch and is saved as 2.
        sound = PlayerPrefs.GetInt("sound");
        mode = PlayerPrefs.GetInt("mode");
        // Writes the mode back to PlayerPrefs in both branches, so the key holds 1 or 2 after
        // Awake even when it was missing or held some other number.
        if (mode == 1)
        {
            modeButton.renderer.material = swypeControl;
            buttonMode = true;
            mode = 1;
            PlayerPrefs.SetInt("mode", 1);
        }
        else
        {
            buttonMode = false;
            mode = 2;
            modeButton.renderer.material = buttonControl;
            PlayerPrefs.SetInt("mode", 2);
        }

        // Sound wanted: background music starts and the listener runs with the "on" material
        // shown.
        if (sound == 0)
        {
            backGroundSound.Play();
            SoundBtnOff = false;
            AudioListener.pause = false;
            soundButton.renderer.material = soundOn;
        }
        // A stored 1 ends with the listener paused, SoundBtnOff true and the off material. Any
        // value other than 0 or 1 leaves SoundBtnOff false and sets no sound material.
        if (sound == 1)
        {
            SoundBtnOff = false;
            AudioListener.pause = false;
            soundButton.renderer.material = soundOn;

            SoundBtnOff = true;
            AudioListener.pause = true;
            soundButton.renderer.material = soundOff;
        }
        // Called after preferences are read.
        startGameSetup();
    }

    /// <summary>
    /// Whenever this message runs, the listener stays paused if the player has muted sound or a
    /// popup is open; otherwise audio is allowed to play.
    /// </summary>
    void OnApplicationPause()
    {
        if (!SoundBtnOff)
        {
            if (isPopUpActive)
            {
                AudioListener.pause = true;
            }
            else
            {
                AudioListener.pause = false;
            }

        }
        else
        {
            AudioListener.pause = true;
        }
	}
    public void startGameSetup()
    {
        // The levelController setup runs before the guiController setup. GetComponent returns null
        // when a component is missing, and the call then throws.
        this.GetComponent<levelController>().setup();
        this.GetComponent<guiController>().setup();
    }
    /// <summary>
    /// Releasing play hides the play button and shows the tutorial. Its scale is not restored
    /// because the button is no longer visible.
    /// </summary>
    public void onTouchAction_Up_playButton()
    {
        playButton.SetActive(false);
        tutorialScreen.SetActive(true);
    }
    /// <summary>
    /// Press feedback only. For example, with orthographic size 5 and aspect 0.5625, the height is
    /// 9.5, the width is 5.34375, buttonSize is 3.740625, and each scale axis becomes about 1.87.
    /// </summary>
    public void onTouchAction_Down_playButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth * 0.7f;
        playButton.transform.localScale = new Vector3(buttonSize / 2f, buttonSize / 2f, 0f);
    }
    /// <summary>
    /// Dismissing the tutorial starts play. The current board is torn down first, then currentLevel
    /// is raised by one, then the level is built, so teardown happens before the level number
    /// changes.
    /// </summary>
    public void onTouchAction_Up_gameTutorialScreen()
    {
        pauseButton.SetActive(true);
        hint.SetActive(true);
        tutorialScreen.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
        levelController.currentLevel++;
        this.GetComponent<guiController>().setUpGameLevel();
    }
    /// <summary>
    /// The release scale uses 2 times the orthographic size, against 1.9 on press. With
    /// orthographic size 5 and aspect 0.5625 this gives 5.625 × 0.7 / 5.6 ≈ 0.703 on release and ≈
    /// 0.668 on press, a 95% squeeze.
    /// </summary>
    public void onTouchAction_Up_pauseButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth * 0.7f;
        pauseButton.transform.localScale = new Vector3(buttonSize / 5.6f, buttonSize / 5.6f, 0f);
        // A time scale of 0 stops scaled-time updates while the pause popup is up. The resume,
        // restart and level handlers set it back to 1.
        Time.timeScale = 0;
        blackPatchBg.SetActive(true);
        AudioListener.pause = true;
        pausepopUp.SetActive(true);
        // Dragging is turned off so the board cannot be moved under the popup. The resume handler
        // turns it back on.
        controller.isDragEnable = false;
        isPopUpActive = true;
    }
    public void onTouchAction_Down_pauseButton()
    {
        ispause = true;
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth * 0.7f;
        pauseButton.transform.localScale = new Vector3(buttonSize / 5.6f, buttonSize / 5.6f, 0f);
    }
    /// <summary>
    /// Opens settings and freezes the game. The settings button is hidden while the popup is up;
    /// resumeButtonSettingPopUp shows it again.
    /// </summary>
    public void onTouchAction_Up_settingButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth * 0.7f;
        settingButton.transform.localScale = new Vector3(buttonSize / 6f, buttonSize / 6f, 0f);
        settingPopUp.SetActive(true);
        blackPatchBg.SetActive(true);
        settingButton.SetActive(false);
        AudioListener.pause = true;
        Time.timeScale = 0;
        controller.isDragEnable = false;
        isPopUpActive = true;
    }
    public void onTouchAction_Down_settingButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth * 0.7f;
        settingButton.transform.localScale = new Vector3(buttonSize / 6f, buttonSize / 6f, 0f);
    }
    /// <summary>
    /// Toggles sound and saves the choice at once, so the next Awake restores it. This button uses
    /// the full width with no 0.7 factor, giving 5.625 / 8 ≈ 0.703 on release for orthographic size
    /// 5 and aspect 0.5625.
    /// </summary>
    public void onTouchAction_Up_soundButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        soundButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        // Muting pauses the listener and saves 1.
        if (SoundBtnOff == false)
        {
            sound = 1;
            PlayerPrefs.SetInt("sound", 1);
            SoundBtnOff = true;
            AudioListener.pause = true;
            soundButton.renderer.material = soundOff;
        }
        else if (SoundBtnOff == true)
        {
            sound = 0;
            PlayerPrefs.SetInt("sound", 0); 
            SoundBtnOff = false;
            AudioListener.pause = false;
            backGroundSound.Play();
            if (isPopUpActive)
            {
                AudioListener.pause = true;
            }
            else
            {
                AudioListener.pause = false;
            }
            soundButton.renderer.material = soundOn;
        }
    }
    public void onTouchAction_Down_soundButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        soundButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    /// <summary>
    /// Closes settings and returns to play. It restores time, the overlay, dragging and the
    /// settings button, and clears isPopUpActive.
    /// </summary>
    public void onTouchAction_Up_resumeButtonSettingPopUp()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        resumeButtonSettingPopUp.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        settingPopUp.SetActive(false);
        settingButton.SetActive(true);
        Time.timeScale = 1;
        blackPatchBg.SetActive(false);
        // Audio resumes only if sound is wanted; a muted player keeps the listener paused.
        if (sound == 0)
        {

            AudioListener.pause = false;
        }
        controller.isDragEnable = true;
        isPopUpActive = false;
    }
    public void onTouchAction_Down_resumeButtonSettingPopUp()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        resumeButtonSettingPopUp.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }

    /// <summary>
    /// Flips between modes 1 and 2 immediately and saves the new mode. The rotate buttons are not
    /// touched here: a change is only recorded as pending when the controller reports a
    /// three-selection made under the old mode.
    /// </summary>
    public void onTouchAction_Up_modeButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        modeButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        // From mode 1 to mode 2: changeModeButton is raised only if
        // controller.threeSelectedInSwipe is set.
        if (buttonMode)
        {
            buttonMode = false;
            mode = 2;
            modeButton.renderer.material = buttonControl;
            PlayerPrefs.SetInt("mode", 2);

            if(controller.threeSelectedInSwipe)
            {
                changeModeButton = true;
            }
        }
        else
        {
            modeButton.renderer.material = swypeControl;
            buttonMode = true;
            mode = 1;
            PlayerPrefs.SetInt("mode", 1);

            if (controller.threeSelectedInButtonMode)
            {
                changeModeSwipe = true;
            }

        }
    }
    public void onTouchAction_Down_modeButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        modeButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    /// <summary>
    /// Chooses mode 1 from the mode popup, closes it and returns straight to play with time,
    /// dragging and (if wanted) audio restored. The rotate buttons and pending flags are left
    /// untouched.
    /// </summary>
    public void onTouchAction_Up_modeSelect1()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        modeSelect1Button.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        Time.timeScale = 1;
        blackPatchBg.SetActive(false);
        if (sound == 0)
        {
            AudioListener.pause = false;
        }
        modePopUp.SetActive(false);
        controller.isDragEnable = true;
        PlayerPrefs.SetInt("mode",1);
        buttonMode = true;
        mode = 1;
        modeButton.renderer.material = swypeControl;
        isPopUpActive = false;
    }
    public void onTouchAction_Down_modeSelect1()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        modeSelect1Button.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    /// <summary>
    /// Same as modeSelect1 but for mode 2, with the buttonControl material.
    /// </summary>
    public void onTouchAction_Up_modeSelect2()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        modeSelect2Button.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        Time.timeScale = 1;
        blackPatchBg.SetActive(false);
        if (sound == 0)
        {
            AudioListener.pause = false;
        }
        modePopUp.SetActive(false);
        controller.isDragEnable = true;
        PlayerPrefs.SetInt("mode", 2);
        buttonMode = false;
        mode = 2;
        modeButton.renderer.material = buttonControl;
        isPopUpActive = false;
    }
    public void onTouchAction_Down_modeSelect2()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        modeSelect2Button.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    /// <summary>
    /// Steps back from the mode popup to the settings popup. Time, audio, dragging and
    /// isPopUpActive keep their frozen state because the game is still behind a popup.
    /// </summary>
    public void onTouchAction_Up_resumeButtonModePopUp()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        resumeButtonModePOpUp.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        modePopUp.SetActive(false);
        settingPopUp.SetActive(true);
    }
    public void onTouchAction_Down_resumeButtonModePopUp()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        resumeButtonModePOpUp.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    /// <summary>
    /// Closes the pause popup and returns to play, applying any control-mode change made while
    /// paused.
    /// </summary>
    public void onTouchAction_Up_resumeButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        resumeButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        pausepopUp.SetActive(false);

        Time.timeScale = 1;
        blackPatchBg.SetActive(false);
        if (sound == 0)
        {
            AudioListener.pause = false;
           
        }
        
            // The two pending flags are checked one after the other. If both are set, the second
            // block runs last and the rotate buttons end up shown, with both controller flags
            // cleared.
            if (changeModeSwipe)
            {
                clockWiseButton.SetActive(false);
                antiClockWiseButton.SetActive(false);
                changeModeSwipe = false;
                controller.threeSelectedInButtonMode = false;
            }

            if (changeModeButton)
            {
                clockWiseButton.SetActive(true);
                antiClockWiseButton.SetActive(true);
                changeModeButton = false;
                controller.threeSelectedInSwipe = false;
            }
        
        controller.isDragEnable = true;
        isPopUpActive = false;
    }
    /// <summary>
    /// Clears ispause on press, before the release does the rest.
    /// </summary>
    public void onTouchAction_Down_resumeButton()
    {
        ispause = false;
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        resumeButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    
    /// <summary>
    /// Restarts the current level through guiController.levelSuffle. Time is resumed, the clock and
    /// overlay are hidden, and the music restarts from the beginning only when sound is wanted.
    /// </summary>
    public void onTouchAction_Up_restartButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        restartButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        Time.timeScale = 1;
        gameClock.SetActive(false);
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().levelSuffle();
        pausepopUp.SetActive(false);
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        isPopUpActive = false;
    }
    public void onTouchAction_Down_restartButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        restartButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    /// <summary>
    /// Moves from the pause popup to level selection. Time stays at 0 and isPopUpActive stays true
    /// until one of the level buttons is released.
    /// </summary>
    public void onTouchAction_Up_levelSelectionButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelSelectionButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        pausepopUp.SetActive(false);
        gameClock.SetActive(false);
        levelSelectionPopUp.SetActive(true);
    }
    public void onTouchAction_Down_levelSelectionButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelSelectionButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }

    /// <summary>
    /// Level buttons 1 to 12 follow one pattern: restore scale, close level selection, show the
    /// pause and hint buttons, resume time and (if wanted) music, destroy the board, set
    /// currentLevel to the button number, then build. Release scale: with orthographic size 5 and
    /// aspect 0.5625, 5.625 / 35 ≈ 0.161.
    /// </summary>
    public void onTouchAction_Up_button1()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[0].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
       
        // The level is set only after gameDestroy, so the old board is torn down before the number
        // changes.
        levelController.currentLevel = 1;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    /// <summary>
    /// Level buttons press with 1.8 rather than 1.9, a 90% squeeze: 5.0625 / 35 ≈ 0.145 for the
    /// same camera.
    /// </summary>
    public void onTouchAction_Down_button1()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[0].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    public void onTouchAction_Up_button2()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[1].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();

        levelController.currentLevel = 2;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button2()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[1].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    /// <summary>
    /// Same flow as button1, except that audio is restored before the time scale. Both are plain
    /// assignments, so the order has no effect.
    /// </summary>
    public void onTouchAction_Up_button3()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[2].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        Time.timeScale = 1;
        blackPatchBg.SetActive(false);
       
        this.GetComponent<guiController>().gameDestroy();

        // Level numbers here are 1-based, while the levelNumber index is one lower.
        levelController.currentLevel = 3;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button3()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[2].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    public void onTouchAction_Up_button4()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[3].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
       
        levelController.currentLevel = 4;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button4()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[3].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    public void onTouchAction_Up_button5()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[4].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
        
        levelController.currentLevel = 5;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button5()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[4].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    public void onTouchAction_Up_button6()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[5].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
       
        levelController.currentLevel = 6;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button6()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[5].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    public void onTouchAction_Up_button7()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[6].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
        
        levelController.currentLevel = 7;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button7()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[6].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    public void onTouchAction_Up_button8()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[7].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
       
        levelController.currentLevel = 8;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button8()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[7].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }

    /// <summary>
    /// Same flow for level 9, with audio restored before the time scale.
    /// </summary>
    public void onTouchAction_Up_button9()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[8].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        Time.timeScale = 1;
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
        
        levelController.currentLevel = 9;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button9()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[8].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    public void onTouchAction_Up_button10()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[9].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
       
        levelController.currentLevel = 10;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button10()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[9].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    public void onTouchAction_Up_button11()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[10].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
        levelController.currentLevel = 11;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button11()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[10].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    public void onTouchAction_Up_button12()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[11].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
        levelSelectionPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
        
        // Level 12 is the last handler and uses the last slot, levelNumber[11].
        levelController.currentLevel = 12;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    public void onTouchAction_Down_button12()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.8f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelNumber[11].transform.localScale = new Vector3(buttonSize / 35f, buttonSize / 35f, 0f);
    }
    /// <summary>
    /// Continues from the level-up popup to the following level by raising currentLevel by one from
    /// the level just played. As with the level buttons, the board is destroyed before the number
    /// changes.
    /// </summary>
    public void onTouchAction_Up_nextButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        nextButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        levelUpPopUp.SetActive(false);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().gameDestroy();
       
        levelController.currentLevel++;
        this.GetComponent<guiController>().setUpGameLevel();
        isPopUpActive = false;
    }
    /// <summary>
    /// Press feedback for the next button, at 1.9 against the 2 used on release.
    /// </summary>
    public void onTouchAction_Down_nextButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        nextButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    /// <summary>
    /// Replays the level just finished through levelSuffle instead of advancing. It also restores
    /// time, the buttons, the overlay and (if wanted) music, then closes the level-up popup.
    /// </summary>
    public void onTouchAction_Up_restartButtonOfLevelUp()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        restartButtonOfLevelUp.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().levelSuffle();
        levelUpPopUp.SetActive(false);
        isPopUpActive = false;
    }
    /// <summary>
    /// The submit button scales unevenly. With orthographic size 5 and aspect 0.5625, the press
    /// gives 5.34375 / 5.5 ≈ 0.972 by 5.34375 / 12.5 ≈ 0.428, and the release gives 1.125 by 0.469,
    /// so the press also changes the divisors.
    /// </summary>
    public void onTouchAction_Down_submitButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        submitButton.transform.localScale = new Vector3(buttonSize / 5.5f, buttonSize / 12.5f, 0f);
    }
    /// <summary>
    /// Swaps the screen behind the submit button for the level-up popup. Time, audio and
    /// isPopUpActive are not touched here.
    /// </summary>
    public void onTouchAction_Up_submitButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        submitButton.transform.localScale = new Vector3(buttonSize / 5f, buttonSize / 12f, 0f);
        descountScreen.SetActive(false);
        levelUpPopUp.SetActive(true);
    }
    public void onTouchAction_Down_restartButtonOfLevelUp()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        restartButtonOfLevelUp.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    
    /// <summary>
    /// Replays the level after a loss: restores play state, reshuffles through levelSuffle, then
    /// hides the lose popup.
    /// </summary>
    public void onTouchAction_Up_restartButtonOfYouLose()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        restartButtonOfYouLose.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        pauseButton.SetActive(true);
        hint.SetActive(true);
        Time.timeScale = 1;
        if (sound == 0)
        {
            AudioListener.pause = false;
            backGroundSound.Play();
        }
        blackPatchBg.SetActive(false);
        this.GetComponent<guiController>().levelSuffle();
        youLosePopUp.SetActive(false);
        isPopUpActive = false;
    }
    public void onTouchAction_Down_restartButtonOfYouLose()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        restartButtonOfYouLose.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    /// <summary>
    /// Replaces the lose popup with level selection without changing time or audio; a level button
    /// release restores them.
    /// </summary>
    public void onTouchAction_Up_levelSelectionButtonOfYouLose()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelSelectionButtonOfYouLose.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        youLosePopUp.SetActive(false);
        levelSelectionPopUp.SetActive(true);
    }
    public void onTouchAction_Down_levelSelectionButtonOfYouLose()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        levelSelectionButtonOfYouLose.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    /// <summary>
    /// Hides the quit popup and returns to whatever state it covered. With another popup still
    /// open, the overlay, time scale 0 and disabled dragging stay; otherwise play resumes, with
    /// audio only if sound is wanted.
    /// </summary>
    public void onTouchAction_Up_noButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        noButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        quitPopUp.SetActive(false);
        if (!isPopUpActive)
        {
            blackPatchBg.SetActive(false);
            Time.timeScale = 1;
        }
        else
        {
            blackPatchBg.SetActive(true);
            Time.timeScale = 0;
        }        
        if (sound == 0 && !isPopUpActive)
        {
            AudioListener.pause = false;
        }
        // Dragging is the inverse of isPopUpActive, so it is turned off exactly when the overlay
        // and frozen time are kept.
        controller.isDragEnable = !isPopUpActive;
    }
    public void onTouchAction_Down_noButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        noButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
    /// <summary>
    /// Confirming quit calls Application.Quit, which has no effect in the editor and closes the
    /// player on device.
    /// </summary>
    public void onTouchAction_Up_yesButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        yesButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
        Application.Quit();

    }
    public void onTouchAction_Down_yesButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        yesButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }

    /// <summary>
    /// Restores the share button's size and opens the share page in the device's browser through
    /// Application.OpenURL.
    /// </summary>
    public void onTouchAction_Up_shareButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 2f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        shareButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);

        Application.OpenURL("https://social.example/gamepage");
    }
    public void onTouchAction_Down_shareButton()
    {
        orthoSize = Camera.main.orthographicSize;
        guiHeight = 1.9f * orthoSize;
        guiWidth = guiHeight * Camera.main.aspect;
        buttonSize = guiWidth;
        shareButton.transform.localScale = new Vector3(buttonSize / 8f, buttonSize / 8f, 0f);
    }
}
