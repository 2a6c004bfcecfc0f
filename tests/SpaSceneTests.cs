/*
 * Opens the spa screen through Program.Open and checks it only by what the stubs expose: shown
 * flags, enabled components, texture names and the navigation state. The navigation Instance,
 * FruitController.count and the MonoBehaviour clock and queue are static, so each test opens a
 * fresh screen but keeps their state from earlier tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static GameNavigationController;

public class SpaSceneTests {

	/// <summary>
	/// Reads enabled on the first component of type T; a missing component throws instead of
	/// failing the assert.
	/// </summary>
	private static bool On<T> ( GameObject go ) where T : Behaviour => go.GetComponent<T> ().enabled;

	[Fact]
	public void OpensOnTheGirlWithOnlyTheScrubUnlocked () {
		// Set to a nonzero value first so the check below proves opening resets it.
		FruitController.count = 4;
		SpaScene spa = Program.Open ( 2 );
		foreach ( GameObject go in new[] { spa.girlBody, spa.girlEyes, spa.girlBlinkEye, spa.girlLips, spa.girlHair, spa.girlDress } ) {
			Assert.StartsWith ( "Spa/Girl_2/", go.GetComponent<UITexture> ().mainTexture.name );
			Assert.Equal ( 0.5f, go.transform.localScale.x );
		}
		Assert.True ( FruitController.count == 0 && !On<BoxCollider> ( spa.faceMaskBtn ) && !On<BoxCollider> ( spa.fruitsBtn ) );
	}

	[Fact]
	public void TheClosedEyeShowsFor02SecondsEvery27 () {
		GameObject eye = Program.Open ( 1 ).girlBlinkEye;
		// Pass takes lengths, not times, so the eye is read 0.1, 0.2, 2.6 and 2.7 seconds after
		// opening: shown, hidden, hidden, shown.
		Assert.Equal ( new[] { true, false, false, true }, new[] { 0.1f, 0.1f, 2.4f, 0.1f }.Select ( time => { MonoBehaviour.Pass ( time ); return eye.activeSelf; } ) );
	}

	/// <summary>
	/// Clicks a tool by method name, as the console loop does, then finishes it and waits two
	/// seconds for the particles to stop.
	/// </summary>
	private static void Step ( SpaScene spa, string tool, GameObject button, params GameObject[] shown ) {
		spa.SendMessage ( tool + "Clicked" );
		Assert.True ( shown.All ( go => go.activeSelf ) && !On<BoxCollider> ( button ) );
		spa.ToolsApplyDone ( tool );
		ParticleEmitter particles = spa.shiningParticles.GetComponent<ParticleEmitter> ();
		Assert.True ( particles.emit && !spa.progressBar.activeSelf );
		MonoBehaviour.Pass ( 2 );
		Assert.False ( particles.emit );
	}

	[Fact]
	public void EachFinishedStepUnlocksTheNext () {
		SpaScene spa = Program.Open ( 1 );
		// A tool outside the sequence must not start the mask button's pulse.
		spa.ToolsApplyDone ( "Hair" );
		Assert.False ( On<TweenScale> ( spa.faceMaskBtn ) );
		Step ( spa, "FaceScrub", spa.faceScrubBtn, spa.faceScrubApplier, spa.progressBar, spa.handPointer );
		Assert.True ( On<BoxCollider> ( spa.faceMaskBtn ) && On<TweenScale> ( spa.faceMaskBtn ) );
		Step ( spa, "FaceMask", spa.faceMaskBtn, spa.faceMaskApplier, spa.progressBar );
		Assert.True ( On<BoxCollider> ( spa.fruitsBtn ) && On<TweenScale> ( spa.fruitsBtn ) );
		Step ( spa, "Fruits", spa.fruitsBtn, spa.fruitsGrid, spa.handPointer2 );
		Assert.True ( On<TweenAlpha> ( spa.toolsGrid ) && spa.nextBtn.activeSelf && !spa.fruits.Any ( On<BoxCollider> ) );
	}

	[Fact]
	public void NextGoesToDressingUpAndPreviousBackToWashing () {
		SpaScene spa = Program.Open ( 1 );
		spa.NextBtnClicked ();
		Assert.Equal ( GameState.DressUpScene, Instance.CurrentState );
		spa.PreviousBtnClicked ();
		Assert.Equal ( GameState.WashingScene, Instance.CurrentState );
	}
}
