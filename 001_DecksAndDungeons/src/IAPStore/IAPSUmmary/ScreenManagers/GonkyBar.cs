/*
 * Draws a banner made of a portrait, a bar stretched from a one-pixel middle slice, an end cap and
 * a caption. In English with no forced text, the caption is a sprite from the card sheet; every
 * other case builds a text handler. DrawGonkyBar recomputes all positions from the portrait's
 * scale and the screen multipliers, so no layout state has to be set up before drawing.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Localization = GalvoVio.Localization;
using System;
using Language = GalvoVio.Localization.Language;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
	class GonkyBar
	{
		GameObject GonkyMain;
		GameObject BarCentre;
		GameObject GonkeysStubbyEnd;
		GameObject Gonkytextbartext;
		SimpleTextHandler GonkyTongueText;

		GameObject Thumby;
		GameObject PlusButton;


		Vector2 VSCALE;

		public GonkyBar(bool IsSpecialDeal = false, bool IsMorLand = false, string ForceTXT = "")
		{
			GonkyMain = new GameObject();
			GonkyMain.DrawRect = new Rectangle(0, 599, 74, 72);

			BarCentre = new GameObject();
			BarCentre.DrawRect = new Rectangle(67, 811, 1, 29);

			GonkeysStubbyEnd = new GameObject();
			GonkeysStubbyEnd.DrawRect = new Rectangle(69, 811, 2, 29);

			PlusButton = new GameObject();
			PlusButton.DrawRect = new Rectangle(65, 844, 13, 13);



			// The special-deal caption takes priority over IsMorLand, and a non-empty ForceTXT
			// overrides both in the text branch.
			if(PlayerDir.PStats.thislanguage == Language.English && ForceTXT == "")
            {
				Gonkytextbartext = new GameObject();
				Gonkytextbartext.DrawRect = new Rectangle(65, 794, 214, 16);

				if(IsSpecialDeal)
                {
					Gonkytextbartext.DrawRect = new Rectangle(130, 760, 199, 16);
				}
				else if (IsMorLand)
				{
					Gonkytextbartext.DrawRect = new Rectangle(75, 653, 130, 16);
				}
			}
            else
            {
				string MAIN = Localization.Localization.GetText(1083);

				if (IsSpecialDeal)
				{
					MAIN = Localization.Localization.GetText(1090);
				}
				else if (IsMorLand)
				{
					MAIN = Localization.Localization.GetText(1129);
				}
				if (ForceTXT != "")
                {
					MAIN = ForceTXT;
				}

				// The base size of 5 times the ultra-wide multiplier is multiplied by the rescale
				// factor for a 600-unit length, which matches the bar's stretched width.
				float StringScale = GalvoVio.TextFunctions.GetStringPercentageReScaledToSpecificLength(MAIN, 600, 5 * Galvovio.UltraWideSreenDownardsMultiplier, AssetContainer.springFont);
				GonkyTongueText = new SimpleTextHandler(MAIN.ToUpper(), true, 0.7f, 5 * Galvovio.UltraWideSreenDownardsMultiplier * StringScale);
				GonkyTongueText.AutoCompleteParagraph();
				GonkyTongueText.SetAllColours(Color.White.ToVector3());
			}

		}
		/// <summary>
		/// The new text shows only when the sprite caption was never created, because DrawGonkyBar
		/// draws the sprite in preference to the text.
		/// </summary>
		public void SetText(string text)
        {
			float StringScale = GalvoVio.TextFunctions.GetStringPercentageReScaledToSpecificLength(text, 600, 5 * Galvovio.UltraWideSreenDownardsMultiplier, AssetContainer.springFont);
			GonkyTongueText = new SimpleTextHandler(text.ToUpper(), true, 0.7f, 5 * Galvovio.UltraWideSreenDownardsMultiplier * StringScale);
			GonkyTongueText.AutoCompleteParagraph();
			GonkyTongueText.SetAllColours(Color.White.ToVector3());
		}


		public void UpdateGonkyBar()
		{

		}

		public void DrawGonkyBar(SpriteBatch spritenatch, Vector2 Location)
		{
			GonkyMain.scale = 2 * Galvovio.UltraWideSreenDownardsMultiplier;
			GonkyMain.DrawOrigin.Y = 0.5f;
			GonkyMain.vLocation = new Vector2(-200 * GonkyMain.scale * Galvovio.UltraWideSreenUpwardsMultiplier, 50);
			GonkyMain.Draw(spritenatch, AssetContainer.CardSheet, Location);

			// VSCALE stretches the one-pixel centre slice to 600 wide, and its height follows the
			// portrait scale. With all multipliers at 1, the portrait scale is 2 and it sits at
			// (-400, 50). The bar then starts at -400 + 74*2 - 1 = -253 with Y 50 + 35*2 = 120,
			// and the end cap is at 347.
			VSCALE.Y = GonkyMain.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y;

			BarCentre.SetDrawOriginToPoint(DrawOriginPosition.Left);
			BarCentre.vLocation = new Vector2(-200 * GonkyMain.scale * Galvovio.UltraWideSreenUpwardsMultiplier, 50 + 10);
			BarCentre.vLocation.X += GonkyMain.DrawRect.Width * GonkyMain.scale;
			BarCentre.vLocation.X--;
			BarCentre.vLocation.Y = GonkyMain.vLocation.Y + 35 * GonkyMain.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y;
			VSCALE.X = 600;
			BarCentre.Draw(spritenatch, AssetContainer.CardSheet, Location, VSCALE, 1);


			GonkeysStubbyEnd.SetDrawOriginToPoint(DrawOriginPosition.Left);
			GonkeysStubbyEnd.scale = GonkyMain.scale;
			GonkeysStubbyEnd.vLocation.Y = BarCentre.vLocation.Y;
			GonkeysStubbyEnd.vLocation.X = BarCentre.vLocation.X;
			GonkeysStubbyEnd.vLocation.X += VSCALE.X;
			GonkeysStubbyEnd.Draw(spritenatch, AssetContainer.CardSheet, Location);

			if (Gonkytextbartext != null)
			{
				Gonkytextbartext.SetDrawOriginToCentre();

				Gonkytextbartext.scale = GonkyMain.scale;
				Gonkytextbartext.vLocation = GonkeysStubbyEnd.vLocation;
				// Continuing that example, the sprite caption's centre lands at 347 - 310 = 37.
				Gonkytextbartext.vLocation.X -= 310;
				Gonkytextbartext.Draw(spritenatch, AssetContainer.CardSheet, Location);

			}
            else if(GonkyTongueText != null)
            {
				// The text caption uses only the bar's Y; its X comes from Location alone.
				Vector2 pos = Location;
				pos.Y += BarCentre.vLocation.Y;
                GonkyTongueText.DrawSimpleTextHandler(pos, 1, AssetContainer.pointspritebatch05);
			}
		}
	}
}
