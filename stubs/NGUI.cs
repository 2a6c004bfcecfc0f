// A plain stand-in for NGUI, which can't run here: only the members this project calls.
using UnityEngine;

public class UITexture : Behaviour {
	private Texture texture;
	public Texture mainTexture { get => texture; set => gameObject.Print ( "shows " + ( ( texture = value )?.name ?? "nothing" ) ); }

	// Shows the texture at its own size: scale one.
	public void MakePixelPerfect () {
		if ( texture != null ) {
			gameObject.transform.localScale = Vector3.one;
		}
	}
}

public class TweenScale : Behaviour { }

public class TweenAlpha : Behaviour {
	public void PlayForward () => enabled = true;
}
