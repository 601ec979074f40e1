using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{

/// <summary>
/// A frame cut from one sprite-sheet square into nine parts: corners drawn at scale, edges and middle
/// stretched, so it can be drawn at any size.
/// </summary>
public class GameObjectNineSlice : GameObject
{
	int CornerWidth;
	int CornerHeight;

	/// <param name="Corner">Width of the corner parts in sheet pixels.</param>
	/// <param name="_CornerHeight">Height of the corner parts; -1 for the same as the width.</param>
	public GameObjectNineSlice(Rectangle Patch, int Corner, int _CornerHeight = -1)
	{
		DrawRect = Patch;
		CornerWidth = Corner;
		CornerHeight = _CornerHeight < 0 ? Corner : _CornerHeight;
	}

	/// <summary>
	/// Draws the frame Size wide and high, centred on vLocation + Offset.
	/// </summary>
	public void DrawGameObjectNineSlice(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset, Vector2 Size)
	{
		Color colour = GetColour() * fAlpha;
		// Corners never grow past half the frame, so small frames stay closed.
		float cornerW = System.Math.Min(CornerWidth * scale, Size.X * 0.5f);
		float cornerH = System.Math.Min(CornerHeight * scale, Size.Y * 0.5f);
		float[] xs = { 0, cornerW, Size.X - cornerW };
		float[] ys = { 0, cornerH, Size.Y - cornerH };
		float[] ws = { cornerW, Size.X - cornerW * 2, cornerW };
		float[] hs = { cornerH, Size.Y - cornerH * 2, cornerH };
		int[] srcX = { DrawRect.X, DrawRect.X + CornerWidth, DrawRect.Right - CornerWidth };
		int[] srcY = { DrawRect.Y, DrawRect.Y + CornerHeight, DrawRect.Bottom - CornerHeight };
		int[] srcW = { CornerWidth, DrawRect.Width - CornerWidth * 2, CornerWidth };
		int[] srcH = { CornerHeight, DrawRect.Height - CornerHeight * 2, CornerHeight };
		Vector2 topleft = vLocation + Offset - Size * 0.5f;
		for (int y = 0; y < 3; y++)
		{
			for (int x = 0; x < 3; x++)
			{
				if (ws[x] <= 0 || hs[y] <= 0 || srcW[x] <= 0 || srcH[y] <= 0)
				{
					continue;
				}
				Rectangle source = new Rectangle(srcX[x], srcY[y], srcW[x], srcH[y]);
				DrawToScreen(spritebatch, texture, topleft + new Vector2(xs[x], ys[y]), source, colour, 0f, Vector2.Zero, new Vector2(ws[x] / srcW[x], hs[y] / srcH[y]));
			}
		}
	}
}

}
