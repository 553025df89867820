/*
 * Each test builds the game scene through the SceneTest helpers and seeds saved values with
 * strings such as "sonparayazi 300", which Saved later reads back. It then drives the scene with
 * Click, Hold, Command and Wait. Finally it checks the scripts' fields, the names of the open
 * panels and the saved values. Calling Open a second time starts from the values saved so far, so
 * purchases and the chosen car are checked across a restart.
 */
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Events;
using VacuumShaders.CurvedWorld;
using Xunit;

// One test a job of the game scene (jobs 1-20), through the example's scene and buttons.
public class GameJobTests : SceneTest
{
    [Fact]
    public void StartUpShowsSavedMoneyBestAndCarAfterTheSplash()
    {
        // The saved money of 300 and best of 150 come back as the menu texts, and with these
        // values the car has karaktersayi 3 and maxhiz 24.
        Build("sonparayazi 300", "highSkorKey 150", "1 3");
        s.Wait(0.5f);
        Click("play");
        Click("store");
        Assert.Equal(new[] { "ANAMENU", "PARA" }, Panels);
        Assert.Equal("300", s.sps.parayazi.text);
        Assert.Equal("150", s.sps.yuksekskoryazi.text);
        Assert.Equal(3, s.asec.karaktersayi);
        Assert.Equal(24, s.car.maxhiz);
        Assert.NotNull(BannerView.shown);
        Assert.Equal(100, Application.targetFrameRate);
        // Only after another 0.6 s does play leave the menu panels for OYUN alone.
        s.Wait(0.6f);
        Click("play");
        Assert.Equal(new[] { "OYUN" }, Panels);
    }

    [Fact]
    public void PlayBuildsAndRecyclesTheRoadAheadWhileTheScoreRises()
    {
        Play();
        var bend = s.yd.kameraforkontroller.GetComponent<CurvedWorld_Controller>();
        Assert.True(Math.Abs(bend.leftRightSize) > 2 && Math.Abs(bend.upDownSize) > 2);
        s.Hold("right", 0.125f);
        s.Wait(5);
        // The road stays at 65 pieces while the car drives past 60, and sayac, which counts every
        // piece placed, is already over 80.
        Assert.Equal(65, s.ys.yollar.Count);
        Assert.True(s.ys.sayac > 80);
        Assert.True(s.ys.yollar.Max(y => y.transform.position.z) > Z + 50);
        Assert.True(s.car.hiz > 15 && Z > 60);
        // The score is Z minus 20 plus ekstramakas, truncated. For example, Z 81.7 with
        // ekstramakas 10 must read 71.
        Assert.Equal((int)(Z - 20 + s.sps.ekstramakas), int.Parse(s.sps.skoryazi.text));
        var traffic = Engine.FindAll<trafik_sistemi>().Where(t => t.gameObject.activeInHierarchy).ToList();
        Assert.NotEmpty(traffic);
        // araba_sil, behind the camera, has removed the cars passed.
        Assert.DoesNotContain(traffic, t => t.transform.position.z < s.mg.kamera.transform.position.z - 11);
    }

    [Fact]
    public void TouchSteersInSwipeModeAndTiltInTheOther()
    {
        Play();
        ClearTraffic();
        // Angle reaches about 90 after half a second of right touch. It is about 45 once the
        // shorter left touch and a quarter second of tilt have passed. After switching to tilt
        // mode, the same tilt brings it back to 90, and a left touch then leaves it there.
        s.Hold("right", 0.5f);
        Assert.InRange(Angle, 89, 91);
        s.Hold("left", 0.25f);
        s.Command(new[] { "tilt", "0.5" });
        s.Wait(0.25f);
        Assert.InRange(Angle, 44, 46);
        Click("pause");
        Click("pause_settings");
        Click("tilt_mode");
        Click("settings_quit");
        Click("resume");
        s.Wait(0.25f);
        Assert.InRange(Angle, 89, 91);
        s.Command(new[] { "tilt", "0" });
        s.Hold("left", 0.25f);
        Assert.InRange(Angle, 89, 91);
    }

