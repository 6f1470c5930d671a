/*
 * Holds one alpha adjustment step's settings; Apply hands the color and these settings to the
 * inherited Adjust_Alpha only when isEnabled is set, and otherwise returns the input color
 * unchanged.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer.ColorAdjustment
{
	[System.Serializable]
	public class CAData_Alpha : CAData {
		
		public bool isEnabled = new bool();

		public bool invert = new bool();
		public float power = new float();
		[Range(-1f, 1f)]
		public float offset = new float();
		public float strength = new float();
		
		/////////////////////////////////////////////  Constructors
		public CAData_Alpha()
		{
			Reset ();
		}
		
		public CAData_Alpha(CAData_Alpha _right)
		{
			isEnabled = _right.isEnabled;
			
			invert = _right.invert;
			power = _right.power;
			// The copy constructor sanitizes values: offset is clamped to the same [-1, 1] its
			// Range attribute shows, and a negative strength such as -0.5 becomes 0.
			offset = Mathf.Clamp (_right.offset, -1f, 1f);
			strength = _right.strength;
			if(strength < 0)
			{
				strength = 0;
			}
		}
		/////////////////////////////////////////////
		

		public override Color Apply(Color _srcColor)
		{	
			if(isEnabled)
			{
				return Adjust_Alpha(_srcColor, invert, power, offset, strength);
			}
			
			return _srcColor;
		}
		

		public void Reset()
		{
			isEnabled = false;
			
			invert = false; 
			power = 1f;
			offset = 0f;	
			strength = 1f;
		}
	}

}
