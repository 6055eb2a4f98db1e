/*
 * Covers the rules behind the jobs as theories and single cases. These include each car's price
 * limit, which locks a finished level opens, the fallback car, the wheels turned on certain
 * levels, scene2 levels, multi-bay levels, crash penalties, rp barriers and the last level. Each
 * case starts from empty saved values and uses Level and Park from Play to reach gameplay.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests : Play
{
    [Theory]
    [InlineData(1, "car2", 2000)]
    [InlineData(2, "car3", 5000)]
    [InlineData(3, "car4", 10000)]
    [InlineData(4, "car5", 15000)]
    public void Each_car_costs_its_price_and_too_little_buys_nothing(int steps, string key, int price)
    {
        // One coin short must refuse the purchase and leave both the car key and the coins
        // unchanged; for example, with steps 2 and price 5000, 4999 is refused and exactly 5000
        // buys the car and leaves 0.
        PlayerPrefs.SetFloat("highscore", price - 1);
        Host.Start("carselection");
        Do(Enumerable.Repeat("tap CounterRight", steps).Append("tap btn_buy").ToArray());
        Assert.True(Shown("unAableToPurchase"));
        Assert.Equal(0, PlayerPrefs.GetInt(key));
        Assert.Equal(price - 1, PlayerPrefs.GetFloat("highscore"));
        Do("wait 2");
        Assert.False(Shown("unAableToPurchase"));
        PlayerPrefs.SetFloat("highscore", price);
        Host.Start("carselection");
        Do(Enumerable.Repeat("tap CounterRight", steps).Append("tap btn_buy").ToArray());
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal(0, PlayerPrefs.GetFloat("highscore"));
        // Tapping buy again on a car already owned shows no refusal panel.
        Do("tap btn_buy");
        Assert.False(Shown("unAableToPurchase"));
    }

    [Fact]
    public void Each_finished_level_opens_only_the_lock_of_the_level_after_it()
    {
        // Saves only the odd levels 1 to 29, so every even lock opens and every odd lock stays;
        // for example, l1 opens lock2, but lock3 stays because l2 is not saved.
        for (int n = 1; n < 30; n += 2)
            PlayerPrefs.SetInt("l" + n, 1);
        Host.Start("levelselection");
        for (int n = 2; n <= 30; n++)
            Assert.Equal(n % 2 == 1, Shown("lock" + n));
    }

    [Fact]
    public void A_car_picked_but_not_owned_falls_back_to_car_0()
    {
        Host.Start("carselection");
        // cars1 is selected but not bought, so gameplay places cars0 instead.
        Do("tap CounterRight", "tap next", "tap level1", "wait 2");
        Assert.True(Shown("cars0") && !Shown("cars1"));
    }

    [Theory]
    [InlineData(13, "t1", "t8")]
    [InlineData(25, "t9", "t12")]
    [InlineData(30, "t13", "t16")]
    public void Levels_13_25_and_30_turn_their_wheels(int level, string first, string last)
    {
        Level(level);
        var turning = Object.FindObjectsOfType<wheelrotation>().Where(w => w.enabled).Select(w => w.gameObject.name).ToArray();
        Assert.Equal(new[] { first, last }, new[] { turning.First(), turning.Last() });
        // Level 13 turns eight wheels, t1 to t8; levels 25 and 30 turn four each.
        Assert.Equal(4 * (level == 13 ? 2 : 1), turning.Length);
    }

    [Fact]
    public void Levels_from_21_play_in_scene2_from_its_start_pose()
    {
        Level(22);
        Assert.True(Shown("scene2") && Shown("level22") && !Shown("scene1"));
        // Level 22 loads scene2 instead of scene1 and places the car at that scene's start pose.
        Assert.Equal(new Vector3(-53.94f, 20.485f, -7.52f), GameObject.FindWithTag("Player").transform.position);
    }

    [Theory]
    [InlineData(2, "secondparkl2")]
    [InlineData(12, "secondparkl12", "thirdparkl12")]
    public void Multi_bay_levels_open_each_next_bay_and_complete_after_the_last(int level, params string[] bays)
    {
        Level(level);
        foreach (var bay in bays)
        {
            Park();
            Assert.Equal("gameplay", Scene);
            // Each bay but the last keeps gameplay running, shows the next bay and the nextpark
            // message for two seconds, and hides the health bar.
            Assert.True(Shown(bay) && Shown("nextpark") && !Shown("hb"));
            Do("wait 2");
            Assert.False(Shown("nextpark"));
        }
        Park();
        Assert.Equal("failcomplete", Scene);
        // Only the final bay finishes the level and saves its l key; level 12 therefore needs
        // three parks.
        Assert.Equal(1, PlayerPrefs.GetInt("l" + level));
    }

    [Theory]
    [InlineData(1, 300)]
    [InlineData(2, 100)]
    public void Crashes_lower_the_score(int crashes, float score)
    {
        Level(1);
        for (int i = 0; i < crashes; i++)
            Do("hit accident", "part accident");
        Park();
        // Starting from 0 coins, one crash on level 1 leaves a score of 300 and two leave 100, so
        // each crash costs 200 here.
        Assert.Equal(score, PlayerPrefs.GetFloat("highscore"));
    }

    [Theory]
    [InlineData(10, "cubeblockl10")]
    [InlineData(14, "cubeblockl14")]
    [InlineData(16, "cubeblockl16")]
    [InlineData(23, "cubeblockl23")]
    [InlineData(24, "cubeblockl24")]
    [InlineData(1, null)]
    public void The_rp_marker_raises_barriers_only_on_its_levels(int level, string barrier)
    {
        Level(level);
        Do("enter rp");
        var raised = Object.FindObjectsOfType<GameObject>().Select(o => o.name).Where(name => name.StartsWith("cubeblockl"));
        // Only the named barrier may appear; level 1 raises none, so the expected list is empty.
        Assert.Equal(barrier == null ? new string[0] : new[] { barrier }, raised);
    }

    [Fact]
    public void Next_after_level_30_goes_back_to_level_selection()
    {
        Level(30);
        Park();
        Park();
        Do("tap next");
        Assert.Equal("levelselection", Scene);
        // Next after level 30 returns to level selection with lvl30 cleared.
        Assert.False(levelselection.lvl30);
    }
}
