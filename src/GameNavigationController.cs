using System.Collections.Generic;

/// <summary>
/// The screens gone through stand on a stack, the current one on top.
/// </summary>
public class GameNavigationController {

	public enum GameState { WashingScene, SpaScene, DressUpScene }

	public static GameNavigationController Instance = new GameNavigationController ();

	public int characterIndex;
	private Stack<GameState> states = new Stack<GameState> ();

	public GameState CurrentState => states.Peek ();

	public void PushPanel ( GameState state ) {
		states.Push ( state );
	}

	public void PopMenuToState ( GameState state ) {
		while ( states.Peek () != state ) {
			states.Pop ();
		}
	}
}
