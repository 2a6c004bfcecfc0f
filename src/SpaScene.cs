/*
 * Runs a three-step spa sequence for the chosen character. Start loads that character's body,
 * eyes, blink, lips, hair and dress textures from Resources and locks every step but the face
 * scrub. Each tool click locks its own button and shows the progress bar and an applier or the
 * fruit grid. ToolsApplyDone, called with the finished tool's name, plays a sparkle and unlocks
 * the next step. After the fruits step the next button leads to the dress-up scene. Eye blinking
 * loops through Invoke for the panel's lifetime.
 */
using UnityEngine;

public class SpaScene : BasePanel {

	public GameObject girlBody;
	public GameObject girlEyes;
	public GameObject girlBlinkEye;
	public GameObject girlLips;
	public GameObject girlHair;
	public GameObject girlDress;

	public GameObject faceScrubBtn;
	public GameObject faceMaskBtn;
	public GameObject fruitsBtn;
	public GameObject faceScrubApplier;
	public GameObject faceMaskApplier;
	public GameObject toolsGrid;
	public GameObject fruitsGrid;
	public GameObject nextBtn;

	public GameObject shiningParticles;
	public GameObject handPointer;
	public GameObject handPointer2;
	public GameObject progressBar;
	public GameObject[] fruits;

	/// <summary>
	/// MakePixelPerfect resizes the widget to the texture's native size, so the scale is saved
	/// first and restored after it; only the texture and pixel size change, not the layout scale.
	/// </summary>
	private void ChangeTex ( GameObject go, UITexture uitex, Texture tex ) {
		Vector3 scale = go.transform.localScale;
		uitex.mainTexture = tex;
		uitex.MakePixelPerfect ();
		go.transform.localScale = scale;
	}
	// Use this for initialization
	void Start () {

		// Resets the static fruit counter, so returning to this panel starts that count from zero.
		FruitController.count = 0;
		// Paths take the form Spa/Girl_<index>/<part>; with character index 2 the body comes from
		// Spa/Girl_2/body.
		ChangeTex (
			girlBody,
			girlBody.GetComponent<UITexture> (),
			Resources.Load ("Spa/Girl_" + GameNavigationController.Instance.characterIndex + "/body") as Texture
		);
		ChangeTex (
			girlEyes,
			girlEyes.GetComponent<UITexture> (),
			Resources.Load ("Spa/Girl_" + GameNavigationController.Instance.characterIndex + "/eyes") as Texture
		);
		ChangeTex (
			girlBlinkEye,
			girlBlinkEye.GetComponent<UITexture> (),
			Resources.Load ("Spa/Girl_" + GameNavigationController.Instance.characterIndex + "/blinkEye") as Texture
		);
		ChangeTex (
			girlLips,
			girlLips.GetComponent<UITexture> (),
			Resources.Load ("Spa/Girl_" + GameNavigationController.Instance.characterIndex + "/lips") as Texture
		);
		ChangeTex (
			girlHair,
			girlHair.GetComponent<UITexture> (),
			Resources.Load ("Spa/Girl_" + GameNavigationController.Instance.characterIndex + "/hairs") as Texture
		);
		ChangeTex (
			girlDress,
			girlDress.GetComponent<UITexture> (),
			Resources.Load ("Spa/Girl_" + GameNavigationController.Instance.characterIndex + "/dress") as Texture
		);
		// Only the scrub button starts clickable; ToolsApplyDone enables the later buttons in
		// order.
		faceMaskBtn.GetComponent<BoxCollider> ().enabled = false;
		fruitsBtn.GetComponent<BoxCollider> ().enabled = false;
		StartEyeBlinking ();
	}

	/// <summary>
	/// This method and BlinkEye schedule each other: the overlay shows for 0.2 s and hides for 2.5
	/// s, a 2.7 s cycle.
	/// </summary>
	private void StartEyeBlinking () {
		girlBlinkEye.SetActive(true);
		Invoke ("BlinkEye", 0.2f);
	}

	private void BlinkEye() {
		girlBlinkEye.SetActive (false);
		Invoke ("StartEyeBlinking", 2.5f);
	}

	public void ToolsApplyDone ( string tool ) {
		// Names must match exactly, and any other string does nothing. Each step turns on the next
		// button's collider and its pulsing TweenScale.
		if ( tool == "FaceScrub" ) {
			ShowSparkle();
			faceMaskBtn.GetComponent<BoxCollider> ().enabled = true;
			faceMaskBtn.GetComponent<TweenScale>().enabled = true;
			progressBar.SetActive(false);
		} else if ( tool == "FaceMask" ) {
			ShowSparkle();
			fruitsBtn.GetComponent<BoxCollider> ().enabled = true;
			fruitsBtn.GetComponent<TweenScale>().enabled = true;
			progressBar.SetActive(false);
		} else if ( tool == "Fruits" ) {
			ShowSparkle();
			progressBar.SetActive(false);
			nextBtn.SetActive(true);
			// Turns off fruit colliders so the finished step can't be repeated.
			DisableFruits ();
		}
	}

	private void ShowSparkle () {
		TheirSingleton<SoundManager>.Instance.PlaySparkleSound ();
		shiningParticles.GetComponent<ParticleEmitter> ().emit = true;
		// Each call schedules its own stop 2 s later.
		Invoke ("HideParticles", 2.0f);
	}
	
	private void HideParticles () {
		shiningParticles.GetComponent<ParticleEmitter> ().emit = false;
	}

	public void FaceScrubClicked() {
		TheirSingleton<SoundManager>.Instance.PlayButtonClickSound ();
		progressBar.SetActive(true);
		handPointer.SetActive(true);
		// Disabling the collider blocks a second click while applying.
		faceScrubBtn.GetComponent<BoxCollider> ().enabled = false;
		faceScrubApplier.SetActive(true);
		faceScrubBtn.GetComponent<TweenScale>().enabled = false;
		// The pulse tween is stopped and the scale reset to one, so the button doesn't freeze
		// mid-pulse.
		faceScrubBtn.transform.localScale = Vector3.one;
	}
	
	public void FaceMaskClicked() {
		progressBar.SetActive(true);
		TheirSingleton<SoundManager>.Instance.PlayButtonClickSound ();
		handPointer.SetActive(true);
		faceMaskBtn.GetComponent<BoxCollider> ().enabled = false;
		faceMaskApplier.SetActive (true);
		faceMaskBtn.GetComponent<TweenScale>().enabled = false;
		faceMaskBtn.transform.localScale = Vector3.one;
	}
	
	public void FruitsClicked() {
		TheirSingleton<SoundManager>.Instance.PlayButtonClickSound();
		handPointer2.SetActive(true);
		fruitsBtn.GetComponent<BoxCollider> ().enabled = false;
		// Fades the tool grid out and shows the fruit grid in its place, with the second hand
		// pointer.
		toolsGrid.GetComponent<TweenAlpha>().PlayForward();
		fruitsGrid.SetActive(true);
		fruitsBtn.GetComponent<TweenScale>().enabled = false;
		fruitsBtn.transform.localScale = Vector3.one;
	}
	
	public void NextBtnClicked() {
		TheirSingleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel (
			GameNavigationController.GameState.DressUpScene
		);
	}

	private void DisableFruits () {
		foreach (GameObject go in fruits) {
			go.GetComponent<BoxCollider>().enabled = false;
		}
	}

	public void PreviousBtnClicked() {
		GameNavigationController.Instance.PopMenuToState (
			GameNavigationController.GameState.WashingScene
		);
	}
}
