using UnityEngine;

/// <summary>
/// Starts and stops looping sounds on the attached audio source
/// </summary>
public class SoundEvents : MonoBehaviour {

	/// <summary>
	/// Play a loop of a sound
	/// </summary>
	public void PlayLoopingSound() {
        // Expects an AudioSource on this GameObject. Loop is set before Play so the clip repeats.
        gameObject.GetComponent<AudioSource>().loop = true;
        gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Stop a loop of a sound
	/// </summary>
	public void StopLoopingSounds() {
		gameObject.GetComponent<AudioSource>().loop = false;
		gameObject.GetComponent<AudioSource>().Stop();
	}
}
