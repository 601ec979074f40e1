using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using Spring.UI.Factory;
using Spring.UI.Generic;
using Spring.UI.GenericUI;

namespace Spring.UI.Panel.Header
{
	/// <summary>
	/// The title bar across the top of a panel, with a back button at its left end when active.
	/// Its location is the bar's centre.
	/// </summary>
	class PanelHeader
	{
		Heading heading;
		CloseButton backButton;
		bool BackButtonActive;
		Vector2 Location;
		float Width;

		public PanelHeader( string headerText, Vector2 location, float width, bool hasBackButton )
		{
			heading = FrameFactory.CreateHeading( headerText, width, SpringUI_Info.HeaderPanelHeight, ColourData.PanelHeaderColour );
			backButton = new CloseButton( true );
			BackButtonActive = hasBackButton;
			SetPositionsOnRotate( location, width );
		}

		public void SetPanelHeaderText( string headerText )
		{
			heading.SetText( headerText );
		}

		public string GetPanelHeaderText()
		{
			return heading.GetText();
		}

		public void SetBackButtonActive( bool active )
		{
			BackButtonActive = active;
		}

		public bool HasBackButton()
		{
			return BackButtonActive;
		}

		public float GetPanelHeight()
		{
			return SpringUI_Info.HeaderPanelHeight;
		}

		/// <summary>
		/// closePanel is set when the back button is tapped, or when the device back button is
		/// pressed; that press is then used up here. Without an active back button the press is
		/// left for others.
		/// </summary>
		public void UpdatePanelHeader( Player player, float DeltaTime, Vector2 offset, out bool closePanel, ref bool backButtonPressed )
		{
			closePanel = false;
			if( !BackButtonActive )
			{
				return;
			}
			if( backButtonPressed )
			{
				backButtonPressed = false;
				closePanel = true;
			}
			else if( backButton.UpdateCloseButton( offset, player, DeltaTime ) )
			{
				closePanel = true;
			}
		}

		public void DrawPanelHeader( Vector2 offset, SpringFont springfont, SpriteBatch spritebatch )
		{
			heading.DrawHeading( offset, springfont, spritebatch );
			if( BackButtonActive )
			{
				backButton.DrawCloseButton( offset, spritebatch, AssetContainer.SocialSprite, 1f );
			}
		}

		public void SetPositionsOnRotate( Vector2 location, float width )
		{
			Location = location;
			Width = width;
			heading = FrameFactory.CreateHeading( heading.GetText(), Width, SpringUI_Info.HeaderPanelHeight, ColourData.PanelHeaderColour );
			heading.SetLocation( Location );
			heading.SetPositionsOnRotate();
			backButton.scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation( 3f );
			backButton.vLocation = new Vector2( Location.X - Width * 0.5f + SpringUI_Info.HeaderPanelHeight * 0.5f, Location.Y );
		}
	}
}
