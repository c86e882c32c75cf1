/*
 * Checks the rules that the jobs depend on: which boards count as won, which way the rotate
 * buttons turn the tiles, which taps the selection accepts, each level's time, the clock
 * animation, and how saved mode and sound are applied at start.
 */
using UnityEngine;
using Xunit;

// The rules that the jobs rest on.
public class RuleTests : Play
{
    /// <summary>
    /// Starting from places 1, 2, 3 and 6 holding 3, 6, 2 and 1, the first two moves leave a black
    /// place uncovered, and only the third wins. It ends with 6 and 1 in different slots than at
    /// the start, so the check compares colours, not names.
    /// </summary>
    [Fact]
    public void Only_a_board_with_black_tiles_on_all_black_places_wins_whichever_black_tiles_they_are()
    {
        Tutorial();
        Do("tap 6", "tap 2", "tap 1", "down 6", "up 2", "wait 0.5");
        Assert.False(Shown("levelUpPopUp"));
        Do("tap 6", "tap 2", "tap 1", "down 6", "up 1", "wait 0.5");
        Assert.False(Shown("levelUpPopUp"));
        Do("tap 6", "tap 3", "tap 2", "down 6", "up 3", "wait 0.5");
        Assert.True(Shown("levelUpPopUp"));
        Assert.Equal("6", Board[1].name);
        Assert.Equal("1", Board[6].name);
    }

    /// <summary>
    /// Clockwise sends 6 from top to bottom, 2 from left to top and 1 from bottom to left.
    /// Anticlockwise, with the tiles picked in a different order, undoes each of those moves.
    /// </summary>
    [Fact]
    public void The_buttons_turn_a_left_pointing_triangle_its_way_whatever_order_its_tiles_were_picked()
    {
        var places = Tutorial();
        Do("tap pauseButton", "tap modeButton", "tap resumeButton");
        // Place 2 is the top, place 3 the left and place 6 the bottom.
        Do("tap 6", "tap 2", "tap 1", "tap clockWiseButton", "wait 0.5");
        Assert.Equal(places[6], At("6"));
        Assert.Equal(places[3], At("1"));
        Assert.Equal(places[2], At("2"));
        Do("tap 6", "tap 1", "tap 2", "tap antiClockWiseButton", "wait 0.5");
        Assert.Equal(places[2], At("6"));
        Assert.Equal(places[3], At("2"));
        Assert.Equal(places[6], At("1"));
    }

    /// <summary>
    /// Tapping a selected tile again deselects it. Tile 8 is not next to both picked tiles, so
    /// tapping it clears the whole selection and leaves 8 unselected.
    /// </summary>
    [Fact]
    public void A_selection_takes_only_neighbours_of_every_tile_already_picked()
    {
        Tutorial();
        Do("tap 6", "tap 6");
        Assert.Equal("normalBlack", Material("6"));
        Do("tap 6", "tap 3");
        Assert.Equal("selectedBlack", Material("6"));
        Assert.Equal("selectedYellow", Material("3"));
        Do("tap 8");
        Assert.Equal("normalBlack", Material("6"));
        Assert.Equal("normalYellow", Material("3"));
        Assert.Equal("normalBlack", Material("8"));
    }

    /// <summary>
    /// SavedLevel 12 unlocks every level. The table is indexed by level, with slot 0 unused, and
    /// holds each level's upper bound; one second below it is also accepted.
    /// </summary>
    [Fact]
    public void Each_level_gives_its_time()
    {
        PlayerPrefs.SetInt("SavedLevel", 12);
        PlayLevel1();
        Assert.InRange(Gui.intTime, 60, 61);
        var seconds = new[] { 0, 61, 61, 61, 91, 121, 121, 151, 151, 151, 181, 181, 181 };
        for (int level = 2; level <= 12; level++)
        {
            Do("tap pauseButton", "tap levelSelectionButton", "tap button" + level);
            Assert.Equal(level.ToString(), Text("levelText"));
            Assert.InRange(Gui.intTime, seconds[level] - 1, seconds[level]);
        }
    }

    /// <summary>
    /// After 48 s about 12 seconds are left and the clock is still; after 52 s about 8 are left and
    /// it animates.
    /// </summary>
    [Fact]
    public void The_clock_animates_in_the_last_ten_seconds()
    {
        PlayLevel1();
        Do("wait 48");
        Assert.False(Gui.anim.enabled);
        Do("wait 4");
        Assert.True(Gui.anim.enabled);
    }

    /// <summary>
    /// Saved mode 1 shows the "swypeControl" material. With empty PlayerPrefs the start writes mode
    /// 2, and sound is on.
    /// </summary>
    [Fact]
    public void The_saved_mode_and_sound_are_read_at_start()
    {
        PlayerPrefs.SetInt("mode", 1);
        PlayerPrefs.SetInt("sound", 1);
        Open(1);
        Assert.True(Game.buttonMode);
        Assert.Equal("swypeControl", Game.modeButton.renderer.material.name);
        Assert.True(AudioListener.pause);
        Assert.Equal("soundOff", Game.soundButton.renderer.material.name);
        Assert.False(Game.backGroundSound.isPlaying);

        PlayerPrefs.DeleteAll();
        Open(1);
        Assert.False(Game.buttonMode);
        Assert.Equal(2, PlayerPrefs.GetInt("mode"));
        Assert.Equal("buttonControl", Game.modeButton.renderer.material.name);
        Assert.False(AudioListener.pause);
        Assert.Equal("soundOn", Game.soundButton.renderer.material.name);
        Assert.True(Game.backGroundSound.isPlaying);
    }
}
