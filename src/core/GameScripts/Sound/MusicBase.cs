/*
 * Plays background music on one required AudioSource and keeps a static Instance set to the most
 * recently awakened copy. An object at the scene root is moved under the main camera at its
 * origin, so the music plays from the camera's position.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicBase : MonoBehaviour
{
    public static MusicBase Instance;

    public AudioClip home;
    public AudioClip adventure;


    public AudioClip fighting;

    AudioSource audio;
    void Awake()
    {
        audio = GetComponent<AudioSource>();
        if (transform.parent == null) 
        {
            transform.parent=Camera.main.transform;
            transform.localPosition = Vector3.zero;
        }
        Instance = this;
    }

    public void PlaySound(AudioClip sound)
    {
        if (sound != null)
        {
            // Assigning the clip replaces any track that is playing.
            audio.clip = sound;
            audio.Play();
        }
    }

    public void Mute(bool value)
    {
        audio.mute = value;
    }

    public void StopSound()
    {
        audio.Stop();
    }
}
