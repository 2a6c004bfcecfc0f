// Plays Unity's part: builds the spa screen as its scene would, starts it, then takes typed lines.
using System;
using UnityEngine;
using static GameNavigationController;

public static class Program {

	// Gives each named field of the screen an object of that name, as the scene does.
	private static void Fill ( SpaScene spa, string names, bool shown, float scale, params Type[] components ) {
		foreach ( string name in names.Split ( ' ' ) ) {
			GameObject go = new GameObject ( name, components ) { activeSelf = shown, transform = { localScale = new ( scale, scale, 1 ) } };
			typeof ( SpaScene ).GetField ( name ).SetValue ( spa, go );
		}
	}

	// Opens the girl's spa screen from washing; only the scrub button pulses at first.
	public static SpaScene Open ( int characterIndex ) {
		Instance.characterIndex = characterIndex;
		Instance.PushPanel ( GameState.WashingScene );
		Instance.PushPanel ( GameState.SpaScene );
		SpaScene spa = new GameObject ( "SpaScene" ).AddComponent<SpaScene> ();
		Fill ( spa, "girlBody girlEyes girlBlinkEye girlLips girlHair girlDress", true, 0.5f, typeof ( UITexture ) );
		Fill ( spa, "faceScrubBtn faceMaskBtn fruitsBtn", true, 1, typeof ( BoxCollider ), typeof ( TweenScale ) );
		Fill ( spa, "toolsGrid", true, 1, typeof ( TweenAlpha ) );
		Fill ( spa, "shiningParticles", true, 1, typeof ( ParticleEmitter ) );
		Fill ( spa, "faceScrubApplier faceMaskApplier fruitsGrid nextBtn handPointer handPointer2 progressBar", false, 1 );
		spa.faceMaskBtn.GetComponent<TweenScale> ().enabled = false;
		spa.fruitsBtn.GetComponent<TweenScale> ().enabled = false;
		spa.toolsGrid.GetComponent<TweenAlpha> ().enabled = false;
		spa.fruits = new[] { new GameObject ( "apple", typeof ( BoxCollider ) ), new GameObject ( "kiwi", typeof ( BoxCollider ) ) };
		spa.SendMessage ( "Start" );
		return spa;
	}

	public static void Main ( string[] args ) {
		SpaScene spa = Open ( int.Parse ( args[0] ) );
		for ( string line; ( line = Console.ReadLine () ) != null; ) {
			string[] words = line.Split ( ' ' );
			if ( words[0] == "wait" ) {
				MonoBehaviour.Pass ( float.Parse ( words[1] ) );
			} else {
				spa.SendMessage ( words[0], words.Length > 1 ? words[1] : null );
			}
			Console.WriteLine ( "screen: " + Instance.CurrentState );
		}
	}
}
