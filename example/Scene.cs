// What the scenes share: object building, frames at 1 / Application.targetFrameRate, and the
// commands both scenes take.
using System;
using System.Globalization;
using UnityEngine;

public abstract class Scene
{
    protected static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name) { activeSelf = active };
        if (parent == null) return go;
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        return go;
    }

    protected static BoxCollider Box(GameObject go, Vector3 center, Vector3 size)
    {
        var box = go.AddComponent<BoxCollider>();
        box.center = center; box.size = size; box.isTrigger = true;
        return box;
    }

    // Runs frames for the given seconds.
    public void Wait(float seconds)
    {
        double end = Engine.realTime + seconds;
        while (Engine.realTime + 0.5 / Application.targetFrameRate < end) Engine.Frame(1f / Application.targetFrameRate);
    }

    protected static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    // Runs one typed command; returns an error text, or null.
    public virtual string Command(string[] words)
    {
        if (words[0] == "wait" && words.Length == 2) { Wait(Number(words[1])); return null; }
        return "unknown command";
    }

    // What the screen would show.
    public abstract string Print();
}
