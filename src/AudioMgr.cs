/*
 * Wraps the static AudioController API behind a singleton and tracks the current music name so
 * that only one music track plays at a time. Playing music or a sound first checks that an
 * AudioController instance exists, and logs and returns if it does not. Volume and pause calls
 * address the "Music" and "Sound" categories by name.
 */
using UnityEngine;

public class AudioMgr : Singleton<AudioMgr> {

    //当前播放音乐的名称
    public string curMusicName = "";

    //播放音乐
    public void PlayMusic(string musicName) {
        AudioController instance = SingletonMonoBehaviour<AudioController>.DoesInstanceExist();
        if (instance == null) {
            Debug.Log("AudioController还没加载");
            return;
        }
        // An empty name means no music is playing. Asking for the track already playing returns
        // without restarting it, while a different track stops the old one first.
        if (curMusicName != "") {
            if (curMusicName != musicName) {
                AudioController.Stop(curMusicName);
            } else {
                return;
            }
        }

        AudioController.Play(musicName, instance.transform);
        // The name is recorded only after Play, so the early returns above leave it unchanged.
        curMusicName = musicName;
    }

    //播放音效
    public void PlaySound(string soundName) {
        AudioController instance = SingletonMonoBehaviour<AudioController>.DoesInstanceExist();
        if (instance == null) {
            Debug.Log("AudioController还没加载");
            return;
        }
        AudioController.Play(soundName, instance.transform);
    }

    public void SetMusicVolume(float volume) {
        AudioController.GetCategory("Music").Volume = volume;
    }

    public float GetMusicVolume() {
        return AudioController.GetCategory("Music").Volume;
    }

    public void SetSoundVolume(float volume) {
        AudioController.GetCategory("Sound").Volume = volume;
    }

    public float GetSoundVolume() {
        return AudioController.GetCategory("Sound").Volume;
    }

    public void StopSound(string soundName) {
        AudioController.Stop(soundName);
    }
    //暂停音效
    public void PauseSound() {
        AudioController.PauseCategory("Sound");
    }

    //重新播放暂停的音效
    public void UnpauseSound() {
        AudioController.UnpauseCategory("Sound");
    }

    public void StopMusic() {
        // Stops by the stored name, then clears it so the next PlayMusic call starts a track
        // whatever its name.
        AudioController.Stop(curMusicName);
        curMusicName = "";
    }

    public void PauseMusic() {
        AudioController.PauseCategory("Music");
    }

    public void UnpauseMusic() {
        AudioController.UnpauseCategory("Music");
    }

    public void StopAll() {
        AudioController.StopAll();
    }

    public void PauseAll() {
        AudioController.PauseAll();
    }

    public void UnpauseAll() {
        AudioController.UnpauseAll();
    }
}
