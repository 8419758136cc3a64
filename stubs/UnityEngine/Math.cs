// Stand-in for the Unity engine (UnityEngine): vectors, quaternion, matrix, colour, rect and Mathf.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2( float x, float y ) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2( 0.0f, 0.0f ); } }
		public static Vector2 one { get { return new Vector2( 1.0f, 1.0f ); } }
		public static Vector2 up { get { return new Vector2( 0.0f, 1.0f ); } }

		public float sqrMagnitude { get { return x * x + y * y; } }
		public float magnitude { get { return (float)Math.Sqrt( sqrMagnitude ); } }
		public Vector2 normalized
		{
			get { float m = magnitude; return m > 1E-05f ? new Vector2( x / m, y / m ) : zero; }
		}

		public static Vector2 operator +( Vector2 a, Vector2 b ) { return new Vector2( a.x + b.x, a.y + b.y ); }
		public static Vector2 operator -( Vector2 a, Vector2 b ) { return new Vector2( a.x - b.x, a.y - b.y ); }
		public static Vector2 operator *( Vector2 a, float d ) { return new Vector2( a.x * d, a.y * d ); }
		public static Vector2 operator *( float d, Vector2 a ) { return new Vector2( a.x * d, a.y * d ); }
		// Equal when closer than 1e-5, as Unity compares vectors.
		public static bool operator ==( Vector2 a, Vector2 b ) { return ( a - b ).sqrMagnitude < 9.99999944E-11f; }
		public static bool operator !=( Vector2 a, Vector2 b ) { return !( a == b ); }
		public static implicit operator Vector3( Vector2 v ) { return new Vector3( v.x, v.y, 0.0f ); }
		public static implicit operator Vector2( Vector3 v ) { return new Vector2( v.x, v.y ); }

		public override bool Equals( object other ) { return other is Vector2 v && x == v.x && y == v.y; }
		public override int GetHashCode() { return x.GetHashCode() ^ ( y.GetHashCode() << 2 ); }
		public override string ToString() { return string.Format( "({0:F1}, {1:F1})", x, y ); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3( float x, float y, float z ) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3( 0.0f, 0.0f, 0.0f ); } }

		public float magnitude { get { return (float)Math.Sqrt( x * x + y * y + z * z ); } }
		public Vector3 normalized
		{
			get { float m = magnitude; return m > 1E-05f ? this / m : zero; }
		}
		public void Normalize() { this = normalized; }

		public static Vector3 operator +( Vector3 a, Vector3 b ) { return new Vector3( a.x + b.x, a.y + b.y, a.z + b.z ); }
		public static Vector3 operator -( Vector3 a, Vector3 b ) { return new Vector3( a.x - b.x, a.y - b.y, a.z - b.z ); }
		public static Vector3 operator *( Vector3 a, float d ) { return new Vector3( a.x * d, a.y * d, a.z * d ); }
		public static Vector3 operator *( float d, Vector3 a ) { return a * d; }
		public static Vector3 operator /( Vector3 a, float d ) { return new Vector3( a.x / d, a.y / d, a.z / d ); }
		public static bool operator ==( Vector3 a, Vector3 b ) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f; }
		public static bool operator !=( Vector3 a, Vector3 b ) { return !( a == b ); }

		public override bool Equals( object other ) { return other is Vector3 v && x == v.x && y == v.y && z == v.z; }
		public override int GetHashCode() { return x.GetHashCode() ^ ( y.GetHashCode() << 2 ) ^ ( z.GetHashCode() >> 2 ); }
		public override string ToString() { return string.Format( "({0:F1}, {1:F1}, {2:F1})", x, y, z ); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion( float x, float y, float z, float w ) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ); } }

		// Euler angles in degrees, applied as Unity does: z first, then x, then y.
		internal static Quaternion Euler( Vector3 e )
		{
			return Axis( 0, 1, 0, e.y ) * Axis( 1, 0, 0, e.x ) * Axis( 0, 0, 1, e.z );
		}

		private static Quaternion Axis( float ax, float ay, float az, float deg )
		{
			double h = deg * Math.PI / 360.0;
			float s = (float)Math.Sin( h );
			return new Quaternion( ax * s, ay * s, az * s, (float)Math.Cos( h ) );
		}

		/// <summary>
		/// Internal and read-only in this stub, whereas Unity's Quaternion.eulerAngles is public
		/// and can also be set.
		/// </summary>
		internal Vector3 eulerAngles
		{
			get
			{
				// Inverse of Euler for the z-x-y order, each angle in [0, 360).
				double sx = 2.0 * ( w * x - y * z );
				double ex = Math.Abs( sx ) >= 1.0 ? Math.Sign( sx ) * Math.PI / 2.0 : Math.Asin( sx );
				double ey = Math.Atan2( 2.0 * ( w * y + x * z ), 1.0 - 2.0 * ( x * x + y * y ) );
				double ez = Math.Atan2( 2.0 * ( w * z + x * y ), 1.0 - 2.0 * ( x * x + z * z ) );
				return new Vector3( Deg( ex ), Deg( ey ), Deg( ez ) );
			}
		}

		private static float Deg( double rad )
		{
			double d = rad * 180.0 / Math.PI;
			return (float)( d < 0.0 ? d + 360.0 : d );
		}

		public static Quaternion operator *( Quaternion a, Quaternion b )
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z );
		}

		public static Vector3 operator *( Quaternion q, Vector3 v )
		{
			// v + 2w(u x v) + 2u x (u x v), with u the vector part.
			Vector3 u = new Vector3( q.x, q.y, q.z );
			Vector3 t = Cross( u, v ) * 2.0f;
			return v + t * q.w + Cross( u, t );
		}

		private static Vector3 Cross( Vector3 a, Vector3 b )
		{
			return new Vector3( a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x );
		}
	}

	public struct Matrix4x4
	{
		public float m00, m01, m02, m03;
		public float m10, m11, m12, m13;
		public float m20, m21, m22, m23;
		public float m30, m31, m32, m33;

		public static Matrix4x4 identity
		{
			get { return new Matrix4x4() { m00 = 1.0f, m11 = 1.0f, m22 = 1.0f, m33 = 1.0f }; }
		}

		public float this[int row, int column]
		{
			get
			{
				switch ( row * 4 + column )
				{
					case 0: return m00; case 1: return m01; case 2: return m02; case 3: return m03;
					case 4: return m10; case 5: return m11; case 6: return m12; case 7: return m13;
					case 8: return m20; case 9: return m21; case 10: return m22; case 11: return m23;
					case 12: return m30; case 13: return m31; case 14: return m32; case 15: return m33;
					default: throw new IndexOutOfRangeException( "Invalid matrix index!" );
				}
			}
			set
			{
				switch ( row * 4 + column )
				{
					case 0: m00 = value; break; case 1: m01 = value; break; case 2: m02 = value; break; case 3: m03 = value; break;
					case 4: m10 = value; break; case 5: m11 = value; break; case 6: m12 = value; break; case 7: m13 = value; break;
					case 8: m20 = value; break; case 9: m21 = value; break; case 10: m22 = value; break; case 11: m23 = value; break;
					case 12: m30 = value; break; case 13: m31 = value; break; case 14: m32 = value; break; case 15: m33 = value; break;
					default: throw new IndexOutOfRangeException( "Invalid matrix index!" );
				}
			}
		}

		public static Matrix4x4 operator *( Matrix4x4 a, Matrix4x4 b )
		{
			Matrix4x4 r = new Matrix4x4();
			for ( int i = 0; i < 4; i++ )
				for ( int j = 0; j < 4; j++ )
					r[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j] + a[i, 3] * b[3, j];
			return r;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color( float r, float g, float b, float a ) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color( float r, float g, float b ) : this( r, g, b, 1.0f ) { }

		public static Color white { get { return new Color( 1.0f, 1.0f, 1.0f ); } }
		public static Color black { get { return new Color( 0.0f, 0.0f, 0.0f ); } }
		public static Color red { get { return new Color( 1.0f, 0.0f, 0.0f ); } }
		public static Color green { get { return new Color( 0.0f, 1.0f, 0.0f ); } }
		public static Color blue { get { return new Color( 0.0f, 0.0f, 1.0f ); } }

		public override string ToString() { return string.Format( "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a ); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect( float x, float y, float width, float height ) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public const float PI = 3.14159274f;

		public static float Sin( float f ) { return (float)Math.Sin( f ); }
		public static float Cos( float f ) { return (float)Math.Cos( f ); }
		public static float Abs( float f ) { return Math.Abs( f ); }
		public static float Sqrt( float f ) { return (float)Math.Sqrt( f ); }
		public static float Atan2( float y, float x ) { return (float)Math.Atan2( y, x ); }
	}
}
