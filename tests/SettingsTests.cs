/*
 * xUnit tests for the bake and adjustment settings classes. Copy constructors are checked pulling
 * out-of-range fields back to their bounds and treating a null source as reset defaults.
 * Terrain-to-mesh count helpers are checked for one chunk and several. Tests also cover the
 * per-submesh switches and the stored integer values of an enum.
 */
using UnityEngine;
using VacuumShaders.MeshMaterializer;
using VacuumShaders.MeshMaterializer.ColorAdjustment;
using Xunit;

namespace Tests
{
	public class SettingsTests
	{
		[Fact]
		public void BakeSettingsCopiesClampToUsableRanges()
		{
			// Every field is out of range, and each is expected to land on its nearest bound.
			MMData_AmbientOcclusion ao = new MMData_AmbientOcclusion(new MMData_AmbientOcclusion
			{
				rayCount = 0, range = -1f, smoothRadius = -2f, intensity = -1f, power = 0f, blurAmount = 100, blurDownSample = -3
			});
			Assert.Equal(1, ao.rayCount);
			// The minimum is read from GetMinRange, so the test follows that value if it changes.
			Assert.Equal(MMData_AmbientOcclusion.GetMinRange(), ao.range);
			Assert.Equal(0f, ao.smoothRadius);
			Assert.Equal(0f, ao.intensity);
			Assert.Equal(1f, ao.power);
			Assert.Equal(64, ao.blurAmount);
			Assert.Equal(0, ao.blurDownSample);

			// A power of 20 passes unchanged, so thickness power has no cap up to 20.
			MMData_MeshThickness thickness = new MMData_MeshThickness(new MMData_MeshThickness { rayLength = 0f, rayCount = -5, power = 20f });
			Assert.Equal(MMData_MeshThickness.GetMinRange(), thickness.rayLength);
			Assert.Equal(1, thickness.rayCount);
			Assert.Equal(20f, thickness.power);

			MMData_IndirectLighting lighting = new MMData_IndirectLighting(new MMData_IndirectLighting { mipmapBias = 20f, lightStrength = 2f });
			Assert.Equal(10f, lighting.mipmapBias);
			Assert.Equal(1f, lighting.lightStrength);

			// The texture name is expected to be trimmed of surrounding spaces.
			MMData_MeshDisplace displace = new MMData_MeshDisplace(new MMData_MeshDisplace { textureName = " _MainTex ", mipmapBias = 2f, blurAmount = 0 });
			Assert.Equal("_MainTex", displace.textureName);
			Assert.Equal(1f, displace.mipmapBias);
			Assert.Equal(1, displace.blurAmount);

			MMData_TerrainTexture texture = new MMData_TerrainTexture(new MMData_TerrainTexture { mipmapBias = -1f, blurDownSample = 9 });
			Assert.Equal(0f, texture.mipmapBias);
			Assert.Equal(5, texture.blurDownSample);
		}

		[Fact]
		public void NullSourceGivesResetDefaults()
		{
			// A null source is expected to give reset defaults instead of throwing; layer mask -1
			// selects every layer.
			MMData_AmbientOcclusion ao = new MMData_AmbientOcclusion(null);
			Assert.Equal(64, ao.rayCount);
			Assert.Equal(-1, ao.layerMask.value);
			Assert.Equal(Color.black, ao.shadowColor);
			Assert.Equal(MMData_MeshThickness.SOLVER.OcclusionRender, new MMData_MeshThickness(null).solver);
			Assert.Equal(Color.white, new MMData_IndirectLighting(null).skyColor);
			Assert.Equal(string.Empty, new MMData_MeshDisplace(null).textureName);
			Assert.True(new MMData_Optimize(null).saveSkin);
			Assert.True(new MMData_SurfaceInfo(null).forceOneSubMaterial);
			Assert.Equal(1, new MMData_TerrainTexture(null).blurAmount);
			Assert.Equal(25, new MMData_TerrainToMesh(null).vertexCountVertical);
		}

