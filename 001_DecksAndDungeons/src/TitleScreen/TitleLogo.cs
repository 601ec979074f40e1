/*
 * Builds the title logo by picking a sprite cut and texture sheet from the build variant and the
 * current language. It is centred at (512, 300) by default, and the title screen may move it
 * afterwards.
 */
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.TitleScreen
{
	class TitleLogo : GameObject
	{
		Texture2D texture;
		public TitleLogo()
		{
			DrawRect = new Rectangle(638, 0, 386, 87);
			texture = AssetContainer.SpriteSheet;
			if (DebugFlags.IsPremiumPCVersion)
			{
				DrawRect = new Rectangle(0, 0, 224, 89);
				texture = AssetContainer.Interiors;
			}

			// The language switch runs after the premium check, so the Danish, Swedish, Russian
			// and Korean cuts replace the premium logo. Other languages keep whichever cut was
			// chosen above.
			switch (PStats.thislanguage)
			{
				case Language.Danish:
					DrawRect = new Rectangle(423, 742, 353, 87);
					texture = AssetContainer.CardSheet;
					break;
				case Language.Swedish:
					DrawRect = new Rectangle(423, 654, 353, 87);
					texture = AssetContainer.CardSheet;
					break;
				case Language.Russian:
					DrawRect = new Rectangle(0, 359, 226, 97);
					texture = AssetContainer.CardSheet;
					break;
				case Language.Korean:
					DrawRect = new Rectangle(0, 260, 284, 98);
					texture = AssetContainer.CardSheet;
					break;
				default:
					break;
			}

			SetDrawOriginToCentre();
			vLocation = new Vector2(512, 300);
			scale = 1.5f;
		}

		public void DrawTitleLogo()
		{
			Draw(AssetContainer.pointspritebatch, texture);
		}
	}
}
