using UnityEngine;

public static class TheirSingleton<T> where T : Component {

	private static T instance;

	/// <summary>
	/// The one T, made on its own GameObject the first time it is asked for.
	/// </summary>
	public static T Instance {
		get { return instance ??= new GameObject ( typeof ( T ).Name ).AddComponent<T> (); }
	}
}
