// Stand-in for the phone platform: Microsoft.Xna.Framework (the 3D vector of the sensor readings).
using System;

namespace Microsoft.Xna.Framework
{
	public struct Vector3
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public float Length()
		{
			return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
		}
	}
}
