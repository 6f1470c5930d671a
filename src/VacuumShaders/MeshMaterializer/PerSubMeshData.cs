using UnityEngine;


namespace VacuumShaders.MeshMaterializer
{
	/// <summary>
	/// Holds one switch per material property for a submesh; all four start false until set.
	/// </summary>
	class PerSubMeshData
	{
		public bool tintColor;
		public bool mainTexture;
		public bool secondTexture;
		public bool displace;

		/// <summary>
		/// Enables All Properties
		/// </summary>
		public void EnableAll()
		{
			tintColor = mainTexture = secondTexture = displace = true;
		}

		/// <summary>
		/// Disables All Properties
		/// </summary>
		public void DisableAll()
		{
			tintColor = mainTexture = secondTexture = displace = false;
		}
	}
}
