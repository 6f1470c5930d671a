// Stand-in for the engine's float maths helpers.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Clamp(float _value, float _min, float _max)
		{
			return _value < _min ? _min : (_value > _max ? _max : _value);
		}

		public static int Clamp(int _value, int _min, int _max)
		{
			return _value < _min ? _min : (_value > _max ? _max : _value);
		}

		public static float Clamp01(float _value)
		{
			return Clamp(_value, 0f, 1f);
		}

		public static float Pow(float _f, float _p) { return MathF.Pow(_f, _p); }
		public static float Abs(float _f) { return MathF.Abs(_f); }
		public static float Min(float _a, float _b) { return MathF.Min(_a, _b); }
		public static float Max(float _a, float _b) { return MathF.Max(_a, _b); }
	}
}
