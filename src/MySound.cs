using UnityEngine;

/// <summary>
/// Sound effects by index, played while sound is on: 0 a click, 1 the sword, 2 a hit.
/// </summary>
public class MySound
{
    public static bool isSound = true;
    static AudioSource source;
    static AudioClip[] clips = new AudioClip[3];

    public static void load()
    {
        source = new GameObject("sound").AddComponent<AudioSource>();
        for (int i = 0; i < clips.Length; i++)
            clips[i] = Resources.Load("sound/" + i) as AudioClip;
    }

    public static void playSound(int index, float volume)
    {
        if (isSound && clips[index] != null)
            source.PlayOneShot(clips[index], volume);
    }
}