    [Fact]
    public void SpeedStopsAtMaxhizNosLiftsItUntilTheGaugeIsEmptyAndTheBrakeStopsAtMinhiz()
    {
        Play();
        s.Hold("right", 0.125f);
        ClearTraffic();
        s.Wait(5.2f);
        // With no saved car choice, speed settles at 20 on a clear road. The start-up car reaches
        // 24 and the second car 22.
        Assert.Equal(20, s.car.hiz);
        ClearTraffic();
        // A gauge of 0.6 lasts past 2.2 s of nos but not 2.5 s, which is a drain of about 0.24 to
        // 0.27 a second. Meanwhile speed rises to 30.
        s.car.nosDeger = 0.6f;
        Click("nos");
        s.Wait(2.2f);
        Assert.Equal(30, s.car.hiz);
        Assert.True(s.car.nosAcik);
        s.Wait(0.3f);
        Assert.False(s.car.nosAcik);
        Assert.Equal(0, s.car.nosDeger);
        // Braking for 2.5 s stops at 10 and sets both the light alpha and the colour alpha to 10.
        // Releasing with yav_birak turns alpha to -5 within 0.2 s, and speed climbs again.
        Click("brake");
        s.Wait(2.5f);
        Assert.Equal(10, s.car.hiz);
        Assert.Equal(10, s.light.alpha);
        Assert.Equal(10, s.light.reng.color.a);
        s.car.yav_birak();
        s.Wait(0.2f);
        Assert.Equal(-5, s.light.alpha);
        Assert.True(s.car.hiz > 10);
    }

    [Fact]
    public void ClosePassesScoreWithPopupsAndNosAndACombicPaysLater()
    {
        Play();
        s.Hold("right", 0.125f);
        ClearTraffic();
        s.Wait(4);
        // Two cars placed at 3 and 7, 15 degrees behind Angle, are passed about 0.3 s apart. The
        // first pass gives 10 points, 0.35 nos and a "+10" popup. The second pass brings
        // ekstramakas to 20 and shows the x2 combo.
        CarAt(3, Angle - 15);
        CarAt(7, Angle - 15);
        s.Wait(0.25f);
        Assert.Equal(10, s.sps.ekstramakas);
        Assert.Equal(0.35f, s.car.nosDeger, 3);
        Assert.Contains(Engine.Objects, o => o.name == "skorPopupSol(Clone)" && o.GetComponent<TextMesh>().text == "+10");
        s.Wait(0.3f);
        Assert.Equal(20, s.sps.ekstramakas);
        Assert.Equal("x2", s.makas.comboText.text);
        Assert.True(s.makas.comboGo.activeSelf);
        ClearTraffic();
        // After four clear seconds the combo pays 24 for the two passes, so ekstramakas goes from
        // 20 to 44.
        s.Wait(4);
        Assert.Equal("+24", s.makas.comboKazancText.text);
        Assert.Equal(44, s.sps.ekstramakas);
    }

    [Fact]
    public void AWholeTurnAtHighSpeedFillsNosAndScoresTwoSecondsLater()
    {
        // With these saved values, 4.5 s of clear road turns on yuksekhizacik. A 2.4 s right hold
        // then fills nos to 1 and shows +275, which reaches ekstratur only 2 s later.
        Play("1 2");
        ClearTraffic();
        s.Wait(4.5f);
        Assert.True(s.car.yuksekhizacik);
        s.Hold("right", 2.4f);
        Assert.Equal(1, s.car.nosDeger);
        Assert.Equal("+275", s.tur.tekstsag.text);
        Assert.Equal(0, s.sps.ekstratur);
        s.Wait(2);
        Assert.Equal(275, s.sps.ekstratur);
    }

