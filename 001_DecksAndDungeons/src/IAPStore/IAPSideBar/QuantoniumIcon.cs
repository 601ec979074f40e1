/*
 * Shows the store button icon for one of six currency pack sizes. The constructor picks a savings
 * badge, switching to a separate set from the card sheet outside English. It also picks a main
 * sprite and, for Size4 only, a spinning legendary effect. Drawing layers the effect, the hover
 * overlay, the icon and the badge in that order. The draw call picks the badge's sheet with the
 * same language check, so the rectangles and the sheet must change together.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;

namespace DecksAndDungeons.IAPStore.IAPSideBar
{
	class QuantoniumIcon : IAPButtonItem
	{
		GameObject SavingsThing;

		SpinnyStuff spinnystuff;
		bool ISMOSTPOPULAR;
		public QuantoniumIcon(QuantoniumPageButtons quantoniumtype)
		{
			SavingsThing = new GameObject();

			// Size1 has no badge: in both language branches it is marked inactive and its DrawRect
			// is never set.
			SavingsThing.bActive = true;

			switch (quantoniumtype)
			{
				case QuantoniumPageButtons.Size1:
					SavingsThing.bActive = false;
					break;
				case QuantoniumPageButtons.Size2:
					SavingsThing.DrawRect = new Rectangle(766, 88, 40, 44);
					break;
				case QuantoniumPageButtons.Size3:
					SavingsThing.DrawRect = new Rectangle(807, 88, 41, 44);
					break;
				case QuantoniumPageButtons.Size4:
					SavingsThing.DrawRect = new Rectangle(849, 88, 53, 56);
					break;
				case QuantoniumPageButtons.Size5:
					SavingsThing.DrawRect = new Rectangle(903, 88, 53, 56);
					break;
				case QuantoniumPageButtons.Size6:
					SavingsThing.DrawRect = new Rectangle(957, 88, 67, 70);
					break;
			}

			if (PlayerDir.PStats.thislanguage != Language.English)
			{
				switch (quantoniumtype)
				{
					case QuantoniumPageButtons.Size1:
						SavingsThing.bActive = false;
						break;
					case QuantoniumPageButtons.Size2:
						SavingsThing.DrawRect = new Rectangle(75, 608, 40, 44);
						break;
					case QuantoniumPageButtons.Size3:
						SavingsThing.DrawRect = new Rectangle(116, 608, 40, 44);
						break;
					case QuantoniumPageButtons.Size4:
						SavingsThing.DrawRect = new Rectangle(97, 551, 53, 56);
						break;
					case QuantoniumPageButtons.Size5:
						SavingsThing.DrawRect = new Rectangle(157, 596, 53, 56);
						break;
					case QuantoniumPageButtons.Size6:
						SavingsThing.DrawRect = new Rectangle(206, 664, 67, 70);
						break;
				}
			}

			// The badge origin is fixed at (80, 60) for every size, so every badge is offset from
			// CardLocation by the same amount.
			SavingsThing.DrawOrigin = new Vector2(80, 60);


			MouseOverObject = new GameObject();

			switch (quantoniumtype)
			{
				case QuantoniumPageButtons.Size1:
					DrawRect = new Rectangle(236, 148, 36, 27);
					break;
				case QuantoniumPageButtons.Size2:
					DrawRect = new Rectangle(129, 279, 41, 33);
					break;
				case QuantoniumPageButtons.Size3:
					DrawRect = new Rectangle(201, 68, 38, 35);
					break;
				case QuantoniumPageButtons.Size4:
					DrawRect = new Rectangle(201, 104, 40, 36);
					break;
				case QuantoniumPageButtons.Size5:
					DrawRect = new Rectangle(153, 105, 47, 35);
					break;
				case QuantoniumPageButtons.Size6:
					DrawRect = new Rectangle(273, 145, 44, 37);
					break;
			}

			// Only Size4 gets the spinning effect, with StartFlip called at construction, and the
			// most-popular flag.
			if(quantoniumtype == QuantoniumPageButtons.Size4)
            {
				spinnystuff = new SpinnyStuff(RarityType.Legendary, true);
				spinnystuff.StartFlip();
                ISMOSTPOPULAR = true;
			}

			SetDrawOriginToCentre();

			scale = 2;
			SetDrawOriginToCentre();
			MouseOverObject.SetDrawOriginToCentre();

			// The icon and its hover overlay share scale 2 at draw time, and both origins move
			// down 20 so they stay aligned.
			DrawOrigin.Y += 20;
			MouseOverObject.DrawOrigin.Y += 20;
		}
		public override void UpdateIAPButtonItem(float DeltaTime,Player player)
		{
			if (spinnystuff != null)
			{
				// The effect advances by half the frame's delta time.
				spinnystuff.UpdateSpinnySTuff(DeltaTime * 0.5f);
			}

		}
		public override void DrawIAPButtonItem(Vector2 CardLocation, SpriteBatch spritebatch, bool MouseOver, Vector2 ButtonVScale)
		{
			if (spinnystuff != null)
			{
				// The effect is drawn 30 units above the card location on the blend batch, before
				// the hover overlay and the icon.
				spinnystuff.DrawSpinnySTuff(CardLocation + new Vector2(0, -30), 0.24f, AssetContainer.pointBlendBatch04, 1.8f);
			}
			if (MouseOver == true)
			{
				MouseOverObject.scale = scale;
				MouseOverObject.Draw(AssetContainer.pointBlendBatch04, AssetContainer.SpriteSheet, CardLocation);
			}

			Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, CardLocation);

			if (PlayerDir.PStats.thislanguage == Language.English)
			{
				SavingsThing.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, CardLocation);
			}
            else
            {
				SavingsThing.Draw(AssetContainer.pointspritebatch05, AssetContainer.CardSheet, CardLocation);
			}


		}
	}
}
