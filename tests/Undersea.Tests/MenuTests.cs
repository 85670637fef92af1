/*
 * Checks the menu scene's scripts: the daily bonus streak, sound settings, one-time popups, ship
 * unlocking and the weapon shop. Each test builds the menu with Scenes.Menu, or single components
 * with Make, and runs frames with Engine.Step or Engine.Run. It presses buttons by calling their
 * public methods, or with Input.Click on the claim button, then reads back object activity and
 * PlayerPrefs. The bonus tests fix the current day by writing Menu's private currentdate field, so
 * the streak arithmetic does not follow the real clock.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests : Fresh
{
    /// <summary>
    /// Days are counted inside one fixed month, so Launch(10) followed by Launch(11) are
    /// consecutive days.
    /// </summary>
    static Menu Launch(int day)
    {
        return Launch(new DateTime(2026, 3, day));
    }

    static Menu Launch(DateTime date)
    {
        // Each call acts as a new app start. The engine is reset while the streak tests count on
        // PlayerPrefs carrying over.
        Engine.Reset();
        Menu menu = Scenes.Menu();
        // The date is set after the menu is built and before its first Step, so that first frame
        // already sees the test date.
        typeof(Menu).GetField("currentdate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(menu, date);
        Engine.Step();
        return menu;
    }

    static void Click(Menu menu, float offset = 0)
    {
        Rect button = menu.DailyBonusClaimBtn.GetScreenRect();
        // Input.Click holds button 0 down at the centre of the claim button for the next frame
        // only, which the Step then runs. The offset moves the click sideways, so 500 pixels
        // misses the button.
        Input.Click(new Vector3(button.x + button.width / 2 + offset, button.y + button.height / 2, 0));
        Engine.Step();
    }

    [Fact]
    public void FirstLaunchShowsDayOneAndClaimHidesThePage()
    {
        Menu menu = Launch(10);
        Assert.Equal("DAY 1", menu.DayText.text);
        Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));
        Assert.True(menu.DailyBonusObject.activeSelf);

        // The missed click claims nothing; the centred one sets Previousvalue to 1 and shows the
        // day-1 claimed image, and the page hides about a second later.
        Click(menu, 500);
        Assert.Equal(0, PlayerPrefs.GetInt("Previousvalue"));
        Click(menu);
        Assert.Equal(1, PlayerPrefs.GetInt("Previousvalue"));
        Assert.True(menu.Day1ClaimedImg.enabled);
        Assert.True(menu.DailyBonusObject.activeSelf);
        Engine.Run(1);
        Assert.False(menu.DailyBonusObject.activeSelf);
    }

    [Fact]
    public void StreakCountsOnTheNextDayAndRestartsAfterASkippedDay()
    {
        // Relaunching on an unclaimed day neither counts again nor adds to the score, and the page
        // still shows; after a claim, the same day shows no page.
        Launch(10);
        Menu relaunch = Launch(10);
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentDayCount"));
        Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));
        Assert.True(relaunch.DailyBonusObject.activeSelf);
        Click(relaunch);
        Engine.Run(1);
        Menu sameDay = Launch(10);
        Assert.False(sameDay.DailyBonusObject.activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));

        // Day 2 adds 200 to make 300. After the skipped day 12 the count restarts at 1 and adds
        // 100, giving 400.
        Menu nextDay = Launch(11);
        Assert.Equal("DAY 2", nextDay.DayText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentDayCount"));
        Assert.Equal(300, PlayerPrefs.GetInt("TotalScore"));
        Assert.True(nextDay.Day1ClaimedImg.enabled);
        Click(nextDay);
        Engine.Run(1);

        Launch(13);
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentDayCount"));
        Assert.Equal(400, PlayerPrefs.GetInt("TotalScore"));
    }

    [Fact]
    public void StreakGoesOnIntoTheNextMonth()
    {
        // Consecutive days across the end of a month and a year still chain: three in a row give
        // count 3 and 100 + 200 + 300 = 600.
        Click(Launch(new DateTime(2026, 12, 30)));
        Engine.Run(1);
        Click(Launch(new DateTime(2026, 12, 31)));
        Engine.Run(1);

        Menu january = Launch(new DateTime(2027, 1, 1));
        Assert.True(january.DailyBonusObject.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentDayCount"));
        Assert.Equal(600, PlayerPrefs.GetInt("TotalScore"));
    }

    [Fact]
    public void SoundSettingsSwitchSlidersAndAudioAndAreSaved()
    {
        Scenes.Menu();
        Engine.Step();
        SoundSystem sound = GameObject.Find("SoundSystem").GetComponent<SoundSystem>();
        Assert.True(sound.BGM.activeSelf && sound.AllSounds.activeSelf);

        // Turning music and sound off hides BGM, AllSounds and the off sliders, shows the on
        // sliders and saves both keys as 0. A second menu built after Engine.Reset comes up in the
        // same state from PlayerPrefs.
        sound.MusicOff();
        sound.SoundOff();
        Assert.False(sound.BGM.activeSelf || sound.AllSounds.activeSelf || sound.MusicOffSlider.activeSelf || sound.SoundoffSlider.activeSelf);
        Assert.True(sound.MusicOnslider.activeSelf && sound.SoundOnSlider.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Music1") + PlayerPrefs.GetInt("Sound1"));

        Engine.Reset();
        Scenes.Menu();
        Engine.Step();
        sound = GameObject.Find("SoundSystem").GetComponent<SoundSystem>();
        Assert.False(sound.BGM.activeSelf || sound.AllSounds.activeSelf);
        Assert.True(sound.MusicOnslider.activeSelf && sound.SoundOnSlider.activeSelf);

        sound.MusicOn();
        sound.SoundOn();
        Assert.True(sound.BGM.activeSelf && sound.AllSounds.activeSelf && sound.MusicOffSlider.activeSelf && sound.SoundoffSlider.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Music1") + PlayerPrefs.GetInt("Sound1"));

        sound.SoundClose();
        Assert.False(sound.Soundsystem.activeSelf);
        Assert.True(sound.MainMenu.activeSelf);
    }

    [Fact]
    public void GameSoundFollowsTheSavedChoice()
    {
        // Only Sound1 is set, so Music1 reads 0: the game scene's SoundSystem1 keeps BGM off and
        // AllSounds on.
        PlayerPrefs.SetInt("Sound1", 1);
        SoundSystem1 sound = Make<SoundSystem1>();
        Engine.Step();
        Assert.False(sound.BGM.activeSelf);
        Assert.True(sound.AllSounds.activeSelf);
    }

    [Fact]
    public void UnlockPopupShowsOnceARun()
    {
        // popupstart is a static field, so it is set to false here rather than left over from an
        // earlier test.
        PopupControl.popupstart = false;
        Scenes.Menu();
        Engine.Step();
        Assert.True(GameObject.Find("unlock50").activeSelf);
        GameObject.Find("PopupManager").GetComponent<PopupManager>().unlockship50close();

        // Loading scene 1 removes every object not kept by DontDestroyOnLoad. PopupControl is
        // still found, and a menu built afterwards has no unlock50.
        Application.LoadLevel(1);
        Engine.Step();
        Assert.NotNull(GameObject.Find("PopupControl"));
        Scenes.Menu();
        Engine.Step();
        Assert.Null(GameObject.Find("unlock50"));
    }

    [Fact]
    public void ShipSelectionFollowsMtsXmlAndRatingUnlocksTheShips()
    {
        Scenes.Menu();
        Engine.Step();
        PopupManager popups = PopupManager.pm;
        // ratingpop reads "false" before any XML is read, and shipselection then shows no rate
        // popup.
        Assert.Equal("false", MTSReadXML.ratingpop);
        popups.shipselection();
        Assert.False(popups.ratepopup.activeSelf);

        // A new MTSReadXML with a ratingpop of true, plus one Step, switches the flag, so
        // shipselection now shows the rate popup and hides unlockships.
        GameObject.Find("MTSReadXML").AddComponent<MTSReadXML>().MTS = new TextAsset("<ratingpop>true</ratingpop>");
        Engine.Step();
        popups.unlockshipson();
        popups.shipselection();
        Assert.True(popups.ratepopup.activeSelf);
        Assert.False(popups.unlockships.activeSelf);

        // Rating sets all four ship keys, which add up to 4, and popupcheck then keeps the rate
        // popup hidden.
        popups.ratedgame();
        Assert.False(popups.ratepopup.activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("Ship1") + PlayerPrefs.GetInt("Ship2") + PlayerPrefs.GetInt("Ship3") + PlayerPrefs.GetInt("Ship4"));
        popups.popupcheck();
        Assert.False(popups.ratepopup.activeSelf);
    }

    [Fact]
    public void NoInternetNoticeHidesItselfAfterThreeSeconds()
    {
        Scenes.Menu();
        Engine.Step();
        // internetReachability otherwise comes from the machine's network interfaces, so the test
        // sets it to get the same result on any host.
        Application.internetReachability = NetworkReachability.NotReachable;
        PopupManager.pm.watchvideo();
        Assert.True(PopupManager.pm.checkinternet.activeSelf);
        // The notice stays for 3 seconds: it still shows at 2.9 and is gone by 3.1.
        Engine.Run(2.9f);
        Assert.True(PopupManager.pm.checkinternet.activeSelf);
        Engine.Run(0.2f);
        Assert.False(PopupManager.pm.checkinternet.activeSelf);

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        PopupManager.pm.watchvideo();
        Assert.False(PopupManager.pm.checkinternet.activeSelf);
    }

    [Fact]
    public void WeaponShopShowsBuyForALockedWeaponAndFillsTheVideoBar()
    {
        // The video bar is hidden first, so showing it later can only come from the click on the
        // locked weapon.
        Make<PopupManager>().watchvideobar.SetActive(false);
        WeaponInfo free = Make<WeaponInfo>(), locked = Make<WeaponInfo>();
        locked.weaponvalue = 1;
        WatchVideoScript video = Make<WatchVideoScript>();
        PlayerPrefs.SetInt("WeaponSelected", 3);
        locked.clickbutton();
        Engine.Step();
        Assert.True(locked.Buy.activeSelf && locked.costlabel.activeSelf && locked.glow.activeSelf && PopupManager.pm.watchvideobar.activeSelf);
        Assert.False(free.glow.activeSelf || free.model.activeSelf);

        // Remaining videos map to fill amounts: 3 left gives 0, 2 gives 0.33, 1 gives 0.66 and
        // none gives 1, compared as exact floats. Clicking the locked weapon leaves WeaponSelected
        // at 3.
        foreach (var (left, fill) in new[] { (3, 0f), (2, 0.33f), (1, 0.66f), (0, 1f) })
        {
            PlayerPrefs.SetInt("WatchVideo1", left);
            Engine.Step();
            Assert.Equal(fill, video.watchvideo.fillAmount);
        }
        Assert.Equal(3, PlayerPrefs.GetInt("WeaponSelected"));

        // Clicking the free weapon selects it: WeaponSelected becomes 0, Buy, the cost label and
        // the video bar hide, and its model shows.
        free.clickbutton();
        Engine.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("WeaponSelected"));
        Assert.False(free.Buy.activeSelf || free.costlabel.activeSelf || PopupManager.pm.watchvideobar.activeSelf);
        Assert.True(free.model.activeSelf);
    }
}