    [Fact]
    public void ACoinAddsTenPlaysAndGoesASecondLater()
    {
        Play();
        ClearTraffic();
        // The coin is placed at x 0, 2 beyond Z. Within half a second it adds 10, plays once and
        // fires altinGit, but it is destroyed only a second after that.
        var coin = UnityEngine.Object.Instantiate(s.ys.para, new Vector3(0, 0, Z + 2), Quaternion.identity);
        s.Wait(0.5f);
        Assert.Equal(10, s.sps.yolAltinArtisi);
        Assert.Equal(1, coin.GetComponent<AudioSource>().playCount);
        Assert.Equal("altinGit", coin.GetComponent<Animator>().lastTrigger);
        Assert.True(coin);
        s.Wait(1);
        Assert.False(coin);
    }

    [Fact]
    public void TrafficKeepsTierSpeedsSlowsBehindAnotherAndSpeedsUpWhenReached()
    {
        Open();
        // The third CarAt argument gives cars whose arabahiz is 2, 3 and 5. Because middle starts
        // 2.8 behind ahead, it brakes to its minhiz within half a second. At the same time ahead
        // sets hizlan but stays at 2. Three seconds in, middle speeds back up to its maxhiz.
        var ahead = CarAt(100, -1, 0);
        var middle = CarAt(97.2f, -1, 1);
        var behind = CarAt(90, -1, 3);
        s.Wait(0.05f);
        Assert.Equal(new[] { 2f, 3f, 5f }, new[] { ahead.arabahiz, middle.arabahiz, behind.arabahiz });
        s.Wait(0.5f);
        Assert.True(middle.Decelerator.yavasla);
        Assert.Equal(middle.minhiz, middle.arabahiz, 0);
        Assert.True(ahead.Accelerator.hizlan);
        Assert.Equal(2, ahead.arabahiz, 0);
        s.Wait(2.5f);
        Assert.True(middle.Accelerator.hizlan);
        Assert.Equal(middle.maxhiz, middle.arabahiz, 1);
        // behind reached middle with both lanes beside it free, and its coin flip picks a lane change.
        Assert.Equal(2, behind.Decelerator.sayi);
        Assert.True(behind.Decelerator.sagagec || behind.Decelerator.solagec);
        // A lane change stops 45 degrees on, also across 0.
        var left = CarAt(30, -1);
        var right = CarAt(40, 44);
        // Setting the flags directly starts the changes. left goes from -1, that is 359, up by 45
        // to 44, crossing 0. right goes from 44 down to -1, which eulerAngles reports as 359.
        left.Decelerator.solagec = right.Decelerator.sagagec = true;
        s.Wait(2.5f);
        Assert.Equal(44, left.transform.eulerAngles.z, 0.5);
        Assert.Equal(359, right.transform.eulerAngles.z, 0.5);
    }

    [Fact]
    public void ACrashStopsTheRunAndTwoSecondsLaterSavesMoneyAndBestAndClearsTheRoad()
    {
        Play("sonparayazi 100");
        s.Hold("right", 0.125f);
        s.Wait(2);
        // Crash returns the car that was hit. The crash vibrates for 500 ms, disables both cars
        // and, with the network on, offers the continue video panel.
        var hit = Crash();
        Assert.Equal(500, Vibration.lastMilliseconds);
        Assert.False(s.car.enabled);
        Assert.False(hit.enabled);
        Assert.Contains("VIDEOEKRAN", Panels);
        // With no best saved, the score is a new record and becomes highSkorKey. The money gained
        // is more than the score alone, and the road list is emptied.
        s.Wait(2);
        Assert.Equal(new[] { "PARA", "TEKRAR" }, Panels);
        int score = (int)s.sps.skor;
        Assert.Equal(score.ToString(), s.sps.sonskor.text);
        Assert.Equal("NEW RECORD", s.sps.ysText.text);
        Assert.Equal(score, Saved("highSkorKey"));
        Assert.True(Saved("sonparayazi") > 100 + score);
        Assert.Equal(Saved("sonparayazi").ToString(), s.sps.parayazi.text);
        Assert.Empty(s.ys.yollar);
    }

