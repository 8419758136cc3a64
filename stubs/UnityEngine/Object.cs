// Stand-in for the Unity engine (UnityEngine): objects, game objects and components.
// Only what the game's scripts call, plus the hooks the host program drives the frames with.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_destroyed;

		public string name { get; set; }

		// A destroyed object compares equal to null and is false as a bool, as in Unity.
		public static implicit operator bool( Object obj ) { return !ReferenceEquals( obj, null ) && !obj.m_destroyed; }
		public static bool operator ==( Object a, Object b )
		{
			bool aNull = !a, bNull = !b;
			if ( aNull || bNull ) return aNull && bNull;
			return ReferenceEquals( a, b );
		}
		public static bool operator !=( Object a, Object b ) { return !( a == b ); }
		public override bool Equals( object other ) { return other is Object o ? this == o : ( other == null && !this ); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy( Object obj )
		{
			if ( !obj ) return;
			// This stub destroys at once, including the components and OnDestroy. Unity delays the
			// actual destruction until after the current Update loop.
			obj.OnDestroyed();
		}

		internal virtual void OnDestroyed() { m_destroyed = true; }

		public static Object Instantiate( Object original ) { return original.Clone(); }

		public static Object Instantiate( Object original, Vector3 position, Quaternion rotation )
		{
			Object clone = original.Clone();
			if ( clone is GameObject obj )
			{
				obj.transform.position = position;
				obj.transform.eulerAngles = rotation.eulerAngles;
			}
			return clone;
		}

		/// <summary>
		/// Instantiate on a component comes here. It gives a shallow copy that still points at the
		/// original game object and is missing from that object's components. Unity clones the
		/// whole game object along with the component.
		/// </summary>
		internal virtual Object Clone() { return (Object)MemberwiseClone(); }

		/// <summary>
		/// This stub throws an invalid cast when given a component. Unity accepts a component and
		/// keeps its game object.
		/// </summary>
		public static void DontDestroyOnLoad( Object target )
		{
			( (GameObject)target ).m_keepOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		// Live objects in creation order: what GameObject.Find and the host's frame loop see.
		internal static readonly List<GameObject> s_live = new List<GameObject>();

		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_keepOnLoad;

		public GameObject( string name )
		{
			this.name = name;
			transform = new Transform();
			Attach( transform );
			s_live.Add( this );
		}

		public GameObject( string name, params Type[] components ) : this( name )
		{
			foreach ( Type type in components ) AddComponent( type );
		}

		public Transform transform { get; private set; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public static GameObject Find( string name )
		{
			return s_live.Find( o => o.name == name );
		}

		public T GetComponent<T>() where T : Component
		{
			foreach ( Component c in m_components ) if ( c is T t && c ) return t;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent( typeof( T ) ); }

		internal Component AddComponent( Type type )
		{
			return Attach( (Component)Activator.CreateInstance( type, true ) );
		}

		private Component Attach( Component c )
		{
			c.gameObject = this;
			m_components.Add( c );
			c.name = name;
			return c;
		}

		internal override void OnDestroyed()
		{
			if ( m_destroyed ) return;
			base.OnDestroyed();
			s_live.Remove( this );
			foreach ( Component c in m_components.ToArray() ) Destroy( c );
		}

		internal override Object Clone()
		{
			GameObject clone = new GameObject( name + "(Clone)" );
			clone.transform.CopyFrom( transform );
			foreach ( Component c in m_components )
				if ( c != transform && c ) clone.Attach( c.CloneComponent() );
			return clone;
		}

		// All live behaviours, in the order their objects were made.
		internal static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach ( GameObject o in s_live.ToArray() )
				foreach ( Component c in o.m_components ) if ( c is MonoBehaviour b && b ) list.Add( b );
			return list;
		}

		// A scene change: every object not kept by DontDestroyOnLoad is destroyed.
		internal static void DestroyScene()
		{
			foreach ( GameObject o in s_live.ToArray() ) if ( !o.m_keepOnLoad ) Destroy( o );
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		/// <summary>
		/// Every field is copied, and reference fields stay shared with the original. Unity's
		/// Instantiate copies only serialized fields.
		/// </summary>
		internal Component CloneComponent() { return (Component)MemberwiseClone(); }

		internal override void OnDestroyed()
		{
			if ( m_destroyed ) return;
			base.OnDestroyed();
			if ( gameObject != null ) gameObject.m_components.Remove( this );
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_started;

		// Calls the most-derived parameterless method of that name, public or not, as Unity does.
		internal void SendMessage( string method )
		{
			for ( Type t = GetType(); t != null && t != typeof( MonoBehaviour ); t = t.BaseType )
			{
				MethodInfo m = t.GetMethod( method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null );
				if ( m != null )
				{
					try { m.Invoke( this, null ); }
					catch ( TargetInvocationException e ) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture( e.InnerException ).Throw(); }
					return;
				}
			}
		}

		internal override void OnDestroyed()
		{
			if ( m_destroyed ) return;
			base.OnDestroyed();
			SendMessage( "OnDestroy" );
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3( 1.0f, 1.0f, 1.0f );
		public Vector3 eulerAngles { get; set; }

		internal Quaternion rotation { get { return Quaternion.Euler( eulerAngles ); } }

		public Vector3 TransformPoint( Vector3 p )
		{
			Vector3 s = localScale;
			return position + rotation * new Vector3( p.x * s.x, p.y * s.y, p.z * s.z );
		}

		public Vector3 TransformDirection( Vector3 d ) { return rotation * d; }

		internal void CopyFrom( Transform other )
		{
			position = other.position;
			localScale = other.localScale;
			eulerAngles = other.eulerAngles;
		}
	}
}
