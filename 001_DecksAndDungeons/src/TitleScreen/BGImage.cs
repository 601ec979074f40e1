/*
 * Draws a full-screen background cut from the sprite sheet, sized to cover the reference
 * resolution.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.TitleScreen
{
	class BGImage : GameObject
	{
		public BGImage() : base()
		{
			DrawRect = new Rectangle(0, 756, 520, 268);
			// Takes the larger of the width and height ratios so the 520x268 cut covers both axes,
			// cropping the other. For example, a reference twice as wide and three times as tall
			// gives scale 3.
			scale = Math.Max((Galvovio.ReferenceScreenRes.X / (float)DrawRect.Width), (Galvovio.ReferenceScreenRes.Y) / (float)DrawRect.Height);
			SetAllColours(.9f,.1f,.3f);
		}

		public void UpdateBGImage()
		{

		}

		public void DrawBGImage()
		{
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
		}

		/// <summary>
		/// With no batch given, the offset overload draws with pointspritebatch03, not the default
		/// pointspritebatch.
		/// </summary>
		public void DrawBGImage(Vector2 Offset)
		{
			DrawBGImage(Offset, AssetContainer.pointspritebatch03);
		}
		public void DrawBGImage(Vector2 Offset, SpriteBatch spritebatch)
		{
			Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
		}

	}
}
