using UnityEngine;

/// <summary>
/// Plays the game's sounds, each clip loaded from "Sounds/<name>".
/// </summary>
public class SoundManager : MonoBehaviour {

	public void PlaySparkleSound () {
		Play ( "sparkle" );
	}

	public void PlayButtonClickSound () {
		Play ( "click" );
	}

	private void Play ( string clip ) {
		AudioSource source = gameObject.GetComponent<AudioSource> () ?? gameObject.AddComponent<AudioSource> ();
		source.PlayOneShot ( Resources.Load ( "Sounds/" + clip ) as AudioClip );
	}
}
