/*
 * Plays each job as a player would, by sending the example's text commands through the Play
 * helpers and then checking what the scene shows: active objects, texts, material names,
 * PlayerPrefs and Time.timeScale. Tiles are found by their names, which are numbers, and places
 * are positions captured from Board before a move. The engine state is static and shared, so every
 * test starts from a fresh Play, which clears PlayerPrefs and redirects output. Game timing is
 * driven only by "wait", so the clock assertions allow about one second of slack.
 */
using System.Linq;
using System.Net.NetworkInformation;
using UnityEngine;
using Xunit;

// One test a job, played as a player plays it.
public class JobTests : Play
{
    /// <summary>
    /// A camera with the default orthographicSize of 5 spans 10 world units in height and 10 ×
    /// 480/800 = 6 in width, so the 6 by 10 patch fills the screen. The logo is still opaque at 9.9
    /// s and transparent at 10.1 s while the splash is still up, and by 30.1 s the game has loaded.
    /// </summary>
    [Fact]
    public void Splash_fits_the_screen_fades_after_ten_seconds_and_then_loads_the_game()
    {
        Open(0);
        Assert.Equal(new Vector3(6, 10, 0), Obj("whitePatch").transform.localScale);
        Assert.Equal(new Vector3(3, 3, 0), Obj("hiveLogo").transform.localScale);
        Do("wait 9.9");
        Assert.Equal(1, Obj("hiveLogo").renderer.material.color.a);
        Do("wait 0.2");
        Assert.True(Shown("splash"));
        Assert.Equal(0, Obj("hiveLogo").renderer.material.color.a);
        Do("wait 20");
        Assert.False(Shown("splash"));
        Assert.True(Shown("playButton"));
    }

    /// <summary>
    /// Relaunch skips the first-play tutorial. Level 1 has 11 tiles, 5 of them tagged "1", and its
    /// clock starts at 60.
    /// </summary>
    [Fact]
    public void Play_shows_the_tutorial_screen_and_tapping_it_starts_level_1()
    {
        Relaunch();
        Do("tap playButton");
        Assert.False(Shown("playButton"));
        Assert.True(Shown("gameTutorialScreen"));
        Do("tap gameTutorialScreen");
        Assert.False(Shown("gameTutorialScreen"));
        Assert.Equal(11, Board.Count);
        Assert.Equal(5, Board.Count(t => t.tag == "1"));
        Assert.Equal("1", Text("levelText"));
        Assert.Equal("60", Text("timeText"));
        Assert.True(Shown("pauseButton"));
        Assert.True(Shown("hint"));
    }

