/*
 * Serializable surface settings: original or flat surface type, whether to force a single
 * sub-material, and a default color. The copy constructor takes all three values unchanged, and
 * Resets when given null.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer
{
	[System.Serializable]
	public class MMData_SurfaceInfo : MMData
	{
		#region Public enum
			public enum SURFACE_TYPE
			{
				Original,
				Flat
			}
		#endregion
			
		#region Definitions
			public SURFACE_TYPE surfaceType;
		
			public bool forceOneSubMaterial;
			public Color defaultColor;
		#endregion
			
		#region Constructors
			public MMData_SurfaceInfo()
			{
				Reset();
			}
			
			public MMData_SurfaceInfo(MMData_SurfaceInfo _right)
			{
				if(_right == null)
				{
					Reset();
					return;
				}
				
				surfaceType = _right.surfaceType;
				
				forceOneSubMaterial = _right.forceOneSubMaterial;
				// Color is a struct, so the copy holds its own value rather than a shared
				// reference.
				defaultColor = _right.defaultColor;
			}
		#endregion
		
		
		#region Public Methods
			public void Reset()
			{
				surfaceType = SURFACE_TYPE.Original;
				
				// Defaults are the original surface, one sub-material forced, and white.
				forceOneSubMaterial = true;
				defaultColor = Color.white;
			}
		#endregion
	}
}
