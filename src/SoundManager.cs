/*
 * Plays clips from an inspector list, looked up by name, through this GameObject's AudioSource,
 * with spatialBlend set to 0 for 2D or 1 for 3D. Awake stores this component in the static
 * instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour {

    public static SoundManager instance;

    [System.Serializable]
    public class GameSounds
    {
        public string soundName;
        public AudioClip sound;
    }

    public List<GameSounds> gameSounds = new List<GameSounds>();

    void Awake()
    {
        instance = this;
    }

    public void PlaySound(string name, bool sound2D)
    {
        if (sound2D)
            GetComponent<AudioSource>().spatialBlend = 0;
        else
            GetComponent<AudioSource>().spatialBlend = 1;

        for (int i = 0; i < gameSounds.Count; i++)
        {
            // The loop does not stop at the first match, so every entry with that name is played.
            if (name == gameSounds[i].soundName)
                GetComponent<AudioSource>().PlayOneShot(gameSounds[i].sound);
        }
    }
}
