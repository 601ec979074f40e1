/*
 * Draws a solid-colour rectangle by stretching the white pixel rect to the frame's width and
 * height, tinting it, and drawing it from its centre. SetPositionsOnRotate recomputes the scale
 * from the stored size and resets the location to zero. SetLocation therefore has to be called
 * again after each rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;
using Spring.UI;

namespace Spring.UI.GenericUI.Background
{
	internal class BackgroundFrame: GameObject
	{
		float Width;
		float Height;
		/// <summary>
		/// The draw scale; the constructor sets it to the width and height so the pixel rect
		/// stretches to the full frame.
		/// </summary>
		public Vector2 vScale;
		
		public BackgroundFrame
			(
				float width, 
				float height, 
				Vector3 framecolour
			)
		{
			Width = width;
			Height = height;
			
			DrawRect = AssetContainer.WhitePixelRect;
			vScale.X = Width;
			vScale.Y = height;
			SetAllColours(framecolour);
			// With a centred origin, vLocation marks the middle of the frame, not its corner.
			SetDrawOriginToCentre();
		}
		
		public virtual void UpdateBackgroundFrame(float DeltTime)
		{
		
		}
		
		public Vector2 GetVScale()
		{
			return vScale;
		}
		
		public float GetWidth()
		{
			return Width;
		}
		
		public float GetHeight()
		{
			return Height;
		}
		
		public void SetLocation(Vector2 Location)
		{
			vLocation = Location;
		}
		
		public virtual void DrawBackgroundFrame
			(Vector2 offset, SpriteBatch spritebatch)
		{
			Draw(spritebatch,AssetContainer.SocialSprite, offset, vScale);
		}
		
		public void SetPositionsOnRotate()
		{
			// The scale is rebuilt from the stored Width and Height, so repeated rotations never
			// compound.
			vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait( new Vector2(Width, Height), true, true, true);
			vLocation = Vector2.Zero;
		}
	}
}
