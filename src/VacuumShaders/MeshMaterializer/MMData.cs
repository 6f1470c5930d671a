/*
 * Empty abstract base class that the serializable settings classes derive from; it holds no state.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer
{
	public abstract class MMData 
	{
		#region Constructors
			protected MMData()
			{
				
			}
		#endregion
	}
}
