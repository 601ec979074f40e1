using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Text;

namespace Spring.UI.GenericUI
{
	/// <summary>
	/// A wrapped paragraph in the UI font, as wide as the given share of the reference screen, that
	/// types itself out as it is updated.
	/// </summary>
	class SimpleTextHandler
	{
		public ParagraphTeletext paragraph;

		public SimpleTextHandler( string Text, bool DropShadow, float WidthShareOfScreen, float Scale )
		{
			paragraph = new ParagraphTeletext( DropShadow );
			paragraph.SetUpParagraph( AssetContainer.Font, Text, Galvovio.ReferenceScreenRes.X * WidthShareOfScreen, Scale, TextSettings.LineHeightMultiplier );
		}

		public float GetHeightOfParagraph()
		{
			return paragraph.GetHeightOfParagraph();
		}

		public void UpdateSimpleTextHandler( float DeltaTime )
		{
			paragraph.UpdateParagraphTeletext( DeltaTime );
		}

		public void DrawSimpleTextHandler( Vector2 Offset, float Alpha, SpriteBatch spritebatch )
		{
			paragraph.linemaker.fAlpha = Alpha;
			paragraph.DrawParagraphTeletext( AssetContainer.Font, spritebatch, Offset );
		}
	}
}
