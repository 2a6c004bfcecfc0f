// A plain stand-in for the Unity engine, which can't run here: only the members this project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Texture { public string name; }

public class AudioClip { public string name; }

public record struct Vector3 ( float x, float y, float z ) { public static Vector3 one = new ( 1, 1, 1 ); }

public class Transform { public Vector3 localScale = Vector3.one; }

public class GameObject {
	public string name;
	/// <summary>
	/// Settable here, unlike Unity, where activeSelf is read-only and only SetActive changes it.
	/// </summary>
	public bool activeSelf = true;
	public Transform transform = new ();
	private List<Component> components = new ();

	public GameObject ( string name, params Type[] types ) {
		this.name = name;
		Array.ForEach ( types, type => AddComponent ( type ) );
	}

	public void SetActive ( bool value ) => Print ( ( activeSelf = value ) ? "shown" : "hidden" );

	public void Print ( string what ) => Console.WriteLine ( name + " " + what );

	public T AddComponent<T> () where T : Component => (T) AddComponent ( typeof ( T ) );

	public Component AddComponent ( Type type ) {
		Component component = (Component) Activator.CreateInstance ( type );
		component.gameObject = this;
		components.Add ( component );
		return component;
	}

	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
}

public class Component {
	public GameObject gameObject;
}

public class Behaviour : Component {
	private bool on = true;
	public bool enabled { get => on; set => gameObject.Print ( GetType ().Name + ( ( on = value ) ? " on" : " off" ) ); }
}

public class BoxCollider : Behaviour { }

public class ParticleEmitter : Component {
	private bool on;
	public bool emit { get => on; set => gameObject.Print ( ( on = value ) ? "particles on" : "particles off" ); }
}

public class AudioSource : Behaviour {
	public void PlayOneShot ( AudioClip clip ) => gameObject.Print ( "plays " + clip.name );
}

public class MonoBehaviour : Behaviour {
	private static decimal now;
	private static List<(decimal at, MonoBehaviour target, string method)> due = new ();

	public void Invoke ( string methodName, float time ) => due.Add ( ( now + (decimal) time, this, methodName ) );

	// Lets time pass, running what falls due on the way, earliest first.
	public static void Pass ( float seconds ) {
		decimal end = now + (decimal) seconds;
		while ( due.Any ( d => d.at <= end ) ) {
			var next = due.MinBy ( d => d.at );
			due.Remove ( next );
			now = next.at;
			next.target.SendMessage ( next.method );
		}
		now = end;
	}

	/// <summary>
	/// Looks only on this component's own type, unlike Unity, whose SendMessage calls the method on
	/// every MonoBehaviour of the GameObject. A missing method is printed here rather than logged
	/// as an error.
	/// </summary>
	public void SendMessage ( string methodName, object value = null ) {
		MethodInfo method = GetType ().GetMethod ( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
		if ( method == null ) {
			Console.WriteLine ( GetType ().Name + " has no method " + methodName );
		} else {
			method.Invoke ( this, method.GetParameters ().Length == 0 ? null : new[] { value } );
		}
	}
}

public static class Resources {
	public static object Load ( string path ) {
		string file = AppContext.BaseDirectory + "Resources/" + path;
		return File.Exists ( file + ".png" ) ? new Texture { name = path } : File.Exists ( file + ".wav" ) ? new AudioClip { name = path } : null;
	}
}
