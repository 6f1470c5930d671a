// Stand-in for the engine's textures: pixels are kept in memory, where the engine keeps them on the GPU.
using System;

namespace UnityEngine
{
	public enum TextureFormat { RGB24 = 3 }

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Cubemap : Texture { }

	public class RenderTexture : Texture
	{
		/// <summary>
		/// The render texture that ReadPixels reads from.
		/// </summary>
		public static RenderTexture active;

		internal readonly Color[] pixels;

		public RenderTexture(int _width, int _height, int _depth)
		{
			width = _width;
			height = _height;
			pixels = new Color[_width * _height];
		}
	}

	public class Texture2D : Texture
	{
		readonly TextureFormat format;

		// Level 0 first, each level half the size of the one above, down to 1x1.
		Color[][] mips;

		public Texture2D(int _width, int _height, TextureFormat _format, bool _mipChain)
		{
			width = _width;
			height = _height;
			format = _format;

			int count = 1;
			if (_mipChain)
				while ((Math.Max(_width, _height) >> count) > 0)
					count++;

			mips = new Color[count][];
			for (int i = 0; i < count; i++)
				mips[i] = new Color[MipWidth(i) * MipHeight(i)];
		}

		public int mipmapCount { get { return mips.Length; } }

		int MipWidth(int _level) { return Math.Max(1, width >> _level); }
		int MipHeight(int _level) { return Math.Max(1, height >> _level); }

		/// <summary>
		/// RGB24 keeps no alpha, so its pixels read back with alpha 1.
		/// </summary>
		public Color[] GetPixels(int _miplevel)
		{
			Color[] colors = (Color[])mips[_miplevel].Clone();
			if (format == TextureFormat.RGB24)
				for (int i = 0; i < colors.Length; i++)
					colors[i].a = 1f;
			return colors;
		}

		public void SetPixels(Color[] _colors)
		{
			Array.Copy(_colors, mips[0], mips[0].Length);
		}

		/// <summary>
		/// Copies the rect of RenderTexture.active to destX, destY of level 0, then rebuilds the
		/// mip levels from it when asked.
		/// </summary>
		public void ReadPixels(Rect _source, int _destX, int _destY, bool _recalculateMipMaps)
		{
			RenderTexture src = RenderTexture.active;

			for (int y = 0; y < (int)_source.height; y++)
				for (int x = 0; x < (int)_source.width; x++)
					mips[0][(_destY + y) * width + _destX + x] = src.pixels[((int)_source.y + y) * src.width + (int)_source.x + x];

			if (_recalculateMipMaps)
				for (int i = 1; i < mips.Length; i++)
					DownSample(i);
		}

		// Each pixel of a level is the average of a 2x2 block of the level above.
		void DownSample(int _level)
		{
			int w = MipWidth(_level), h = MipHeight(_level), aboveW = MipWidth(_level - 1), aboveH = MipHeight(_level - 1);
			Color[] above = mips[_level - 1];

			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int x1 = Math.Min(2 * x + 1, aboveW - 1), y1 = Math.Min(2 * y + 1, aboveH - 1);
					Color c0 = above[2 * y * aboveW + 2 * x], c1 = above[2 * y * aboveW + x1];
					Color c2 = above[y1 * aboveW + 2 * x], c3 = above[y1 * aboveW + x1];
					mips[_level][y * w + x] = new Color((c0.r + c1.r + c2.r + c3.r) / 4f, (c0.g + c1.g + c2.g + c3.g) / 4f,
						(c0.b + c1.b + c2.b + c3.b) / 4f, (c0.a + c1.a + c2.a + c3.a) / 4f);
				}
		}

		internal override void Release()
		{
			mips = new Color[0][];
		}
	}

	public static class Graphics
	{
		/// <summary>
		/// Draws the texture over the whole render texture, sampling the nearest pixel.
		/// </summary>
		public static void Blit(Texture2D _source, RenderTexture _dest)
		{
			Color[] src = _source.GetPixels(0);

			for (int y = 0; y < _dest.height; y++)
				for (int x = 0; x < _dest.width; x++)
					_dest.pixels[y * _dest.width + x] = src[y * _source.height / _dest.height * _source.width + x * _source.width / _dest.width];
		}
	}
}
