using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the example's game scene on a temporary PlayerPrefs file and plays it as a player would.
public abstract class SceneTest : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    protected GameScene s;

    protected SceneTest() => Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);

    // Saved values ("key value") go into the PlayerPrefs file before the scene is built.
    protected GameScene Build(params string[] saved)
    {
        File.AppendAllLines(prefs, saved.Select(line => line.Replace(' ', '\t')));
        UnityEngine.Random.InitState(7);
        s = GameScene.Build();
        return s;
    }

    protected GameScene Open(params string[] saved)
    {
        Build(saved);
        s.Wait(1.1f);
        return s;
    }

    // PLAY with the tutorial already done.
    protected GameScene Play(params string[] saved)
    {
        Open(saved.Append("ilkGiris 1").ToArray());
        Click("play");
        return s;
    }

    protected void Click(string button) => Assert.Null(s.Click(button));

    protected int Saved(string key) =>
        File.ReadLines(prefs).Where(l => l.StartsWith(key + "\t")).Select(l => int.Parse(l.Split('\t')[1])).LastOrDefault();

    protected string[] Panels => s.Panels();

    protected float Z => s.player.transform.position.z;
    protected float Angle => s.player.transform.eulerAngles.z;

    protected void ClearTraffic()
    {
        foreach (var t in Engine.FindAll<trafik_sistemi>().Where(t => t.gameObject.activeInHierarchy)) UnityEngine.Object.Destroy(t.gameObject);
        s.Wait(0.01f);
    }

    // A traffic car as yol_sonsuz places one, `ahead` units before the player at the given angle.
    protected trafik_sistemi CarAt(float ahead, float angle, int prefab = 0) =>
        UnityEngine.Object.Instantiate(s.trafficPrefabs[prefab], new Vector3(0, 0, Z + ahead), Quaternion.Euler(0, 0, angle)).GetComponent<trafik_sistemi>();

    protected trafik_sistemi Crash()
    {
        var hit = CarAt(2, Angle);
        s.Wait(0.5f);
        Assert.True(s.mg.CARPTI2);
        return hit;
    }

    public void Dispose()
    {
        File.Delete(prefs);
        Assert.Equal(0, Engine.exceptions);
    }
}
