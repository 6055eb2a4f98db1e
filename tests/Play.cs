using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example host, from empty saved values.</summary>
public abstract class Play
{
    protected Play()
    {
        PlayerPrefs.DeleteAll();
        AdsManager.Instance.fullScreenAd = null;
    }

    protected static string Scene => Application.loadedLevelName;
    protected static AdsManager Ads => AdsManager.Instance;

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands)
            Assert.Null(Host.Run(command));
    }

    /// <summary>Picks level n on the level selection screen and waits for it to start.</summary>
    protected static void Level(int n)
    {
        Host.Start("levelselection");
        Do($"tap level{n}", "wait 2");
        Assert.Equal("gameplay", Scene);
    }

    /// <summary>All four tyres into the bay, then time for the health bar to drain.</summary>
    protected static void Park() => Do("enter tyre1", "enter tyre2", "enter tyre3", "enter tyre4", "wait 1");

    protected static bool Shown(string name) => Object.FindObjectsOfType<GameObject>().Any(o => o.name == name);

    protected static string Text(string name) =>
        Object.FindObjectsOfType<Text>().FirstOrDefault(t => t.enabled && t.gameObject.name == name)?.text;

    protected static T Find<T>() where T : Object => Object.FindObjectsOfType<T>().First();

    /// <summary>How far an angle has turned, within 0 to 360 degrees.</summary>
    protected static float Turned(float before, float after) => ((after - before) % 360 + 360) % 360;
}
