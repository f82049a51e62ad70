/*
 * Plays the game from scripted command lines and checks its state between them, one test at a
 * time, because the tests share statics such as PlayerPrefs, Console.Out, Time.timeScale and
 * Engine's objects and scene. Each test writes a local iterator and passes it to Play, which
 * clears PlayerPrefs, sets any given ints, sends the console into output and hands Program.Run a
 * Commands reader. SelectMany pulls the iterator lazily, so the asserts after a yield run only
 * when Run asks for the line that follows that step's last line. Printed returns and clears the
 * captured text, so each check sees only what was printed since the previous call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example as a player would: its steps are the example's commands, and the code
/// between two steps checks the game as the first left it.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Starts a run; the setup test shows that this hides the level's instruction panel and starts
    /// the timer.
    /// </summary>
    const string StartRun = "tap manage.instremove";
    /// <summary>
    /// The 2.1 second stay in the pick trigger is what pick-up needs; the pick-up test shows that
    /// 1.9 seconds is not yet enough.
    /// </summary>
    const string PickUp = "touch GamePoint OnTriggerStay pick\nwait 2.1";
    /// <summary>
    /// The 1.6 second wait covers the delay between the dummy contact and the end screen, as the
    /// first-level win test shows.
    /// </summary>
    const string Finish = "touch win OnTriggerStay dummy\nwait 1.6";
    /// <summary>
    /// A regex alternation of the four interstitial texts; "AppLovin: interstitial" is not among
    /// them, so those prints are never counted.
    /// </summary>
    const string Interstitials = "Unity Ads: video|AdMob: interstitial|Heyzap: interstitial|StartApp: ad";

    /// <summary>
    /// xUnit builds a new GameTests for each test, so this starts empty per test but is shared by
    /// every Play call within one test.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>From the loading screen to the level, with the first vehicle or the second.</summary>
    static string ToLevel(int level, int bus = 0) =>
        "wait 7\ntap PlayScreen.play\n" + (bus == 1 ? "tap Bus_Selection.left\n" : "") +
        "tap Bus_Selection.BusSelect\ntap Bus_Selection.LevelSelect " + level + "\nwait 0.1";

    /// <summary>
    /// Each tuple in prefs is written with SetInt after the reset, so ("lockNumb", 6) means the run
    /// starts with exactly that one saved key.
    /// </summary>
    void Play(IEnumerable<string> steps, params (string key, int value)[] prefs)
    {
        // Clearing first keeps prefs from an earlier test, or an earlier Play in the same test,
        // from leaking into this run.
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        // Console.Out is process-wide, so the previous writer is kept to put it back afterwards.
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            // Each step may hold several commands joined by "\n"; for example ToLevel(3) splits
            // into five lines, which Run reads one at a time.
            Program.Run(new Commands(steps.SelectMany(step => step.Split('\n'))));
        }
        finally
        {
            // Runs even when Run ends by an exception, such as a failed assertion thrown out of
            // ReadLine, so later tests print to the real console again.
            Console.SetOut(console);
        }
    }

    /// <summary>What the game printed since the last call.</summary>
    string Printed()
    {
        var text = output.ToString();
        // Clearing the builder makes the next call return only newer output.
        output.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>
    /// First throws when no object has the name, and returns the first match when several do.
    /// </summary>
    static GameObject Find(string name) => Engine.objects.First(o => o.name == name);
    /// <summary>
    /// activeInHierarchy is false when the object or any parent is inactive.
    /// </summary>
    static bool Active(string name) => Find(name).activeInHierarchy;
    static T Get<T>(string name) => Find(name).GetComponent<T>();
    /// <summary>
    /// Reads the Canvas component's enabled flag, which can differ from whether its object is
    /// active.
    /// </summary>
    static bool Shown(string canvas) => Get<Canvas>(canvas).enabled;
    /// <summary>
    /// GetInt gives 0 when the key was never saved, as in the no-level test.
    /// </summary>
    static int Level => PlayerPrefs.GetInt("LevelNumber");

    class Commands : TextReader
    {
        readonly IEnumerator<string> lines;
        public Commands(IEnumerable<string> lines) => this.lines = lines.GetEnumerator();
        /// <summary>
        /// Returns null once the commands run out, the usual end-of-input signal of a TextReader.
        /// </summary>
        public override string ReadLine() => lines.MoveNext() ? lines.Current : null;
    }

    [Fact]
    public void LoadingStartsTheAdNetworksAndOpensTheMenuAfterSixSeconds()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            // 5.9 seconds is just short of six, so the menu must not have loaded yet.
            yield return "wait 5.9";
            Assert.Equal("Loading", Engine.scene);
            Assert.Contains("AdMob: banner MediumRectangle TOP_CENTER defaultBanner", Printed());
            // The checks below only test that each text appears, so tapping Applovin twice needs
            // just one print.
            yield return "tap AdsScript.Unity\ntap AdsScript.Heyzap\ntap AdsScript.StartApp\ntap AdsScript.Applovin\ntap AdsScript.Applovin";
            var ads = Printed();
            foreach (var ad in new[] { "Unity Ads: video", "Heyzap: interstitial", "StartApp: ad", "AppLovin: interstitial" }) Assert.Contains(ad, ads);
            // This brings the total to 6.1 seconds, past six.
            yield return "wait 0.2";
            Assert.Equal("PlayScreen1", Engine.scene);
            Assert.Contains("StartApp: splash", Printed());
        }
    }

    [Fact]
    public void MenuShowsTheStartAppSplashAndItsAdButton()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return "wait 7";
            // Exactly two splash prints must have occurred within seven seconds; one missing or
            // one extra fails.
            Assert.Equal(2, Regex.Matches(Printed(), "StartApp: splash").Count);
            yield return "tap ShowAds.StartApp";
            Assert.Contains("StartApp: ad", Printed());
        }
    }

    [Fact]
    public void MainMenuButtons()
    {
        Play(Steps());
        // Checked after Run has returned, once the last tap, on YesBtn, has been handled.
        Assert.False(Engine.running);
        Assert.Contains("Application quits", Printed());

        IEnumerable<string> Steps()
        {
            yield return "wait 7";
            Assert.True(Active("soundon") && !Active("soundoff") && Shown("StartCanvas") && Active("startPanel") && !Shown("LevelCanvas"));
            Assert.Contains("AdMob: banner MediumRectangle BOTTOM_RIGHT defaultBanner", Printed());
            yield return "tap PlayScreen.play";
            Assert.True(Active("truck12") && Active("truckSlctPanel") && Shown("TruckCanvas") && !Shown("StartCanvas"));
            yield return "tap PlayScreen.TruckbackBtn";
            Assert.True(!Active("truck12") && !Active("truckSlctPanel") && Shown("StartCanvas") && Active("startPanel"));
            yield return "tap PlayScreen.seting";
            Assert.True(Active("SettingPanel"));
            yield return "tap PlayScreen.setingback";
            Assert.False(Active("SettingPanel"));
            yield return "tap PlayScreen.soud";
            Assert.True(PlayerPrefs.GetInt("SoundOnOff") == 1 && Active("soundoff") && !Active("soundon"));
            yield return "tap PlayScreen.soud";
            Assert.True(PlayerPrefs.GetInt("SoundOnOff") == 0 && Active("soundon") && !Active("soundoff"));
            yield return "tap PlayScreen.Rate\ntap PlayScreen.MoreGames";
            // Rate and MoreGames must each open one store page.
            Assert.Equal(2, Regex.Matches(Printed(), "Open https://play.google.com/store/apps/").Count);
            // Presses Escape, lets 0.02 seconds pass, then releases it.
            yield return "key Escape 1\nwait 0.02\nkey Escape 0";
            Assert.True(Shown("QuitCanvas") && !Shown("StartCanvas"));
            yield return "tap PlayScreen.NoBtn";
            Assert.True(!Shown("QuitCanvas") && Shown("StartCanvas"));
            yield return "tap PlayScreen.YesBtn";
        }
    }

    [Fact]
    public void BackgroundMusicFollowsTheSoundSetting()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return "wait 7";
            Assert.True(Get<AudioSource>("music").isPlaying);
            yield return "tap PlayScreen.soud\nwait 0.02";
            Assert.False(Get<AudioSource>("music").isPlaying);
            yield return "tap PlayScreen.soud\nwait 0.02";
            Assert.True(Get<AudioSource>("music").isPlaying);
        }
    }

    [Fact]
    public void VehicleSelectionStepsThroughTheVehiclesAndOpensTheLevelPanel()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return "wait 7\ntap PlayScreen.play\ntap Bus_Selection.left";
            Assert.True(Active("truck14") && !Active("truck12") && !Active("backBtn") && !Get<Button>("leftbtn").interactable);
            Assert.True(Active("image1") && !Active("Selectbutton"));
            yield return "tap Bus_Selection.BusSelect";
            Assert.Contains("button hidden or disabled: Selectbutton", Printed());
            // Checks that the key is absent, because GetInt would return 0 for a missing key just
            // as it does for vehicle 0.
            Assert.DoesNotContain("BusNumber", PlayerPrefs.All.Select(p => p.Key));
            yield return "tap Bus_Selection.Right";
            Assert.True(Active("truck12") && !Active("truck14") && Active("backBtn") && Active("Selectbutton") && !Active("image1"));
            yield return "tap Bus_Selection.BusSelect";
            // Only meaningful together with the check above: the key now exists and holds 0.
            Assert.Equal(0, PlayerPrefs.GetInt("BusNumber"));
            Assert.True(Active("lvlPanel") && Shown("LevelCanvas") && !Active("truck12") && !Active("truckSlctPanel"));
            yield return "tap Bus_Selection.back";
            Assert.True(!Shown("LevelCanvas") && Shown("StartCanvas"));
        }
    }

    [Fact]
    public void LevelButtonSavesTheLevelAndLoadsIt()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return ToLevel(3);
            Assert.Equal(3, Level);
            Assert.Equal("Level", Engine.scene);
            // Level objects are indexed from zero, so level 3 shows levels[2].
            Assert.True(Active("levels[2]"));
        }
    }

    [Fact]
    public void LevelSetupShowsTheLevelAndItsInstructionsUntilTheRunStarts()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return ToLevel(2);
            Assert.True(Active("levels[1]") && Active("instruction2") && Active("animal[0]") && Active("animal1[0]"));
            // With the first vehicle, prado1 and cam1 are used while prado2 stays hidden, and the
            // driving canvas waits for the run.
            Assert.True(Active("prado1") && Active("cam1") && !Active("prado2") && !Shown("RCCCanvas"));
            Assert.Equal(new Vector3(145.6f, -23.02f, 390.65f), Find("prado1").transform.position);
            yield return StartRun + "\nwait 1";
            Assert.True(!Active("instruction2") && Shown("RCCCanvas") && !Shown("extra"));
            // The timer reads minutes and seconds, so one second of play gives "00:01".
            Assert.Equal("00:01", Get<Text>("timing").text);
        }
    }

    [Theory]
    [InlineData("OnCollisionEnter object1")]
    [InlineData("OnTriggerEnter gameend")]
    public void TheRunKeepsTimeAndEndsAtOnceOnALosingContact(string contact)
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return ToLevel(1) + "\n" + StartRun + "\nwait 5";
            Assert.Equal("00:05", Get<Text>("timing").text);
            yield return "touch GamePoint OnTriggerEnter aim";
            Assert.False(Active("aim"));
            // The 0.02 second wait gives the end screen time to appear after the contact.
            yield return "touch GamePoint " + contact + "\nwait 0.02";
            Assert.True(Shown("EndCanvas") && Active("imageFailed") && Active("tryBtn") && !Active("nextBtn"));
        }
    }

    [Fact]
    public void FinishOnAFirstLevelWinsOnTheFirstDummyContact()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            // The dummy contact is sent without a wait, so the truck must vanish at once while the
            // end screen comes 1.6 seconds later.
            yield return ToLevel(1) + "\n" + StartRun + "\n" + PickUp + "\ntouch win OnTriggerStay dummy";
            Assert.False(Active("dummy_truck"));
            yield return "wait 1.6";
            Assert.True(Shown("EndCanvas") && Active("imageComplete") && Active("nextBtn"));
            Assert.Equal(2, Level);
            // The run lasted about 3.7 seconds, well under the 80 seconds that still earn three
            // stars in the star test.
            Assert.Equal(3, PlayerPrefs.GetInt("L1Star"));
        }
    }

    [Fact]
    public void PauseMenu()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return ToLevel(1) + "\n" + StartRun;
            // Discards the output up to the pause, so the ad check below sees only what the pause
            // printed.
            Printed();
            yield return "tap PauseSetting.pause";
            // Pausing sets the time scale to about zero, so a small tolerance is used instead of
            // exact equality.
            Assert.True(Shown("pauseCanvas") && !Shown("RCCCanvas") && !Active("CFCanvas") && Time.timeScale < 0.001f);
            Assert.Contains("Unity Ads: video", Printed());
            yield return "tap PauseSetting.Resume";
            Assert.True(!Shown("pauseCanvas") && Shown("RCCCanvas") && Active("CFCanvas") && Time.timeScale == 1);
            yield return "key Escape 1\nwait 0.02\nkey Escape 0";
            Assert.True(Shown("QuitCanvas"));
            yield return "tap PauseSetting.NoBtn";
            Assert.True(!Shown("QuitCanvas") && Time.timeScale == 1);
            yield return "tap PauseSetting.Restart\nwait 0.02";
            Assert.True(Engine.scene == "Level" && Active("instruction1"));
            yield return "tap PauseSetting.YesBtn\nwait 0.02";
            Assert.Equal("PlayScreen1", Engine.scene);
            // Each of the last two steps selects level 1, then taps a pause-menu button 0.02
            // seconds later; NextButton ends on PlayScreen1's level panel and MainMenu on Loading.
            yield return "tap Bus_Selection.LevelSelect 1\nwait 0.02\ntap PauseSetting.NextButton\nwait 0.1";
            Assert.True(Engine.scene == "PlayScreen1" && Shown("LevelCanvas") && Active("lvlPanel"));
            yield return "tap Bus_Selection.LevelSelect 1\nwait 0.02\ntap PauseSetting.MainMenu\nwait 0.02";
            Assert.Equal("Loading", Engine.scene);
        }
    }

    [Theory]
    [InlineData(1, "anim[0]", "walk", 2)]
    [InlineData(3, "anim[1]", "walk1", 3)]
    public void PassengersFaceTheDummyAndHideOnItsContact(int level, string figure, string script, int levelAfter)
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return ToLevel(level) + "\n" + StartRun + "\n" + PickUp;
            // Moving the dummy before the wait lets the figure turn towards it during that wait.
            Find("dummy_truck").transform.position = new Vector3(0, 0, -10);
            yield return "wait 0.02";
            Assert.True(Active(figure));
            // A precision of 1 compares the angles rounded to one decimal place.
            Assert.Equal(180, Find(figure).transform.localEulerAngles.y, 1);
            yield return "touch " + script + " OnTriggerEnter dummy";
            Assert.False(Active(figure));
            // On level 1 the level has moved on to 2, while on level 3 it stays 3.
            Assert.Equal(levelAfter, Level);
        }
    }

    [Fact]
    public void RainTurnsOnAndOff()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return ToLevel(1) + "\ntap raining.rain";
            // Rain is on when the level loads, so the first tap turns off both particle systems.
            Assert.False(Get<ParticleSystem>("rain1").enableEmission || Get<ParticleSystem>("bounce1").enableEmission);
            yield return "tap raining.rain";
            Assert.True(Get<ParticleSystem>("rain1").enableEmission && Get<ParticleSystem>("bounce1").enableEmission);
        }
    }

    [Fact]
    public void ColourPickedInTheMenuPaintsTheLevelsVehicle()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return "wait 7\ntap PlayScreen.play\nwait 0.02";
            // The menu vehicle starts red when no colour is saved.
            Assert.Equal("red", Get<Renderer>("truck12 body").materials[0].name);
            yield return "tap ClrScriptRange.clr";
            Assert.Equal("black", Get<Renderer>("truck12 body").materials[0].name);
            yield return "tap Bus_Selection.BusSelect\ntap Bus_Selection.LevelSelect 1\nwait 0.1";
            // The colour picked in the menu carries into the level's own vehicle.
            Assert.Equal("black", Get<Renderer>("prado1 body").materials[0].name);
            yield return "tap ClrScriptRange.clr";
            Assert.Equal("red", Get<Renderer>("prado1 body").materials[0].name);
            // Switching back to red in the level leaves Buscolor at 0.
            Assert.Equal(0, PlayerPrefs.GetInt("Buscolor"));
        }
    }

    [Fact]
    public void CharacterMovesUnlessTheVerticalAxisIsForward()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return ToLevel(1) + "\naxis Vertical 1\nwait 0.02";
            // With the vertical axis at 1 the driver's move flag is off; returning the axis to 0
            // turns it back on.
            Assert.False(Get<Animator>("driver").GetBool("move"));
            yield return "axis Vertical 0\nwait 0.02";
            Assert.True(Get<Animator>("driver").GetBool("move"));
        }
    }

    [Fact]
    public void RoadSurfaceGetsItsOwnMaterialWithTheMarkersOpacity()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return ToLevel(1);
            var material = Get<MeshRenderer>("surface").sharedMaterial;
            // The "(Clone)" suffix shows the surface holds its own copy of the material, not the
            // shared asset.
            Assert.Equal("surfaceMaterial(Clone)", material.name);
            Assert.Equal(0.5f, material.color.a);
        }
    }

    [Theory]
    [InlineData(80, 3, true, true, true)]
    [InlineData(100, 2, true, true, false)]
    [InlineData(200, 1, true, false, false)]
    [InlineData(300, 0, false, false, false)]
    public void StarsFollowTheRunsTime(int seconds, int stars, bool star1, bool star2, bool star3)
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return ToLevel(4) + "\n" + StartRun + "\nwait " + seconds;
            // For 100 seconds the star images read true, true, false, which matches the two stars
            // saved at the end.
            Assert.Equal(new[] { star1, star2, star3 }, new[] { "star1", "star2", "star3" }.Select(s => Get<Image>(s).enabled));
            // PickUp and Finish add 3.7 seconds before the stars are saved, and the saved count
            // still matches, e.g. 80 + 3.7 = 83.7 seconds still gives three stars.
            yield return PickUp + "\n" + Finish;
            Assert.Contains(new KeyValuePair<string, int>("L4Star", stars), PlayerPrefs.All);
        }
    }

    [Fact]
    public void CrashesTakeLivesInSlowMotionAndTheThirdLoses()
    {
        Play(Steps());
        IEnumerable<string> Steps()
        {
            yield return ToLevel(1) + "\n" + StartRun + "\ntouch GamePoint OnCollisionEnter Object";
            // The first crash drops the lives to 1, runs at quarter speed and switches to the
            // crash camera.
            Assert.True(Get<Text>("LiveText").text == "1" && Time.timeScale == 0.25f && Active("crashcam") && !Active("cam1"));
            yield return "wait 1.9";
            Assert.True(Active("crashcam") && Active("badMoveTxt"));
            yield return "wait 0.2";
            // The slow-motion crash view ends between 1.9 and 2.1 seconds after the crash.
            Assert.True(!Active("crashcam") && !Active("badMoveTxt") && Active("cam1") && Time.timeScale == 1);
            yield return "touch GamePoint OnCollisionEnter Object\nwait 2.1";
            // Zero lives left does not end the run; the third crash does.
            Assert.True(Get<Text>("LiveText").text == "0" && !Shown("EndCanvas"));
            yield return "touch GamePoint OnCollisionEnter Object\nwait 0.1";
            Assert.True(Shown("EndCanvas") && Active("imageFailed") && !Shown("RCCCanvas"));
        }
    }

    [Fact]
    public void WinningTheLastLevelKeepsItAndReturnsToTheMenuTenSecondsLater()
    {
        // lockNumb 6 unlocks the second vehicle, which ToLevel(20, 1) selects.
        Play(Steps(), ("lockNumb", 6));
        IEnumerable<string> Steps()
        {
            yield return ToLevel(20, 1) + "\n" + StartRun + "\n" + PickUp + "\n" + Finish;
            // Winning level 20 keeps the level at 20 and shows no end screen.
            Assert.True(Level == 20 && !Shown("EndCanvas"));
            yield return "wait 9.8";
            // Still on the level 9.8 seconds after the win; 0.3 seconds later, about ten seconds
            // after it, the menu has loaded.
            Assert.Equal("Level", Engine.scene);
            yield return "wait 0.3";
            Assert.Equal("PlayScreen1", Engine.scene);
        }
    }

    [Fact]
    public void PickUpNeedsASlowStopAndPlacesTheDummyAndPassengerForTheLevelAndBus()
    {
        Play(Steps(), ("lockNumb", 6));
        IEnumerable<string> Steps()
        {
            yield return ToLevel(2, 1) + "\n" + StartRun + "\nspeed 5\ntouch GamePoint OnTriggerStay pick";
            // At speed 5 the stay shows the slow warning and the guide line instead of counting.
            Assert.True(Active("slow") && Active("line"));
            yield return "wait 0.6";
            Assert.False(Active("slow"));
            yield return "touch GamePoint OnTriggerExit pick";
            // Leaving the trigger resets the progress fill to zero.
            Assert.True(!Active("line") && !Active("progress") && Get<Image>("ImageSld").fillAmount == 0);
            // Speed 0.5 lets the stay count, and 1.9 seconds is not yet a completed pick-up.
            yield return "speed 0.5\ntouch GamePoint OnTriggerStay pick\nwait 1.9";
            Assert.False(Active("dummy_truck"));
            yield return "wait 0.2";
            Assert.True(Active("dummy_truck") && Active("anim[0]") && !Active("prado2") && Shown("mobile"));
            // Placement for level 2 with the second vehicle.
            Assert.Equal(new Vector3(377.87f, -22.76f, 293.6f), Find("dummy_truck").transform.position);
            Assert.Equal(new Vector3(162.67f, 631.19f, 667.92f), Find("anim[0]").transform.localPosition);
        }
    }

    [Fact]
    public void LaterLevelsTakeTwoStagesWithTheFirstVehicleAndOneWithTheSecond()
    {
        // Each Play clears PlayerPrefs again, so the three runs don't depend on one another.
        Play(FirstVehicle());
        Play(SecondVehicle(), ("lockNumb", 6));
        Play(OddLevel());

        IEnumerable<string> FirstVehicle()
        {
            yield return ToLevel(12) + "\n" + StartRun + "\n" + PickUp + "\ntouch win OnTriggerStay Object\nwait 2.1";
            // With the first vehicle, a first stay with Object moves to a second stage and does
            // not end the level.
            Assert.True(Active("dumanim[1]") && Active("dummy_truck") && !Shown("EndCanvas"));
            yield return "touch win OnTriggerStay dummy\nwait 2.1";
            Assert.True(!Active("dumanim[1]") && Active("anim[5]") && Active("dummy_truck") && !Shown("EndCanvas"));
            yield return Finish;
            Assert.True(Shown("EndCanvas") && Level == 13);
        }

        IEnumerable<string> OddLevel()
        {
            yield return ToLevel(19) + "\n" + StartRun + "\n" + PickUp + "\ntouch win OnTriggerStay dummy\nwait 2.1";
            // On level 19 the first stage shows dumanim[8] instead of dumanim[6].
            Assert.True(Active("dumanim[8]") && !Active("dumanim[6]") && Active("anim[1]") && !Shown("EndCanvas"));
        }

        IEnumerable<string> SecondVehicle()
        {
            yield return ToLevel(12, 1) + "\n" + StartRun + "\n" + PickUp + "\n" + Finish;
            // With the second vehicle, level 12 ends in one stage.
            Assert.True(Shown("EndCanvas") && Level == 13);
        }
    }

    [Fact]
    public void LossAndWinScreensShowOneInterstitialEachFromTheirOwnOrderOnceAScene()
    {
        Play(LossThenWin());
        Play(Win());

        IEnumerable<string> LossThenWin()
        {
            yield return ToLevel(1) + "\n" + StartRun;
            // Discards the output up to the run start, so only the loss's ads are counted below.
            Printed();
            yield return "touch GamePoint OnTriggerEnter gameend";
            // A loss shows exactly one interstitial, from Heyzap.
            Assert.Equal(new[] { "Heyzap: interstitial" }, Regex.Matches(Printed(), Interstitials).Select(m => m.Value));
            yield return PickUp + "\n" + Finish;
            Assert.True(Active("nextBtn"));
            // A win later in the same scene shows no further interstitial.
            Assert.Empty(Regex.Matches(Printed(), Interstitials));
        }

        IEnumerable<string> Win()
        {
            yield return ToLevel(1) + "\n" + StartRun + "\n" + PickUp;
            Printed();
            yield return Finish;
            // In a fresh run, a win first shows one Unity Ads video.
            Assert.Equal(new[] { "Unity Ads: video" }, Regex.Matches(Printed(), Interstitials).Select(m => m.Value));
        }
    }

    [Fact]
    public void SecondVehicleUnlocksOnceLevelFiveIsWon()
    {
        // At lockNumb 5 the second vehicle is still locked; winning level 5 unlocks it.
        Play(Steps(), ("lockNumb", 5));
        IEnumerable<string> Steps()
        {
            yield return "wait 7\ntap PlayScreen.play\ntap Bus_Selection.left";
            Assert.True(!Active("Selectbutton") && Active("image1"));
            yield return "tap Bus_Selection.Right\ntap Bus_Selection.BusSelect\ntap Bus_Selection.LevelSelect 5\nwait 0.1";
            // NextButton after the win returns to the menu's level panel, from which levelbackBtn
            // leads back to the start screen.
            yield return StartRun + "\n" + PickUp + "\n" + Finish + "\ntap PauseSetting.NextButton\nwait 0.1";
            yield return "tap PlayScreen.levelbackBtn\ntap PlayScreen.play\ntap Bus_Selection.left";
            Assert.True(Active("Selectbutton") && !Active("image1"));
            yield return "tap Bus_Selection.BusSelect";
            // Selecting the now unlocked second vehicle saves 1.
            Assert.Equal(1, PlayerPrefs.GetInt("BusNumber"));
        }
    }

    [Fact]
    public void LevelSetupPlacesTheSecondVehicleAndSetsUpNothingWithoutALevel()
    {
        Play(SecondVehicle(), ("lockNumb", 6));
        Play(NoLevel());

        IEnumerable<string> SecondVehicle()
        {
            yield return ToLevel(7, 1);
            Assert.True(Active("prado2") && Active("cam2") && !Active("prado1") && !Active("cam1"));
            Assert.Equal(new Vector3(598.99f, -21.23f, 453.6f), Find("prado2").transform.position);
        }

        IEnumerable<string> NoLevel()
        {
            yield return ToLevel(0);
            // With level 0, no level or instruction object may be active.
            Assert.DoesNotContain(Engine.objects, o => o.activeInHierarchy && (o.name.StartsWith("levels[") || o.name.StartsWith("instruction")));
            // The first vehicle is never placed and keeps its default position.
            Assert.Equal(default, Find("prado1").transform.position);
        }
    }
}
