/*
 * Holds a single color-space choice; when isEnabled is set, Apply passes the color and that choice
 * to the inherited Adjust_ColorSpace, and otherwise returns the color unchanged. The copy
 * constructor copies both fields without any checks.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer.ColorAdjustment
{
	[System.Serializable]
	public class CAData_ColorSpace : CAData 
	{
		public bool isEnabled = new bool();
		public COLOR_SPACE colorSpace = new COLOR_SPACE();
		
		/////////////////////////////////////////////  Constructors
		public CAData_ColorSpace()
		{
			Reset ();
		}
		
		public CAData_ColorSpace(CAData_ColorSpace _right)
		{
			isEnabled = _right.isEnabled;
			colorSpace= _right.colorSpace;
		}
		/////////////////////////////////////////////
		

		public override Color Apply(Color _srcColor)
		{	
			if(isEnabled)
			{
				return Adjust_ColorSpace (_srcColor, colorSpace); 
			}
			
			return _srcColor;
		}
		

		public void Reset()
		{
			isEnabled = false;
			colorSpace = COLOR_SPACE.Original;
		}

		public enum COLOR_SPACE {Original = 0, Gamma = 1, Linear = 2}
	}
}
