using UnityEngine;

public class SkillMono : MonoBehaviour {

    Animator anims;
    public AudioClip sound;

	// Use this for initialization
	void Start () {
        // Requires a child named "Anims" that has an Animator. Without it, Start throws.
        anims = transform.Find("Anims").GetComponent<Animator>();
        // The sound only plays in the adventure view.
        if (sound != null) { SoundBase.Instance.PlayFightingSound(sound); }
        anims.speed = 1.6f;
	}
	
	// Update is called once per frame
	void Update () {
        // The effect removes itself once the first layer reaches 95% of its current state. At
        // speed 1.6 this comes sooner than the clip's own length.
        if (anims.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.95f)
        {
            Destroy(gameObject);
        }
	}
}