    /// <summary>
    /// During the tutorial the clock is held at 600 and the pause button is hidden. The hint texts,
    /// trailing spaces included, must match exactly. The check for the third hint comes after an
    /// extra tap on 4, and no error line may have been logged. After the guided swipe, playCount is
    /// 2, mode is 1 and the clock is back at 60.
    /// </summary>
    [Fact]
    public void The_first_play_guides_the_move_on_tiles_6_2_and_1()
    {
        var places = StartTutorial();
        Assert.Equal(600, Gui.intTime, 0);
        Assert.False(Shown("pauseButton"));
        Assert.Equal("Solve the puzzle and \nmatch the pattern", Text("hintPopUpText"));
        Do("tap 0");
        Assert.Equal("Select first hexagon  ", Text("hintPopUpText"));
        Do("tap 6");
        Assert.Equal("Select second hexagon ", Text("hintPopUpText"));
        Do("tap 2", "tap 4");
        Assert.Equal("Select third hexagon ", Text("hintPopUpText"));
        Assert.DoesNotContain("error", output.ToString());
        Do("tap 1");
        Assert.Equal("Swipe to make a move ", Text("hintPopUpText"));
        Assert.True(Shown("hand"));
        Do("down 2", "up 1", "wait 0.5");
        Assert.Equal(places[3], At("2"));
        Assert.Equal(places[6], At("1"));
        Assert.Equal(places[2], At("6"));
        Assert.Equal(2, PlayerPrefs.GetInt("playCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("mode"));
        Assert.InRange(Gui.intTime, 60, 61);
        Assert.False(Shown("hand"));
        Assert.True(Shown("pauseButton"));
        Assert.True(Shown("gameClock"));
    }

    /// <summary>
    /// Before the swipe, places 1, 2, 3 and 6 hold 3, 6, 2 and 1. A swipe from 3 to 6 sends 3 to
    /// place 2, 6 to place 3 and 2 to place 1, and Board is reordered to match. Tile 10 is not next
    /// to the selected 3, so tapping it clears the selection instead of adding to it.
    /// </summary>
    [Fact]
    public void A_swipe_turns_the_three_selected_tiles_and_a_far_tile_clears_the_selection()
    {
        var places = Tutorial();
        Do("tap 3", "tap 6", "tap 2", "down 3", "up 6", "wait 0.5");
        Assert.Equal(places[2], At("3"));
        Assert.Equal(places[3], At("6"));
        Assert.Equal(places[1], At("2"));
        Assert.Equal(new[] { "2", "3", "6", "1" }, new[] { 1, 2, 3, 6 }.Select(k => Board[k].name));
        Assert.Equal("normalYellow", Material("3"));
        Do("tap 3");
        Assert.Equal("selectedYellow", Material("3"));
        Do("tap 10");
        Assert.Equal("normalYellow", Material("3"));
        Assert.Equal("normalBlack", Material("10"));
    }

    /// <summary>
    /// Toggling the mode in the pause popup saves mode 2. Two selected tiles do not bring up the
    /// rotate buttons, but a third does. Clockwise moves 3 from place 1 to 2, 6 from 2 to 3 and 2
    /// from 3 to 1; anticlockwise then moves each tile back one place.
    /// </summary>
    [Fact]
    public void In_button_mode_three_tiles_show_the_buttons_and_each_turns_them_its_way()
    {
        var places = Tutorial();
        Do("tap pauseButton", "tap modeButton", "tap resumeButton");
        Assert.Equal(2, PlayerPrefs.GetInt("mode"));
        Assert.Equal("buttonControl", Game.modeButton.renderer.material.name);
        Do("tap 6", "tap 3");
        Assert.False(Shown("clockWiseButton"));
        Do("tap 2");
        Assert.True(Shown("clockWiseButton"));
        Assert.True(Shown("antiClockWiseButton"));
        Do("tap clockWiseButton", "wait 0.5");
        Assert.Equal(places[2], At("3"));
        Assert.Equal(places[3], At("6"));
        Assert.Equal(places[1], At("2"));
        Assert.False(Shown("clockWiseButton"));
        Do("tap 6", "tap 3", "tap 2", "tap antiClockWiseButton", "wait 0.5");
        Assert.Equal(places[1], At("3"));
        Assert.Equal(places[2], At("6"));
        Assert.Equal(places[3], At("2"));
    }

    /// <summary>
    /// The share button ends in an open-url log line. The second Win starts again from cleared
    /// PlayerPrefs, so it solves level 1 again, and restarting from the level-up popup deals an
    /// order different from the solved one.
    /// </summary>
    [Fact]
    public void The_move_that_restores_the_pattern_wins_and_the_level_up_buttons_work()
    {
        Win();
        Assert.True(Shown("levelUpPopUp"));
        Assert.False(Shown("pauseButton"));
        Assert.Equal(0, Time.timeScale);
        Do("tap shareButton");
        Assert.Contains("open url https://social.example/gamepage", output.ToString());
        Do("tap nextButton");
        Assert.False(Shown("levelUpPopUp"));
        Assert.Equal("2", Text("levelText"));
        Assert.Equal(7, Board.Count);
        Assert.Equal(1, Time.timeScale);

        Win();
        var solved = Order;
        Do("tap restartButtonOfLevelUp");
        Assert.False(Shown("levelUpPopUp"));
        Assert.NotEqual(solved, Order);
        Assert.Equal("1", Text("levelText"));
        Assert.InRange(Gui.intTime, 60, 61);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// The 61-second wait outlasts level 1's 60-second clock. The second wait loses again, so that
    /// the level-selection button of the lose popup can be reached.
    /// </summary>
    [Fact]
    public void When_the_clock_runs_out_the_player_loses_and_can_restart_or_choose_a_level()
    {
        PlayLevel1();
        Do("wait 61");
        Assert.True(Shown("youLosePopUp"));
        Assert.False(Shown("gameClock"));
        Assert.Equal(0, Time.timeScale);
        Do("tap restartButtonOfYouLose");
        Assert.False(Shown("youLosePopUp"));
        Assert.True(Shown("gameClock"));
        Assert.InRange(Gui.intTime, 60, 61);
        Do("wait 61", "tap levelSelectionButtonOfYouLose");
        Assert.False(Shown("youLosePopUp"));
        Assert.True(Shown("levelSelectionPopUp"));
        Do("tap button1");
        Assert.False(Shown("levelSelectionPopUp"));
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// The tile is picked by its board slot, because after a relaunch the names on the board are
    /// not fixed. While paused, a tap leaves the tile's material "normal".
    /// </summary>
    [Fact]
    public void Pause_stops_time_and_dragging_until_resume_restart_or_level_selection()
    {
        PlayLevel1();
        Do("tap pauseButton");
        Assert.True(Shown("pausepopUp"));
        Assert.Equal(0, Time.timeScale);
        var tile = Board[2].name;
        Do("tap " + tile);
        Assert.StartsWith("normal", Material(tile));
        Do("tap resumeButton");
        Assert.False(Shown("pausepopUp"));
        Assert.Equal(1, Time.timeScale);
        Do("tap " + tile);
        Assert.StartsWith("selected", Material(tile));
        Do("wait 10", "tap pauseButton", "tap restartButton");
        Assert.False(Shown("pausepopUp"));
        Assert.InRange(Gui.intTime, 60, 61);
        Do("tap pauseButton", "tap levelSelectionButton");
        Assert.False(Shown("pausepopUp"));
        Assert.True(Shown("levelSelectionPopUp"));
    }

    [Fact]
    public void The_settings_popup_opens_and_resumes()
    {
        Open(1);
        Do("tap settingButton");
        Assert.True(Shown("settingPopUp"));
        Assert.False(Shown("settingButton"));
        Assert.Equal(0, Time.timeScale);
        Do("tap resumeButtonSettingPopUp");
        Assert.False(Shown("settingPopUp"));
        Assert.True(Shown("settingButton"));
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Sound 1 means off. While the pause popup is open the listener stays paused even after sound
    /// is switched back on. The third tap saves off again, and reopening the scene restores it from
    /// PlayerPrefs.
    /// </summary>
    [Fact]
    public void The_sound_switch_is_saved_and_kept_while_a_popup_is_open()
    {
        PlayLevel1();
        Do("tap pauseButton", "pause");
        Assert.True(AudioListener.pause);
        Do("tap resumeButton", "pause");
        Assert.False(AudioListener.pause);
        Do("tap pauseButton", "tap soundButton");
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.Equal("soundOff", Material("soundButton"));
        Assert.True(AudioListener.pause);
        Do("tap soundButton");
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.Equal("soundOn", Material("soundButton"));
        Assert.True(AudioListener.pause);
        Do("tap soundButton");
        Open(1);
        Assert.True(AudioListener.pause);
        Assert.Equal("soundOff", Game.soundButton.renderer.material.name);
    }

    /// <summary>
    /// Relaunch keeps PlayerPrefs, so SavedLevel 2 survives. A locked level's button leaves the
    /// popup open and the level unchanged.
    /// </summary>
    [Fact]
    public void Locked_levels_wait_until_reached_and_a_level_button_starts_its_level()
    {
        Win();
        Do("tap nextButton", "wait 0.1");
        Assert.Equal(2, PlayerPrefs.GetInt("SavedLevel"));
        PlayLevel1();
        Do("tap pauseButton", "tap levelSelectionButton");
        Assert.False(Shown("lock2"));
        Assert.True(Shown("lock3"));
        Do("tap button3");
        Assert.True(Shown("levelSelectionPopUp"));
        Assert.Equal("1", Text("levelText"));
        Do("tap button2");
        Assert.False(Shown("levelSelectionPopUp"));
        Assert.Equal("2", Text("levelText"));
        Assert.Equal(7, Board.Count);
    }

    [Fact]
    public void Escape_asks_before_quitting()
    {
        Open(1);
        Do("key Escape");
        Assert.True(Shown("quitPopUp"));
        Assert.Equal(0, Time.timeScale);
        Do("tap noButton");
        Assert.False(Shown("quitPopUp"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Player.Quitting);
        Do("key Escape", "tap yesButton");
        Assert.True(Player.Quitting);
    }

    /// <summary>
    /// The bounds are the turn rates times about 0.57 s of turning: 180/2.4 × 0.57 ≈ 43 and 360/2.4
    /// × 0.57 ≈ 85 for bee1, and 180/2 × 0.57 ≈ 51 and 270/2 × 0.57 ≈ 77 for bee4.
    /// </summary>
    [Fact]
    public void Bees_fly_and_a_wall_starts_a_turn_of_half_a_circle_or_more()
    {
        Open(1);
        var bee = Obj("bee1").transform;
        var start = bee.position;
        Do("wait 1");
        Assert.InRange(Vector3.Distance(start, bee.position), 0.25f, 0.35f);
        Obj("bee1").GetComponent<randomMovement>().distanceToTravel = 100;
        Obj("bee4").GetComponent<beeRandomRotat>().distanceToTravel = 100;
        var other = Obj("bee4").transform;
        (bee.position, bee.eulerAngles) = (new Vector3(-2.7f, 0, 9), new Vector3(0, 0, 90));
        (other.position, other.eulerAngles) = (new Vector3(2.7f, 0, 9), new Vector3(0, 0, 270));
        // Each reaches its wall after 25 frames and turns for the 34 frames left of the second:
        // 180 to 360 degrees in 2.4 s for randomMovement, 180 to 270 in 2 s for beeRandomRotat.
        Do("wait 1");
        Assert.InRange(bee.eulerAngles.z - 90, 42, 86);
        Assert.InRange(other.eulerAngles.z - 270, 50, 77);
    }

    /// <summary>
    /// 5 degrees a second over 2 seconds gives 10, within 0.1.
    /// </summary>
    [Fact]
    public void The_spider_turns_five_degrees_a_second()
    {
        Open(1);
        Do("wait 2");
        Assert.InRange(Obj("walkingSpider").transform.eulerAngles.z, 9.9f, 10.1f);
    }

    /// <summary>
    /// The expected label comes from the same interface check that Application.internetReachability
    /// uses.
    /// </summary>
    [Fact]
    public void The_check_button_tells_whether_the_network_is_up()
    {
        Open(2);
        bool up = NetworkInterface.GetAllNetworkInterfaces()
            .Any(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up);
        Assert.Empty(Player.Labels);
        Do("click 150 650", "wait 0.1");
        Assert.Equal(up ? "internet on" : "internet off", Assert.Single(Player.Labels));
    }

    /// <summary>
    /// Each bad command prints the usage once, and splitting on its prefix gives one more part than
    /// there are copies, so 6 copies give 7 parts. A doubled space between the numbers still
    /// parses.
    /// </summary>
    [Fact]
    public void A_command_with_a_missing_or_bad_argument_prints_the_commands_and_play_goes_on()
    {
        Open(2);
        Do("click", "click 150", "key", "key Space", "wait", "wait soon");
        Assert.Equal(6, output.ToString().Split("commands: ").Length - 1);
        Do("click 150  650");
        Assert.Single(Player.Labels);
    }

    /// <summary>
    /// At a fixed height of 800 the scale follows the width: 2.4 × 600/480 = 3, and the change
    /// shows after one frame.
    /// </summary>
    [Fact]
    public void The_testing_button_background_follows_the_screen_aspect()
    {
        Open(2);
        Assert.Equal(new Vector3(2.4f, 2.4f, 0), Obj("buttonBg").transform.localScale);
        Player.SetScreen(600, 800);
        Do("wait 0.02");
        Assert.Equal(new Vector3(3, 3, 0), Obj("buttonBg").transform.localScale);
    }

    /// <summary>
    /// The popups are opened directly on the controller's objects rather than through play.
    /// modeSelect1 saves mode 1 with buttonMode true, and modeSelect2 saves mode 2 with buttonMode
    /// false.
    /// </summary>
    [Fact]
    public void The_mode_popup_and_discount_screen_buttons_do_what_their_handlers_say()
    {
        PlayLevel1();
        Game.modePopUp.SetActive(true);
        Do("tap modeSelect1");
        Assert.False(Shown("modePopUp"));
        Assert.True(Game.buttonMode);
        Assert.Equal(1, PlayerPrefs.GetInt("mode"));
        Game.modePopUp.SetActive(true);
        Do("tap modeSelect2");
        Assert.False(Game.buttonMode);
        Assert.Equal(2, PlayerPrefs.GetInt("mode"));
        Game.modePopUp.SetActive(true);
        Do("tap resumeButtonModePopUp");
        Assert.False(Shown("modePopUp"));
        Assert.True(Shown("settingPopUp"));
        Game.descountScreen.SetActive(true);
        Do("tap submitButton");
        Assert.False(Shown("descountScreen"));
        Assert.True(Shown("levelUpPopUp"));
    }
}
