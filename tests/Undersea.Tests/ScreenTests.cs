/*
 * Tests for screen and menu scripts. Each test drives button methods or lets time run, then reads
 * Time.timeScale, which objects are active, label text or Application.loadedLevel. Several tests
 * rely on timed changes stopping while timeScale is 0 and on objects moving at fixed speeds per
 * second.
 */
using System;
using UnityEngine;
using Xunit;

public class ScreenTests : Fresh
{
    [Fact]
    public void PauseFreezesTimeAndPendingCallsUntilResume()
    {
        Ui_Scripts ui = Make<Ui_Scripts>();
        Player_HealthDecrease health = Make<Player_HealthDecrease>();
        Engine.Step();
        ui.Pause_Button();
        Assert.Equal(0, Time.timeScale);
        Assert.True(ui.pause_Screen.activeSelf);
        Assert.False(ui.Game_play_Screen.activeSelf || ui.CF.activeSelf || ui.settings_Screen.activeSelf);
        // With time frozen, the health pip that would go off after 0.1 seconds stays on for a
        // whole second.
        Engine.Run(1);
        Assert.True(health.player_Health_5.activeSelf);

        ui.Resume_Button();
        Assert.True(ui.Game_play_Screen.activeSelf && ui.CF.activeSelf);
        Assert.False(ui.pause_Screen.activeSelf);
        // When timeScale is back at 1, the pending change happens within 0.2 seconds.
        Engine.Run(0.2f);
        Assert.False(health.player_Health_5.activeSelf);

        ui.settings_Button();
        Assert.True(ui.settings_Screen.activeSelf);
        Assert.False(ui.pause_Screen.activeSelf || ui.Game_play_Screen.activeSelf);
    }

    [Fact]
    public void ButtonsLoadTheirScenes()
    {
        UI_Functioning_ScoreLeve end = Make<UI_Functioning_ScoreLeve>();
        Ui_Scripts pause = Make<Ui_Scripts>();
        // Each pair is a button method and the level number it should load, and every pair is
        // checked after one step.
        foreach (var (button, scene) in new (Action, int)[] { (end.Home_Button, 3), (end.Next_Level, 6), (end.Replay, 4), (end.Store_Weapons, 2), (pause.Restart, 4), (pause.Home_Button, 1) })
        {
            button();
            Engine.Step();
            Assert.Equal(scene, Application.loadedLevel);
        }
    }

    [Fact]
    public void FailScreenShowsNoEarnedScoreAndTheTotalMoney()
    {
        PlayerPrefs.SetInt("Total_Money", 1234);
        PlayerPrefs.SetInt("Earned_Score", 500);
        Score_In_Failk fail = Make<Score_In_Failk>();
        fail.Earned_Score.AddComponent<UILabel>();
        fail.Total_srore.AddComponent<UILabel>();
        Engine.Step();
        // Earned_Score is stored as 500, yet the fail screen shows "0". Total_Money is shown
        // unchanged.
        Assert.Equal("0", fail.Earned_Score.GetComponent<UILabel>().text);
        Assert.Equal("1234", fail.Total_srore.GetComponent<UILabel>().text);
    }

    [Fact]
    public void PulledUpCreatureOpensLevelCompleteAtTheTopWhileTheSupporterSinks()
    {
        Pull_Up_Shark pull = Make<Pull_Up_Shark>();
        pull.deactive_All = new[] { new GameObject("Game_play_Screen") };
        pull.Ui_Root.SetActive(false);
        pull.Level_Complete.SetActive(false);
        pull.transform.position = new Vector3(0, 66.8f, 0);
        Pull_Supporter supporter = Make<Pull_Supporter>();
        supporter.transform.position = new Vector3(0, -12.85f, 0);
        Engine.Run(0.1f);
        // From 66.8 to 67.1 in 0.1 seconds is 3 units per second upward. The supporter goes from
        // -12.85 to -13.05, which is 2 units per second down.
        Assert.Equal(67.1f, pull.transform.position.y, 3);
        Assert.Equal(-13.05f, supporter.transform.position.y, 3);
        Assert.False(pull.Level_Complete.activeSelf);

        // Another 1.5 seconds moves the creature about 4.5 units higher, and the level-complete
        // screen opens, the fail screen stays off and the gameplay screen is hidden.
        Engine.Run(1.5f);
        Assert.True(pull.Ui_Root.activeSelf && pull.Level_Complete.activeSelf);
        Assert.False(pull.Level_fail.activeSelf || pull.deactive_All[0].activeSelf);
    }

    [Fact]
    public void TutorialShowsEachHintForThreeSecondsThenHides()
    {
        TutorialScript tutorial = Make<TutorialScript>();
        Engine.Step();
        Assert.False(tutorial.playcam.activeSelf || tutorial.playUD.activeSelf || tutorial.playmod.activeSelf);
        // The hints show at 1, 4 and 7 seconds, and each waits 3 seconds after the one before.
        foreach (var (seconds, hint) in new[] { (1f, tutorial.playcam), (3f, tutorial.playUD), (3f, tutorial.playmod) })
        {
            Engine.Run(seconds);
            Assert.True(hint.activeSelf);
        }
        // When the last hint is showing, the first two are hidden.
        Assert.False(tutorial.playcam.activeSelf || tutorial.playUD.activeSelf);
        Engine.Run(3);
        // Three seconds after the last hint, at 10 seconds, the whole tutorial object turns off.
        Assert.False(tutorial.gameObject.activeSelf);
    }

    [Fact]
    public void HealthPipsStepDownEveryHalfSecond()
    {
        Player_HealthDecrease health = Make<Player_HealthDecrease>();
        Engine.Step();
        GameObject[] pips = { health.player_Health_5, health.player_Health_4, health.player_Health_3, health.player_Health_2, health.player_Health_1 };
        Engine.Run(0.1f);
        // After 0.1 seconds pip 5 is off and pip 4 is on. Each further 0.5 seconds moves the
        // change down one pip, so pip 1 goes off after 2.1 seconds.
        for (int i = 1; i < pips.Length; i++)
        {
            Assert.False(pips[i - 1].activeSelf);
            Assert.True(pips[i].activeSelf);
            Engine.Run(0.5f);
        }
        Assert.False(health.player_Health_1.activeSelf);
    }

    [Fact]
    public void MenuSharksTakeTurnsEverySevenSeconds()
    {
        // timeScale is set to 0 first so that the check below can show the menu setting it back to
        // 1.
        Time.timeScale = 0;
        Sharks_Fly sharks = Make<Sharks_Fly>();
        Engine.Step();
        Assert.Equal(1, Time.timeScale);
        Assert.True(sharks.first_shark.activeSelf);
        Assert.False(sharks.Second_shark.activeSelf);
        // Every 7 seconds the two sharks swap which one is active.
        Engine.Run(7);
        Assert.True(sharks.Second_shark.activeSelf);
        Assert.False(sharks.first_shark.activeSelf);
        Engine.Run(7);
        Assert.True(sharks.first_shark.activeSelf);
    }
}
