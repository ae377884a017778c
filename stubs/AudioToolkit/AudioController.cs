// Stand-in for the audio toolkit's AudioController (plain; no sound is made): it keeps what is
// playing and paused, and each category's volume. A category's audio items are set in
// AudioCategories; an audio of no listed category plays uncategorised.
using System.Collections.Generic;
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    /// <summary>The instance in the scene, or null.</summary>
    public static T DoesInstanceExist() { return FindObjectOfType<T>(); }
}

[System.Serializable]
public class AudioCategory
{
    public string Name;
    public float Volume = 1f;
    public string[] AudioItems;
}

public class AudioObject
{
    public string audioID;
    public string category;
    public bool paused;
    public Transform parent;
}

public class AudioController : SingletonMonoBehaviour<AudioController>
{
    public List<AudioCategory> AudioCategories = new List<AudioCategory>();
    readonly List<AudioObject> playing = new List<AudioObject>();

    static AudioController Current { get { return DoesInstanceExist(); } }

    public static AudioCategory GetCategory(string name)
    {
        var c = Current.AudioCategories.Find(a => a.Name == name);
        if (c == null) Current.AudioCategories.Add(c = new AudioCategory { Name = name, AudioItems = new string[0] });
        return c;
    }

    public static AudioObject Play(string audioID, Transform parentObj)
    {
        var category = Current.AudioCategories.Find(a => System.Array.IndexOf(a.AudioItems, audioID) >= 0);
        var o = new AudioObject { audioID = audioID, category = category != null ? category.Name : null, parent = parentObj };
        Current.playing.Add(o);
        return o;
    }

    public static bool Stop(string audioID) { return Current.playing.RemoveAll(o => o.audioID == audioID) > 0; }
    public static bool IsPlaying(string audioID) { return Current.playing.Exists(o => o.audioID == audioID && !o.paused); }
    public static List<AudioObject> GetPlayingAudioObjects() { return new List<AudioObject>(Current.playing); }

    static void SetPaused(string category, bool paused)
    {
        foreach (var o in Current.playing) if (category == null || o.category == category) o.paused = paused;
    }

    public static void PauseCategory(string categoryName) { SetPaused(categoryName, true); }
    public static void UnpauseCategory(string categoryName) { SetPaused(categoryName, false); }
    public static void StopAll() { Current.playing.Clear(); }
    public static void PauseAll() { SetPaused(null, true); }
    public static void UnpauseAll() { SetPaused(null, false); }
}
