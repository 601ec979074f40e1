using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using GalvoVio.Rendering;
using Spring.UI.Factory;
using Spring.UI.GenericUI.Background;
using Spring.UI.Themes;

namespace Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel
{
	/// <summary>
	/// One of the two choices when a cloud save is found: keep the current save (left) or take the
	/// cloud save (right). It slides up into place and away again on Exit, as popups do.
	/// </summary>
	class CloudSaveComparisonPanel
	{
		static Vector2 PanelSize = new Vector2(300f, 300f);

		BackgroundFrame frame;
		string Title;
		bool IsCloudSave;
		bool MouseOver;
		LerpHandler_Float lerper;
		Vector2 Location;

		public CloudSaveComparisonPanel(bool isCloudSave)
		{
			IsCloudSave = isCloudSave;
			Title = isCloudSave ? SocialRenderingStrings.CloudSaveComparisonCloudSave : SocialRenderingStrings.CloudSaveComparisonCurrentSave;
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 1f, 0f, 3f);
			SetPositionsOnRotate();
		}

		Vector2 GetLerpOffset()
		{
			return new Vector2(0f, lerper.Value * Galvovio.ReferenceScreenRes.Y);
		}

		/// <summary>
		/// True when a tap is released on the panel. Taps count only while it rests in place.
		/// </summary>
		public bool UpdateCloudSaveComparisonPanel(Player player, float DeltaTime)
		{
			lerper.UpdateLerpHandler(DeltaTime);
			MouseOver = false;
			if (lerper.Value != 0f || lerper.TargetValue != 0f)
			{
				return false;
			}
			Vector2 size = new Vector2(PanelSize.X, PanelSize.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y);
			MouseOver = MathStuff.CheckPointCollision(true, Location, 1f, size.X, size.Y, player.touchinput.MultiTouchTouchLocations[0]);
			return player.touchinput.ReleaseTapArray[0].X >= 0 && MathStuff.CheckPointCollision(true, Location, 1f, size.X, size.Y, player.touchinput.ReleaseTapArray[0]);
		}

		public void Exit()
		{
			lerper.SetLerp(false, lerper.Value, 1f, 3f);
		}

		public bool ExitDone()
		{
			return lerper.TargetValue == 1f && lerper.Value == 1f;
		}

		public void DrawCloudSaveComparisonPanel(Vector2 Offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
		{
			Offset += Location + GetLerpOffset();
			if (MouseOver)
			{
				Offset += new Vector2(2f, 2f);
			}
			frame.DrawBackgroundFrame(Offset, spritebatch);
			float textScale = OrientationMath.GetScaleToMatchRotation(3f);
			TextFunctions.DrawJustifiedText(Title, textScale, Offset - new Vector2(0f, springfont.LineHeight * textScale * 0.5f), new Color(ColourData.ButtonTextColour), 1f, springfont, spritebatch, false, CurrentTheme.RenderTextInCaps);
		}

		/// <summary>
		/// The current save sits left of the screen centre and the cloud save right of it.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			Vector2 size = PanelSize.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(false, true, false);
			frame = FrameFactory.CreateBackgroundFrame(size.X, size.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y, ColourData.ButtonColour);
			float side = IsCloudSave ? 1f : -1f;
			Location = new Vector2(Galvovio.ReferenceScreenRes.X * 0.5f + side * (size.X * 0.5f + 20f), Galvovio.ReferenceScreenRes.Y * 0.5f);
		}
	}
}
