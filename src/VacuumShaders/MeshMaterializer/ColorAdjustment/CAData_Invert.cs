/*
 * Selects which of the red, green and blue channels an invert step works on and, when isEnabled is
 * set, passes those flags with the color to the inherited Adjust_Invert; a disabled step returns
 * the color as given.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer.ColorAdjustment
{
	[System.Serializable]
	public class CAData_Invert : CAData {
		
		public bool isEnabled = new bool();
		
		public bool invertR = new bool();
		public bool invertG = new bool();
		public bool invertB = new bool();
		
		/////////////////////////////////////////////  Constructors
		public CAData_Invert()
		{
			Reset ();
		}
		
		public CAData_Invert(CAData_Invert _right)
		{
			isEnabled = _right.isEnabled;
			
			invertR = _right.invertR;
			invertG = _right.invertG;
			invertB = _right.invertB;
		}
		/////////////////////////////////////////////
		

		public override Color Apply(Color _srcColor)
		{	
			if(isEnabled)
			{
				return Adjust_Invert(_srcColor, invertR, invertG, invertB); 
			}
			
			return _srcColor;
		}
		

		public void Reset()
		{
			isEnabled = false;
			
			// Reset turns every channel flag on, so enabling the step right after a reset passes
			// true for R, G and B.
			invertR = true;
			invertG = true;
			invertB = true;
		}

	}

}
