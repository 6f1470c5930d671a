// Stand-in for the engine's editor attributes: they only carry their values, as there is no editor here.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public readonly float min;
		public readonly float max;

		public RangeAttribute(float _min, float _max)
		{
			min = _min;
			max = _max;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspectorAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenuAttribute : Attribute
	{
		public readonly string componentMenu;

		public AddComponentMenuAttribute(string _menuName)
		{
			componentMenu = _menuName;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditModeAttribute : Attribute { }
}