    [Fact]
    public void TheContinueVideoRevivesOnceARunBlinkingAndUntouchableForThreeSeconds()
    {
        Play();
        s.Hold("right", 0.125f);
        s.Wait(2);
        Crash();
        // The video restores play within 0.3 s, with the player's collider off and ghostmode on
        // for three seconds. A second crash in the same run skips the video offer and goes
        // straight to TEKRAR.
        Click("continue_video");
        s.Wait(0.3f);
        Assert.True(s.mg.OYUNACiK && s.car.enabled && s.mg.ghostmode);
        Assert.False(s.player.GetComponent<Collider>().enabled);
        Assert.DoesNotContain("VIDEOEKRAN", Panels);
        s.Wait(3);
        Assert.Equal(new[] { "OYUN" }, Panels);
        Assert.False(s.mg.ghostmode);
        Assert.True(s.player.GetComponent<Collider>().enabled);
        Crash();
        Assert.DoesNotContain("VIDEOEKRAN", Panels);
        s.Wait(2);
        Assert.Contains("TEKRAR", Panels);
    }

    [Fact]
    public void RetryStartsAgainKeepingTheBestAndAddingMoneyAndTheMenuButtonLeaves()
    {
        Play();
        s.Hold("right", 0.125f);
        // With the network off no video is offered, and by the time the results show the hit car
        // has been destroyed.
        s.Command(new[] { "net", "off" });
        s.Wait(3);
        var hit = Crash();
        Assert.DoesNotContain("VIDEOEKRAN", Panels);
        s.Wait(2);
        Assert.False((bool)hit);
        int best = Saved("highSkorKey"), money = Saved("sonparayazi");
        // Retry rebuilds the 65-piece road with Z back at 20. The second run crashes after 0.3 s,
        // and the saved best stays with YOUR BEST shown. Money then grows by that run's whole
        // mesafe.
        Click("retry");
        Assert.Equal(new[] { "OYUN" }, Panels);
        Assert.Equal(65, s.ys.yollar.Count);
        Assert.Equal(20, Z);
        s.Wait(0.3f);
        Crash();
        s.Wait(2);
        Assert.Equal("YOUR BEST", s.sps.ysText.text);
        Assert.Equal(best, Saved("highSkorKey"));
        Assert.Equal(money + (int)s.sps.mesafe, Saved("sonparayazi"));
        Click("retry_menu");
        Assert.Equal(new[] { "ANAMENU", "PARA" }, Panels);
    }

    [Fact]
    public void PauseStopsGameTimeUntilResumeAndLeadsToSettingsOrTheMenu()
    {
        Play();
        s.Hold("right", 0.125f);
        Click("pause");
        float time = Time.time, z = Z;
        s.Wait(1);
        Assert.Equal(new[] { "PARA", "DURAKLAT" }, Panels);
        // While paused, a whole second passes with Time.time unchanged.
        Assert.Equal(time, Time.time);
        Click("pause_settings");
        Click("settings_quit");
        Click("resume");
        s.Wait(0.5f);
        Assert.True(Z > z);
        // The pause and resume commands leave DURAKLAT open with timeScale 0, unlike the resume
        // button. The menu button then restores timeScale 1.
        s.Command(new[] { "pause" });
        s.Command(new[] { "resume" });
        Assert.Contains("DURAKLAT", Panels);
        Assert.Equal(0, Time.timeScale);
        Click("menu");
        Assert.Equal(new[] { "ANAMENU", "PARA" }, Panels);
        Assert.Equal(1, Time.timeScale);
        Click("play");
        // After a crash, the pause button no longer opens DURAKLAT.
        Crash();
        Click("pause");
        Assert.DoesNotContain("DURAKLAT", Panels);
    }

