using UnityEngine;

/// <summary>
/// A screen of the game.
/// </summary>
public class BasePanel : MonoBehaviour {
}
