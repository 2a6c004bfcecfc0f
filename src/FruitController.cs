/*
 * Keeps one count shared by all fruits, not one per object.
 */
using UnityEngine;

public class FruitController : MonoBehaviour {

	public static int count;
}