		[Fact]
		public void ColorAdjustmentCopiesClampToTheirRanges()
		{
			CAData_Alpha alpha = new CAData_Alpha(new CAData_Alpha { power = -3f, offset = 2f, strength = -1f });
			// A negative power is kept, while offset and strength are clamped.
			Assert.Equal(-3f, alpha.power);
			Assert.Equal(1f, alpha.offset);
			Assert.Equal(0f, alpha.strength);

			CAData_BrightnessContrast bc = new CAData_BrightnessContrast(new CAData_BrightnessContrast { brightness = 200f, contrast = -200f, redCoeff = 2f, blueCoeff = -1f });
			Assert.Equal(100f, bc.brightness);
			Assert.Equal(-100f, bc.contrast);
			Assert.Equal(1f, bc.redCoeff);
			Assert.Equal(0f, bc.blueCoeff);

			CAData_HueSaturationLightness hsl = new CAData_HueSaturationLightness(new CAData_HueSaturationLightness { hue = 200f, saturation = -150f, lightness = 150f });
			// Hue is capped at 180; saturation and lightness are limited to -100..100.
			Assert.Equal(180f, hsl.hue);
			Assert.Equal(-100f, hsl.saturation);
			Assert.Equal(100f, hsl.lightness);

			CAData_Levels levels = new CAData_Levels(new CAData_Levels { inputGamma = 5f, inputGammaG = 0f, inputMax = 400f });
			Assert.Equal(3f, levels.inputGamma);
			// Gamma is held within 0.1-3, while inputMax 400 is kept as it is.
			Assert.Equal(0.1f, levels.inputGammaG);
			Assert.Equal(400f, levels.inputMax);

			Assert.Equal(1f, new CAData_ColorOverlay(new CAData_ColorOverlay { blendIntensity = 3f }).blendIntensity);
		}

		[Fact]
		public void TerrainToMeshCountsForOneChunk()
		{
			MMData_TerrainToMesh terrain = new MMData_TerrainToMesh();

			// With 25 vertices per side there are 625 shared vertices and 24 * 24 * 2 = 1152
			// triangles; Flat gives each triangle its own three vertices, so 1152 * 3 = 3456.
			Assert.Equal(625, terrain.GetVertexCountTotal(MMData_SurfaceInfo.SURFACE_TYPE.Original));
			Assert.Equal(3456, terrain.GetVertexCountTotal(MMData_SurfaceInfo.SURFACE_TYPE.Flat));
			Assert.Equal(1152, terrain.GetTriangleCountTotal());
		}

		[Fact]
		public void TerrainToMeshCountsForSeveralChunksAddABorderRing()
		{
			MMData_TerrainToMesh terrain = new MMData_TerrainToMesh { chunkCountHorizontal = 2, chunkCountVertical = 3 };

			Assert.Equal(6, terrain.GetChunkCount());
			// With several chunks, a one-vertex border ring makes 27 * 27 = 729 = 625 + 104
			// vertices; Flat adds (26 * 26 - 24 * 24) * 2 * 3 = 600, while the triangle total
			// stays at 1152 per chunk.
			Assert.Equal(625 + 104, terrain.GetVertexCountPerChunk(MMData_SurfaceInfo.SURFACE_TYPE.Original));
			Assert.Equal(6 * (3456 + 600), terrain.GetVertexCountTotal(MMData_SurfaceInfo.SURFACE_TYPE.Flat));
			Assert.Equal(6 * 1152, terrain.GetTriangleCountTotal());
		}

		[Fact]
		public void TerrainToMeshRaisesCountsBelowTheMinimum()
		{
			MMData_TerrainToMesh copy = new MMData_TerrainToMesh(new MMData_TerrainToMesh { chunkCountHorizontal = 0, vertexCountVertical = 1 });
			Assert.Equal(1, copy.chunkCountHorizontal);
			Assert.Equal(2, copy.vertexCountVertical);

			// GetChunkCount is expected to count -2 as 1 (1 * 3 = 3) and also to write 1 back to
			// the field.
			MMData_TerrainToMesh terrain = new MMData_TerrainToMesh { chunkCountHorizontal = -2, chunkCountVertical = 3 };
			Assert.Equal(3, terrain.GetChunkCount());
			Assert.Equal(1, terrain.chunkCountHorizontal);
		}

		[Fact]
		public void PerSubMeshSwitchesAllTurnOnAndOff()
		{
			PerSubMeshData data = new PerSubMeshData();

			data.EnableAll();
			Assert.True(data.tintColor && data.mainTexture && data.secondTexture && data.displace);

			data.DisableAll();
			Assert.False(data.tintColor || data.mainTexture || data.secondTexture || data.displace);
		}

		[Fact]
		public void SubfilterChoicesKeepTheirStoredValues()
		{
			// Pins each member's integer value, so reordering the enum would fail here.
			Assert.Equal(new[] { 0, 1, 2, 3, 4 }, new[] { (int)subfilter_output_enum.max, (int)subfilter_output_enum.min,
				(int)subfilter_output_enum.average, (int)subfilter_output_enum.add, (int)subfilter_output_enum.subtract });
		}
	}
}