    [Fact]
    public void SettingsTurnMusicEffectsAndTheSteeringMode()
    {
        Open();
        // Each setting switches the enabled flag of the matching audio sources, and swpacik is
        // true only in swipe mode.
        Click("settings");
        Click("music_off");
        Assert.False(s.mg.muzikSes.enabled);
        Click("music_on");
        Assert.True(s.mg.muzikSes.enabled);
        Click("effects_off");
        Assert.False(s.mg.butonSes.enabled || s.mg.kazaSes.enabled);
        Click("effects_on");
        Assert.True(s.mg.butonSes.enabled && s.mg.kazaSes.enabled);
        Click("tilt_mode");
        Assert.False(s.mg.swpacik);
        Click("swipe_mode");
        Assert.True(s.mg.swpacik);
        Click("settings_quit");
        Assert.Equal(new[] { "ANAMENU", "PARA" }, Panels);
    }

    [Fact]
    public void TheLeaderboardOpensAndCloses()
    {
        Open();
        Click("leaderboard");
        Assert.Contains("LIDERTABLOSU", Panels);
        Click("leaderboard_close");
        Assert.DoesNotContain("LIDERTABLOSU", Panels);
    }

    [Fact]
    public void TheShopShowsEachCarsPriceLockVideosAndUseState()
    {
        Open();
        Click("store");
        Assert.Equal("USING", s.asec.usingg.text);
        Assert.False(s.asec.kilit.activeSelf);
        // The second car costs 500 and shows its lock, its video button, its feature display and
        // x0/x2 videos. Nine right clicks take sayac_araba from 1 to 10, and a tenth keeps it
        // there while hiding the video button. Left then shows car 9, and quitting goes back to
        // car 1.
        Click("store_right");
        s.Wait(0.02f);
        Assert.Equal("500", s.sps.arabaparatext.text);
        Assert.True(s.asec.kilit.activeSelf && s.asec.videoSatinAlmaButonu.activeSelf && s.mg.ArabalarOzelliklerGosterge[1].activeSelf);
        Assert.False(s.asec.Karakter_kullan_btn[0].activeSelf);
        Assert.Equal("x0/x2", s.asec.videoSayisiText.text);
        for (int i = 0; i < 8; i++) Click("store_right");
        Assert.NotNull(s.Click("store_right"));
        Assert.False(s.asec.videoSatinAlmaButonu.activeSelf);
        Click("store_left");
        Assert.Equal(9, s.mg.sayac_araba);
        Click("store_quit");
        Assert.Equal(1, s.mg.sayac_araba);
        Assert.DoesNotContain("MAGAZA", Panels);
    }

    [Fact]
    public void BuyingNeedsEnoughMoneyAndSavesTheCarAndBalance()
    {
        Open("sonparayazi 400");
        Click("store");
        Click("store_right");
        // 400 is below the 500 price, so buying leaves the car locked and the money untouched.
        Click("buy");
        Assert.True(s.asec.kilit.activeSelf);
        Assert.Equal(400, s.sps.sonpara);
        Open("sonparayazi 600");
        Click("store");
        Click("store_right");
        // Rebuilt with 600, the purchase unlocks the car, leaves 100 and saves araba2Alindi as 1.
        Click("buy");
        s.Wait(0.02f);
        Assert.False(s.asec.kilit.activeSelf);
        Assert.Equal("USE", s.asec.usingg.text);
        Assert.Equal("100", s.sps.parayazi.text);
        Assert.Equal(100, Saved("sonparayazi"));
        Assert.Equal(1, Saved("araba2Alindi"));
    }

    [Fact]
    public void ShopVideosCountForTheShownCarUnlockItAtTheRequiredCountAndStartNoRun()
    {
        Open();
        Click("store");
        Click("store_right");
        // Each video click adds one to araba2Video for the car shown. The second click unlocks it,
        // and the shop stays open with no run started.
        Click("shop_video");
        s.Wait(0.1f);
        Assert.Equal("x1/x2", s.asec.videoSayisiText.text);
        Assert.Equal(1, Saved("araba2Video"));
        Assert.True(s.asec.kilit.activeSelf);
        Assert.False(s.mg.OYUNACiK || s.car.enabled);
        Click("shop_video");
        s.Wait(0.1f);
        Assert.False(s.asec.kilit.activeSelf);
        Assert.Equal(1, Saved("araba2Alindi"));
        Assert.Equal(new[] { "ANAMENU", "PARA", "MAGAZA" }, Panels);
    }

