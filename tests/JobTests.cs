/*
 * Plays each job of the game end to end through Host. Each test starts from the empty saved values
 * that Play's constructor leaves. It drives scenes with tap, wait, enter, exit, hit, part and drag
 * commands sent through Do. It then reads state back through Shown, Text, Find, the AdsManager
 * instance, PlayerPrefs, Time and transforms. Many tests chain several scenes, so a later step
 * depends on what earlier taps saved, such as coins spent or a level flag set. Level and Park from
 * Play jump straight into gameplay and fill a bay.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>One test for each job in shared/JOBS.md, played as the host joins the scripts.</summary>
public class JobTests : Play
{
    [Fact]
    public void Start_goes_from_Loading_to_the_main_menu_with_top_banners_and_the_screen_awake()
    {
        // Setting the timeout to 0 first means the final assertion can only pass if starting the
        // game itself switched the screen to NeverSleep.
        Screen.sleepTimeout = 0;
        Host.Start();
        Assert.Equal("MainMenu", Scene);
        // Exactly these two banners, in this order, must be up once the main menu is reached.
        Assert.Equal(new[] { "top left", "top right" }, Ads.banners);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    [Fact]
    public void Main_menu_buttons()
    {
        Host.Start("MainMenu");
        Do("tap exit");
        Assert.True(Shown("exitpanel"));
        Assert.False(Shown("menupanel"));
        // Opening the exit panel shows the full-screen ad and adds a bottom left banner; tapping
        // no removes that banner again.
        Assert.Equal("LevelSelectionBack", Ads.fullScreenAd);
        Assert.Contains("bottom left", Ads.banners);
        Do("tap no");
        Assert.True(Shown("menupanel"));
        Assert.DoesNotContain("bottom left", Ads.banners);
        Do("tap ToggleMusic");
        // The music toggle works on the global listener volume, 0 when muted and 1 when on, and
        // swaps the mute and sound icons to match.
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("mute") && !Shown("sound"));
        Do("tap ToggleMusic");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Shown("sound") && !Shown("mute"));
        Do("tap settingpanelfun");
        Assert.True(Shown("settingpanel"));
        Do("tap settingpanelfunclose");
        Assert.False(Shown("settingpanel"));
        foreach (var page in new[] { "rate", "Moreus", "truckAd" })
        {
            // Clearing the URL before each tap means each page has to open its own store link,
            // rather than passing on the link left by the previous tap.
            Application.openedURL = null;
            Do("tap " + page);
            Assert.StartsWith("https://play.google.com/store/apps/", Application.openedURL);
        }
        // Quitting only sets Host.quit, so the scene keeps running and the next tap still reaches
        // the store button.
        Do("tap yes");
        Assert.True(Host.quit);
        Do("tap storecheckfun");
        Assert.Equal("carselection", Scene);
        Host.Start("MainMenu");
        Do("tap play");
        Assert.Equal("carselection", Scene);
    }

    [Fact]
    public void Browse_cars_shows_each_car_with_its_lock_price_or_next_button()
    {
        // With 800 saved coins and car3 already owned, the screen can show a free car, locked cars
        // and an owned car that is not free.
        PlayerPrefs.SetFloat("highscore", 800);
        PlayerPrefs.SetInt("car3", 1);
        Host.Start("carselection");
        // Tapping left on the first car stays on cars0, and the left arrow is hidden there.
        Do("tap CounterLeft");
        Assert.True(Shown("cars0") && Shown("btnNext") && Shown("RightArrow"));
        Assert.False(Shown("LeftArrow") || Shown("locked") || Shown("buy"));
        Assert.Equal("Free", Text("car_rates"));
        Assert.Equal("800", Text("highscoretext"));
        Do("tap CounterRight");
        Assert.True(Shown("cars1") && Shown("locked") && Shown("buy") && Shown("LeftArrow"));
        Assert.False(Shown("cars0") || Shown("btnNext"));
        // Car keys run one ahead of the displayed index: cars1 is saved as car2, so with car3
        // owned, cars2 shows next with no lock and no price text.
        Assert.Equal("2000 Coins", Text("car_rates"));
        Do("tap CounterRight");
        Assert.True(Shown("cars2") && Shown("btnNext"));
        Assert.False(Shown("locked") || Shown("buy"));
        Assert.Null(Text("car_rates"));
        Do("tap CounterRight", "tap CounterRight");
        // Two more right taps reach cars4, the last car, where the right arrow is hidden.
        Assert.True(Shown("cars4") && !Shown("RightArrow"));
        Assert.Equal("15000 Coins", Text("car_rates"));
        Do("tap CounterLeft");
        Assert.True(Shown("cars3") && Shown("RightArrow"));
        Assert.Equal("10000 Coins", Text("car_rates"));
    }

    [Fact]
    public void Buy_a_car_spends_the_saved_coins()
    {
        PlayerPrefs.SetFloat("highscore", 7000);
        Host.Start("carselection");
        Do("tap CounterRight", "tap CounterRight", "tap btn_buy");
        Assert.Equal(1, PlayerPrefs.GetInt("car3"));
        // Two right taps select cars2, saved as car3, priced 5000: 7000 minus 5000 leaves 2000,
        // and the coin label shows the same figure.
        Assert.Equal(2000, PlayerPrefs.GetFloat("highscore"));
        Assert.Equal("2000", Text("highscoretext"));
        Assert.True(Shown("purchasesccessfully"));
        // The success panel closes within two seconds, and the buy button stays hidden because the
        // car is now owned.
        Do("wait 2");
        Assert.False(Shown("purchasesccessfully") || Shown("buy"));
        Do("tap buyCoins");
        Assert.True(Shown("purchasesPanel"));
        Do("tap backpanel");
        Assert.False(Shown("purchasesPanel"));
        Do("tap next");
        Assert.Equal("levelselection", Scene);
        Host.Start("carselection");
        Do("tap back");
        Assert.Equal("MainMenu", Scene);
        // Going back to the menu from car selection shows the "back press" full-screen ad.
        Assert.Equal("back press", Ads.fullScreenAd);
    }

    [Fact]
    public void Free_coins_says_no_video_is_available()
    {
        Host.Start("carselection");
        Do("tap WatchVideo");
        Assert.True(Shown("vedioNotAvailablePanel"));
        // The panel is still up at 1.4 seconds and gone by 1.6, so it closes itself somewhere in
        // between; ok closes it at once.
        Do("wait 1.4");
        Assert.True(Shown("vedioNotAvailablePanel"));
        Do("wait 0.2");
        Assert.False(Shown("vedioNotAvailablePanel"));
        Do("tap WatchVideo", "tap ok");
        Assert.False(Shown("vedioNotAvailablePanel"));
        // No video is played, so the coins stay at the 0 left by the cleared saved values.
        Assert.Equal(0, PlayerPrefs.GetFloat("highscore"));
    }

    [Fact]
    public void Level_selection_shows_locks_pages_and_starts_the_level_picked()
    {
        PlayerPrefs.SetInt("l1", 1);
        levelselection.lvl5 = true;
        Host.Start("levelselection");
        // Finishing l1 opens lock2 only; lock3 stays because l2 is not saved.
        Assert.False(Shown("lock2"));
        Assert.True(Shown("lock3"));
        // Previous on the first page keeps panel1 shown.
        Do("tap previous");
        Assert.True(Shown("panel1"));
        Do("tap next");
        Assert.True(Shown("panel2") && !Shown("panel1"));
        // Two more taps from panel2 still show panel3, so next does not move past that page.
        Do("tap next", "tap next");
        Assert.True(Shown("panel3") && !Shown("panel2"));
        Do("tap previous");
        Assert.True(Shown("panel2") && !Shown("panel3"));
        Do("tap level2");
        Assert.True(Shown("loading"));
        // The level scene loads between 1.9 and 2.1 seconds after the tap, while a loading screen
        // shows.
        Do("wait 1.9");
        Assert.Equal("levelselection", Scene);
        Do("wait 0.2");
        Assert.Equal("gameplay", Scene);
        // Reads every public static field of levelselection as a bool and keeps those set to true;
        // only lvl2 may remain.
        Assert.Equal(new[] { "lvl2" }, typeof(levelselection).GetFields().Where(f => f.IsStatic && (bool)f.GetValue(null)).Select(f => f.Name));
        Host.Start("levelselection");
        Do("tap back");
        Assert.Equal("carselection", Scene);
    }

    [Fact]
    public void Start_a_level_with_the_car_bought_and_placed_for_it()
    {
        PlayerPrefs.SetFloat("highscore", 5000);
        Host.Start("carselection");
        // Buys the third car with exactly 5000 coins, then plays level 2, which must place cars2
        // in scene1 at level 2's start pose.
        Do("tap CounterRight", "tap CounterRight", "tap btn_buy", "tap next", "tap level2", "wait 2");
        Assert.True(Shown("cars2") && Shown("level2") && Shown("scene1"));
        Assert.False(Shown("cars0") || Shown("level1") || Shown("scene2"));
        Assert.Equal(new Vector3(10.82f, 0, 24.69f), GameObject.FindWithTag("Player").transform.position);
        Assert.Equal(270, GameObject.FindWithTag("Player").transform.eulerAngles.y);
        // The crash counter starts at "0" on a new level.
        Assert.Equal("0", Text("collisiontxt"));
    }

    [Fact]
    public void Park_with_four_tyres_in_the_bay_drains_the_health_bar_and_completes()
    {
        Level(1);
        Do("enter tyre1", "enter tyre2", "enter tyre3");
        // Three tyres in the bay are not enough; the health bar appears only when the fourth
        // enters, and the bay's block is then swapped for finalblock.
        Assert.False(Shown("hb"));
        Do("enter tyre4");
        Assert.True(Shown("hb") && Shown("finalblock"));
        Assert.False(Shown("block"));
        Do("wait 0.5");
        // After half a second the bar has drained but not emptied, so its fill lies between 0.01
        // and 0.5.
        Assert.InRange(Find<Image>().fillAmount, 0.01f, 0.5f);
        Do("exit tyre1");
        // Losing one tyre keeps the bar up; it hides, and health resets to 100, only after all
        // four have left.
        Assert.True(Shown("hb") && Shown("finalblock"));
        Do("exit tyre2", "exit tyre3", "exit tyre4");
        Assert.False(Shown("hb") || Shown("finalblock"));
        Assert.True(Shown("block"));
        Assert.Equal(100, healthbar.health);
        Park();
        Assert.Equal("failcomplete", Scene);
    }

    [Fact]
    public void Crashes_count_once_per_contact_and_the_third_fails()
    {
        Level(1);
        // A second hit during the same contact does not count, so the counter shows 1 until part
        // accident ends that contact.
        Do("hit accident", "hit accident");
        Assert.Equal("1", Text("collisiontxt"));
        Assert.True(Shown("danger"));
        Assert.True(Find<AudioSource>().enabled);
        // Ending the contact hides the danger sign and disables the crash audio source.
        Do("part accident");
        Assert.False(Shown("danger") || Find<AudioSource>().enabled);
        Do("hit accident", "part accident");
        Assert.Equal("2", Text("collisiontxt"));
        // The third counted crash fails the level at once and loads the result scene with the fail
        // panel.
        Do("hit accident");
        Assert.Equal("failcomplete", Scene);
        Assert.True(Shown("fail") && !Shown("complete"));
        Do("tap home");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void A_completed_level_adds_its_score_to_the_total_and_unlocks_the_next()
    {
        PlayerPrefs.SetFloat("highscore", 800);
        Level(4);
        Park();
        Assert.Equal("failcomplete", Scene);
        Assert.True(Shown("complete") && !Shown("fail"));
        Assert.Equal("levelcomplete", Ads.fullScreenAd);
        // With no crashes, finishing level 4 adds 500 to the saved 800, giving 1300, and saves l4.
        Assert.Equal(1300, PlayerPrefs.GetFloat("highscore"));
        Assert.Equal(1, PlayerPrefs.GetInt("l4"));
        Host.Start("levelselection");
        // Saving l4 opens lock5, while lock6 stays locked.
        Assert.False(Shown("lock5"));
        Assert.True(Shown("lock6"));
    }

    [Fact]
    public void Result_screen_restarts_rates_and_moves_on_to_the_next_level()
    {
        Level(1);
        Park();
        Do("tap rate");
        Assert.EndsWith("YOUR_PACKAGE_NAME", Application.openedURL);
        Do("tap restart");
        Assert.True(Scene == "gameplay" && Shown("level1"));
        Park();
        Do("tap next");
        Assert.True(Shown("loading"));
        // Next sets lvl2 and clears lvl1 before the new scene loads, which happens within 1.5
        // seconds.
        Assert.True(levelselection.lvl2 && !levelselection.lvl1);
        Do("wait 1.5");
        Assert.True(Scene == "gameplay" && Shown("level2") && !Shown("level1"));
    }

    [Fact]
    public void Markers_show_their_message_for_two_seconds_and_go()
    {
        Level(5);
        Do("enter Finish");
        Assert.True(Shown("tkimg"));
        // The first entry removes the Finish marker, so a second entry finds nothing. Host.Run is
        // called directly here because Do would fail on the error it returns.
        Assert.Equal("error: nothing tagged 'Finish' here", Host.Run("enter Finish"));
        Do("enter reversepark");
        Assert.True(Shown("rpt"));
        // Both marker messages hide within two seconds of showing.
        Do("wait 2");
        Assert.False(Shown("tkimg") || Shown("rpt"));
        Do("enter rp");
        Assert.True(Shown("cubeblockl5"));
        // Entering rp raises level 5's barrier and removes the rp marker itself.
        Assert.False(GameObject.FindWithTag("rp"));
    }

    [Fact]
    public void Pause_slows_time_and_resume_restart_and_home_leave_it()
    {
        Level(3);
        Do("tap pause");
        Assert.True(Shown("pausepanel"));
        Assert.Equal("Pause", Ads.fullScreenAd);
        var time = Time.time;
        Do("wait 1");
        // One real second of waiting advances game time by about 0.01 seconds, which means the
        // pause runs time at 1% of normal.
        Assert.Equal(0.01f, Time.time - time, 3);
        Do("tap resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("pausepanel"));
        Do("tap pause", "tap restart");
        // Restart from the pause panel reloads the same level at normal speed with the panel
        // closed.
        Assert.True(Scene == "gameplay" && Shown("level3") && !Shown("pausepanel"));
        Assert.Equal(1, Time.timeScale);
        Do("tap home");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void Camera_orbits_the_car_faster_while_dragged()
    {
        Level(1);
        var camera = Camera.main.transform;
        var car = GameObject.FindWithTag("Player").transform.position;
        var distance = Vector3.Distance(camera.position, car);
        var angle = camera.eulerAngles.y;
        Do("wait 1");
        // Turned keeps the drift within 0 to 360 degrees across a wrap: for example, from 350 to
        // 10 gives 20.
        var drift = Turned(angle, camera.eulerAngles.y);
        Assert.InRange(drift, 1, 16);
        // The camera orbits at a fixed distance, so the car must stay at the centre of that orbit.
        Assert.Equal(distance, Vector3.Distance(camera.position, car), 3);
        angle = camera.eulerAngles.y;
        Do("drag 2");
        Assert.InRange(Turned(angle, camera.eulerAngles.y), 0.5f, 1);
        // While dragged, the field of view narrows below 60, then returns to about 60 within five
        // seconds.
        Assert.InRange(Camera.main.fieldOfView, 50, 59.9f);
        Do("wait 5");
        Assert.InRange(Camera.main.fieldOfView, 59.5f, 60);
    }

    [Fact]
    public void Siren_flashes_both_light_groups_and_the_headlights()
    {
        Level(1);
        var siren = Find<OBDAVIO_LightsSiren>();
        float Brightest(Light[] lights) => lights.Max(light => light.intensity);
        float group1 = 0, group2 = 0, head = 0;
        // Records the highest intensity each light group reaches over 250 frames of about 1/60
        // second each, roughly 4.2 seconds in all.
        for (int frame = 0; frame < 250; frame++)
        {
            Do("wait 0.0167");
            group1 = Math.Max(group1, Brightest(siren.lightGroup1));
            group2 = Math.Max(group2, Brightest(siren.lightGroup2));
            head = Math.Max(head, Brightest(siren.headLights));
        }
        Assert.True(group1 > 2 && group2 > 2 && head > 2);
        // Even at its peak, the first group stays within an intensity of 0 to 3.
        Assert.InRange(Brightest(siren.lightGroup1), 0, 3);
        // Flash mode without the siren relights only the first group after both groups are zeroed;
        // the second stays dark.
        siren.sirenOn = false;
        siren.flashLightsOn = true;
        foreach (var light in siren.lightGroup1.Concat(siren.lightGroup2))
            light.intensity = 0;
        Do("wait 1.1");
        Assert.Equal(0, Brightest(siren.lightGroup2));
        Assert.True(siren.lightGroup1.All(light => light.intensity > 0));
    }

    [Fact]
    public void Props_spin_and_take_their_colour_from_the_player()
    {
        Level(13);
        var spin = Find<Rotate>().transform;
        var turn = Find<rotate>().transform;
        var wheel = Find<wheelrotation>().transform;
        float spun = spin.eulerAngles.y, turned = turn.eulerAngles.y, rolled = wheel.eulerAngles.x;
        Do("wait 1");
        // Per second of play, the Rotate prop turns 100 degrees, the rotate prop 90, and the wheel
        // rolls 300 about x.
        Assert.Equal(100, Turned(spun, spin.eulerAngles.y), 1);
        Assert.Equal(90, Turned(turned, turn.eulerAngles.y), 1);
        Assert.Equal(300, Turned(rolled, wheel.eulerAngles.x), 1);
        var paint = Find<clrchnge>().GetComponent<Renderer>().material;
        Do("hit accident");
        // Hitting an object that is not the player leaves the colour as it was; only a hit by
        // Player paints it red.
        Assert.NotEqual(Color.red, paint.color);
        Do("hit Player");
        Assert.Equal(Color.red, paint.color);
    }

    [Fact]
    public void AI_cars_loop_their_route_until_a_collide_trigger_stops_them()
    {
        Level(13);
        var car = Find<BezierMover>().transform;
        var start = car.position;
        Do("wait 8");
        // The AI car has moved more than 5 units after 8 seconds and is back within 0.1 of its
        // start after 16, so its route loops.
        Assert.True(Vector3.Distance(start, car.position) > 5);
        Do("wait 8");
        Assert.True(Vector3.Distance(start, car.position) < 0.1f);
        var routes = Object.FindObjectsOfType<AIWayPoints>();
        Assert.Equal(new Vector3(0, 0, 20), routes[1].waypoints[0].position);
        // The gizmo lines include a segment from that waypoint back to the origin.
        Assert.Contains((new Vector3(0, 0, 20), new Vector3(0, 0, 0)), Gizmos.lines);
        Do("enter collide");
        var stopped = car.position;
        Do("wait 1");
        // After the collide trigger the car stays exactly where it stopped.
        Assert.Equal(stopped, car.position);
    }

    [Fact]
    public void Log_viewer_writes_what_the_scripts_print()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Console output is global, so it is redirected only for this test. The finally block
        // restores it even if Level or Park fails an assertion.
        Console.SetOut(output);
        try
        {
            Level(4);
            Park();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("log: 123", output.ToString());
    }
}
