/*
 * xUnit tests for two components driven through the engine stubs. LightmapingData is checked
 * copying the lightmap index and scale-offset from a Renderer or Terrain on its own object and
 * writing them back. OcclusionRenderCamera is checked averaging the active render texture when
 * OnPostRender arrives through SendMessage.
 */
using UnityEngine;
using VacuumShaders.MeshMaterializer.Internal;
using Xunit;

namespace Tests
{
	public class ComponentTests
	{
		static readonly Vector4 scaleOffset = new Vector4(0.5f, 0.25f, 0.1f, 0.2f);

		[Fact]
		public void LightmapReadThenWritePutsTheValuesBack()
		{
			GameObject mesh = new GameObject();
			Renderer renderer = mesh.AddComponent<Renderer>();
			renderer.lightmapIndex = 3;
			renderer.lightmapScaleOffset = scaleOffset;
			LightmapingData data = mesh.AddComponent<LightmapingData>();

			data.ReadLightmapData();
			// The renderer is overwritten after the read, so only the write can restore 3 and
			// scaleOffset.
			renderer.lightmapIndex = 7;
			renderer.lightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);
			data.WriteLightmapData();

			Assert.Equal(3, renderer.lightmapIndex);
			Assert.Equal(scaleOffset, renderer.lightmapScaleOffset);
		}

		[Fact]
		public void LightmapRendererWinsOverTerrain()
		{
			// The terrain is added first, yet the read is expected to take the renderer's index,
			// and the write must leave the terrain at 9.
			GameObject both = new GameObject();
			Terrain terrain = both.AddComponent<Terrain>();
			terrain.lightmapIndex = 9;
			Renderer renderer = both.AddComponent<Renderer>();
			renderer.lightmapIndex = 3;
			LightmapingData data = both.AddComponent<LightmapingData>();

			data.ReadLightmapData();
			Assert.Equal(3, data.lightmapIndex);

			data.lightmapIndex = 5;
			data.WriteLightmapData();
			Assert.Equal(5, renderer.lightmapIndex);
			Assert.Equal(9, terrain.lightmapIndex);
		}

		[Fact]
		public void LightmapTerrainAloneIsUsed()
		{
			GameObject land = new GameObject();
			Terrain terrain = land.AddComponent<Terrain>();
			terrain.lightmapIndex = 4;
			terrain.lightmapScaleOffset = scaleOffset;
			LightmapingData data = land.AddComponent<LightmapingData>();

			data.ReadLightmapData();
			Assert.Equal(4, data.lightmapIndex);
			Assert.Equal(scaleOffset, data.lightmapScaleOffset);

			data.lightmapIndex = 6;
			data.WriteLightmapData();
			Assert.Equal(6, terrain.lightmapIndex);
		}

		[Fact]
		public void LightmapWithNeitherNothingChanges()
		{
			// With neither component present, the read and write are expected to keep the values
			// set on the data itself.
			LightmapingData data = new GameObject().AddComponent<LightmapingData>();
			data.lightmapIndex = 2;
			data.lightmapScaleOffset = scaleOffset;

			data.ReadLightmapData();
			data.WriteLightmapData();

			Assert.Equal(2, data.lightmapIndex);
			Assert.Equal(scaleOffset, data.lightmapScaleOffset);
		}

		[Fact]
		public void OcclusionReadbackIsTheAverageOfTheActiveRenderTexture()
		{
			// 8 by 2 pixels: red rises along x, green is set on the top row only, alpha is dropped.
			Color[] image = new Color[16];
			// The expected averages: red over 0/7 to 7/7 averages 0.5, green is 0.5 on half the
			// pixels so 0.25, blue is 0.25, and the 0.3 alpha reads back as 1 from RGB24.
			for (int i = 0; i < image.Length; i++)
				image[i] = new Color((i % 8) / 7f, i < 8 ? 0f : 0.5f, 0.25f, 0.3f);
			Texture2D rendered = new Texture2D(8, 2, TextureFormat.RGB24, false);
			rendered.SetPixels(image);
			RenderTexture target = new RenderTexture(8, 2, 24);
			Graphics.Blit(rendered, target);
			RenderTexture.active = target;

			GameObject cameraObject = new GameObject();
			OcclusionRenderCamera occlusion = cameraObject.AddComponent<OcclusionRenderCamera>();
			occlusion.isRendering = true;
			// SendMessage finds OnPostRender by reflection, even if it is private, and calls it as
			// the engine would.
			cameraObject.SendMessage("OnPostRender");

			Assert.Equal(0.5f, occlusion.vertexAOValue.r, 4);
			Assert.Equal(0.25f, occlusion.vertexAOValue.g, 4);
			Assert.Equal(0.25f, occlusion.vertexAOValue.b, 4);
			Assert.Equal(1f, occlusion.vertexAOValue.a, 4);
			// The readback is expected to clear isRendering once it is done.
			Assert.False(occlusion.isRendering);
		}
	}
}