    [Fact]
    public void UsingACarSwapsTheModelStatsAndPointsAndIsKeptAtTheNextStart()
    {
        Open("araba2Alindi 1");
        Click("store");
        Click("store_right");
        // Using the bought second car shows USING, sets maxhiz 22 and 15 points a close pass,
        // updates the popup to "+15" and swaps the visible model. The next Open starts with the
        // same car.
        Click("use");
        Assert.Equal("USING", s.asec.usingg.text);
        Assert.Equal(2, s.asec.karaktersayi);
        Assert.Equal(22, s.car.maxhiz);
        Assert.Equal(15, s.makas.arabayaGorePuan);
        Assert.Equal("+15", s.makas.skorPopupSag.GetComponent<TextMesh>().text);
        Assert.True(s.asec.ArabalarGO[1].activeSelf);
        Assert.False(s.asec.ArabalarGO[0].activeSelf);
        Open();
        Assert.Equal(2, s.asec.karaktersayi);
        Assert.Equal(22, s.car.maxhiz);
    }

    [Fact]
    public void TheFirstRunTutorialStopsTheCarAtEachStepUntilItsInput()
    {
        Open();
        Click("play");
        // After 1.5 s the car stands with sagSolEl shown, and pause and nos are ignored. A 1.1 s
        // right hold moves to step 2 and the car drives, then 3 s later it stops at nosEl. There
        // steering does nothing until nos is pressed. It then stops at yavaslamaEl, and a brake
        // hold finishes the tutorial.
        s.Wait(1.5f);
        Assert.Equal(0, s.car.hiz);
        Assert.True(s.tuto.sagSolEl.activeSelf);
        Click("pause");
        Click("nos");
        Assert.DoesNotContain("DURAKLAT", Panels);
        Assert.False(s.car.nosAcik);
        s.Hold("right", 1.1f);
        Assert.Equal(2, s.tuto.sayac);
        Assert.True(s.car.hiz > 0);
        s.Wait(3);
        Assert.Equal(0, s.car.hiz);
        Assert.True(s.tuto.nosEl.activeSelf);
        float angle = Angle;
        s.Hold("right", 0.5f);
        Assert.Equal(angle, Angle);
        Click("nos");
        s.Wait(4);
        Assert.Equal(3, s.tuto.sayac);
        Assert.Equal(0, s.car.hiz);
        Assert.True(s.tuto.yavaslamaEl.activeSelf);
        s.Hold("brake", 0.2f);
        Assert.True(s.tuto.FirstRunDone);
        Assert.True(s.car.hiz > 0);
    }

    [Fact]
    public void TheTimerCallsItsEventEveryRunEverySecondsOrOnceAndAtOnceOnAwake()
    {
        Open();
        int loop = 0, once = 0;
        // The scene's own timer has fired once by 9.05 s and twice by 19.05 s.
        s.timer.OnTimerEnd.AddListener(() => loop++);
        // The new Timer has its fields set right after AddComponent and still takes them. It fires
        // immediately through RunOnAwake, once more after 2 s, and never again because Loop is
        // false.
        var timer = new GameObject("timer").AddComponent<Timer>();
        timer.RunEvery = 2;
        timer.Loop = false;
        timer.RunOnAwake = true;
        timer.OnTimerEnd = new UnityEvent();
        timer.OnTimerEnd.AddListener(() => once++);
        s.Wait(0.05f);
        Assert.Equal(1, once);
        s.Wait(9);
        Assert.Equal(2, once);
        Assert.Equal(1, loop);
        s.Wait(10);
        Assert.Equal(2, loop);
    }
}
