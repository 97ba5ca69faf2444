/*
 * Plays sound effects through a required AudioSource and keeps a static Instance that is updated
 * on every Awake. An object at the scene root is moved under the main camera. Fight effects play
 * only while the view type, set through the write-only viewType property, is adventure. SkillMono
 * relies on this for skill sounds.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundBase : MonoBehaviour
{
    private CUR_VIEW_TYPE _viewType;
    public static SoundBase Instance;

    public AudioClip click;
    public AudioClip openShop;
    public AudioClip forge;
    public AudioClip sell;
    public AudioClip Point;
    public AudioClip roleUp;
    public AudioClip upStar;
    public AudioClip clickUp;
    public AudioClip stren;
    public AudioClip openBox;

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
            // PlayOneShot lets overlapping effects sound together instead of replacing the current
            // clip as MusicBase does.
            audio.PlayOneShot(sound);
        }
    }

    public void PlayFightingSound(AudioClip sound)
    {
        if(_viewType == CUR_VIEW_TYPE.adventure)
        {
            PlaySound(sound);
        }
    }

    public void Mute(bool value)
    {
        audio.mute = value;
    }

    public CUR_VIEW_TYPE viewType
    {
        set { _viewType=value; }
    }
}
