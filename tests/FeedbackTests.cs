/*
 * Checks three feedback components: AudioMgr playing music and sounds through AudioController
 * categories, TurnAnimMono's timed attack and effect, and ButtonTweenAndSound's press scaling and
 * click sound. Audio builds a controller with a Music and a Sound category. Playing lists each
 * playing audio ID and marks the paused ones.
 */
using System.Collections.Generic;
using UIUtil;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class FeedbackTests : EngineTest
{
    static AudioController Audio()
    {
        var audio = new GameObject("Audio").AddComponent<AudioController>();
        audio.AudioCategories.Add(new AudioCategory { Name = "Music", AudioItems = new[] { "bgm_main", "bgm_battle" } });
        audio.AudioCategories.Add(new AudioCategory { Name = "Sound", AudioItems = new[] { "btn_sound", "hit" } });
        return audio;
    }

    static string Playing()
    {
        return string.Join(",", AudioController.GetPlayingAudioObjects().ConvertAll(o => o.audioID + (o.paused ? " paused" : "")));
    }

    [Fact]
    public void MusicSwitchesTracksAndIgnoresTheOnePlaying()
    {
        AudioMgr.Instance.PlayMusic("bgm_main");
        // With no AudioController yet, PlayMusic plays nothing and leaves curMusicName empty.
        Assert.Equal("", AudioMgr.Instance.curMusicName);
        Audio();
        AudioMgr.Instance.PlayMusic("bgm_main");
        AudioMgr.Instance.PlayMusic("bgm_main");
        // Asking for the track already playing starts no second copy.
        Assert.Equal("bgm_main", Playing());
        AudioMgr.Instance.PlayMusic("bgm_battle");
        AudioMgr.Instance.PlaySound("hit");
        // A new track replaces the old one, while sounds play alongside it.
        Assert.Equal("bgm_battle,hit", Playing());
        Assert.Equal("bgm_battle", AudioMgr.Instance.curMusicName);

        AudioMgr.Instance.PauseSound();
        Assert.Equal("bgm_battle,hit paused", Playing());
        AudioMgr.Instance.UnpauseSound();
        AudioMgr.Instance.PauseMusic();
        // Pausing and unpausing act only on their own category.
        Assert.Equal("bgm_battle paused,hit", Playing());
        AudioMgr.Instance.UnpauseMusic();
        AudioMgr.Instance.StopMusic();
        Assert.Equal("hit", Playing());
        AudioMgr.Instance.PlayMusic("bgm_battle");
        AudioMgr.Instance.StopSound("hit");
        AudioMgr.Instance.PauseAll();
        // PauseAll pauses what is left, and StopAll then ends it.
        Assert.Equal("bgm_battle paused", Playing());
        AudioMgr.Instance.StopAll();
        Assert.Equal("", Playing());
    }

    [Fact]
    public void CategoryVolumesAreSetAndRead()
    {
        Audio();
        AudioMgr.Instance.SetMusicVolume(0.3f);
        AudioMgr.Instance.SetSoundVolume(0.7f);
        Assert.Equal(0.3f, AudioMgr.Instance.GetMusicVolume());
        Assert.Equal(0.7f, AudioMgr.Instance.GetSoundVolume());
    }

    [Fact]
    public void TurnAnimPlaysTheAttackWithItsEffectThenRuns()
    {
        var hero = new GameObject("Hero");
        var skeleton = hero.AddComponent<Spine.Unity.SkeletonGraphic>();
        // The attack lasts 0.5 s and DelTime is 0.3 s. So the effect is expected gone by 0.4 s,
        // and the run animation is expected to play by 0.6 s.
        skeleton.AnimationDuration = 0.5f;
        var turn = hero.AddComponent<TurnAnimMono>();
        turn.EffectParent = new GameObject("Effects").transform;
        turn.EffectPrefab[0] = new GameObject("Slash");
        turn.DelTime = 0.3f;
        Engine.Frame();

        turn.TurnAnim(1);
        Assert.Equal("attack1", skeleton.AnimationState.GetCurrent(0).AnimationName);
        Assert.Equal("Slash(Clone)", turn.EffectParent.GetChild(0).name);
        Engine.RunUntil(() => false, 0.4f);
        Assert.Equal(0, turn.EffectParent.childCount);
        Engine.RunUntil(() => false, 0.2f);
        Assert.Equal("run", skeleton.AnimationState.GetCurrent(0).AnimationName);

        turn.TurnAnim(2);
        Assert.Equal("attack2", skeleton.AnimationState.GetCurrent(0).AnimationName);
        // Only EffectPrefab[0] was set here, and attack 2 is expected to add no effect.
        Assert.Equal(0, turn.EffectParent.childCount);
    }

    [Fact]
    public void ButtonScalesUpWhilePressedAndBackOnReleaseAndClicksPlayItsSound()
    {
        Audio();
        var go = new GameObject("Btn", typeof(Button));
        var feedback = go.AddComponent<ButtonTweenAndSound>();
        var data = new PointerEventData();
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerDownHandler);
        Engine.Frame();
        // One frame in, the scale lies between 1 and 1.1, so the press tweens up rather than
        // jumping.
        Assert.InRange(go.transform.localScale.x, 1f, 1.1f);
        Engine.RunUntil(() => false, 0.2f);
        Assert.Equal(new Vector3(1.1f, 1.1f, 1.1f), go.transform.localScale);

        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerUpHandler);
        // Release tweens the scale back to one, and the click plays btn_sound from the Sound
        // category.
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerClickHandler);
        Engine.RunUntil(() => false, 0.2f);
        Assert.Equal(Vector3.one, go.transform.localScale);
        Assert.True(AudioController.IsPlaying("btn_sound"));

        // A button that is not interactable ignores the press, so the scale stays at one.
        go.GetComponent<Button>().interactable = false;
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerDownHandler);
        Engine.RunUntil(() => false, 0.2f);
        Assert.Equal(Vector3.one, go.transform.localScale);
    }
}
