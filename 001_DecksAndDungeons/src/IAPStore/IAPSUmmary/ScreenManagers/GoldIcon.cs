/*
 * Shows the store button icon for one of three gold exchange sizes. The constructor picks the
 * sprite by size, sets it to double scale and lowers its origin and its hover overlay's origin by
 * 20. Drawing places the overlay on the blend batch before the icon.
 */
using DecksAndDungeons.IAPStore.IAPSideBar;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
	class GoldIcon : IAPStore.IAPSideBar.IAPButtonItem
	{
		bool ISMOSTPOPULAR;
		public GoldIcon(GoldExchangeType quantoniumtype)
		{
		
			MouseOverObject = new GameObject();

			// Any value outside these three cases leaves DrawRect at its inherited default.
			switch (quantoniumtype)
			{
				case GoldExchangeType.Small:
					DrawRect = new Rectangle(245, 273, 33, 31);
					break;
				case GoldExchangeType.Medium:
					DrawRect = new Rectangle(209, 273, 35, 34);
					break;
				case GoldExchangeType.Huge:
					DrawRect = new Rectangle(171, 273, 37, 34);
					break;
			}

			SetDrawOriginToCentre();

			scale = 2;
			SetDrawOriginToCentre();
			MouseOverObject.SetDrawOriginToCentre();

			DrawOrigin.Y += 20;
			MouseOverObject.DrawOrigin.Y += 20;
		}
		public override void UpdateIAPButtonItem(float DeltaTime, Player player)
		{

		}
		public override void DrawIAPButtonItem(Vector2 CardLocation, SpriteBatch spritebatch, bool MouseOver, Vector2 ButtonVScale)
		{
			if (MouseOver == true)
			{
				MouseOverObject.scale = scale;
				MouseOverObject.Draw(AssetContainer.pointBlendBatch04, AssetContainer.SpriteSheet, CardLocation);
			}

			Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, CardLocation);
		}
	}
}
