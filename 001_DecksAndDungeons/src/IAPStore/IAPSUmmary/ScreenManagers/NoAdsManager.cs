/*
 * Shows the no-adverts store page: a row of reward tiles, a banner and a buy button that starts
 * the no-adverts purchase. Once the player's adverts are disabled, the button stops updating and
 * drawing, and a dim overlay with a large green tick covers the page. The purchase is started by
 * replacing the IAPWaitManager that the caller passes by reference.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.Items;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using GalvoVio;
using Localization = GalvoVio.Localization;
using System.Collections.Generic;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
	class NoAdsManager
	{
		CharacterAndTextManager character;


		FreeStuffArray freestuffarray;

		TextButton BuyNow;

		GreenTick tcilk;
		GameObject BLACK;


		public NoAdsManager(Player player)
		{
			character = new CharacterAndTextManager(CharacterType.Gonky, Localization.Localization.GetText(488), 0.3f, GameFlags.GetTextBubbleSize(true), false);

			BLACK = new GameObject();
			BLACK.DrawRect = Game1.WhitePixelRect;
			BLACK.SetAllColours(0, 0, 0);
			BLACK.SetAlpha(0.7f);

			freestuffarray = new FreeStuffArray();
			freestuffarray.AddSTuff(RewardType.NoAdverts, 0);
			freestuffarray.AddSTuff(RewardType.Q, 1500);
			freestuffarray.AddSTuff(RewardType.Pill, 10);
			freestuffarray.AddSTuff(RewardType.Merc, 50);

			// With every multiplier at 1, this position is (200, 300); the ultra-wide term adds
			// height only when its multiplier exceeds 1.
			freestuffarray.LocationOfTopOne = new Vector2(200, 300 * Galvovio.ScreenRationReductionMultiplier.Y);
			freestuffarray.LocationOfTopOne.Y += 90 * Galvovio.UltraWideSreenUpwardsMultiplier - 90;





			string priceString = SpringIAP.SpringIAPManager.Instance.GetCostString(AssetContainer.springFont, IAPHolder.GetIAPIDentifier(IAPTYPE.NoAds));


			// The button text is localized string 489 with the store's formatted price inserted;
			// with both ultra-wide multipliers at 1, the button sits at Y 668.
			BuyNow = new TextButton(string.Format(Localization.Localization.GetText(489), priceString), 300);
			BuyNow.vLocation.Y = 768 - 100 * Galvovio.UltraWideSreenUpwardsMultiplier * Galvovio.UltraWideSreenDownardsMultiplier;




			tcilk = new GreenTick();
			tcilk.bActive = false;

			freethings = new List<FreeStuffVersion2>();

			freethings.Add(new FreeStuffVersion2(RewardType.NoAdverts, 0, 150));
            freethings.Add(new FreeStuffVersion2(RewardType.Q, 1500, 150));
            freethings.Add(new FreeStuffVersion2(RewardType.Pill, 10, 150));
            freethings.Add(new FreeStuffVersion2(RewardType.Merc, 50, 150));
            freethings.Add(new FreeStuffVersion2(RewardType.Coin, 5000, 150));



            // The five tiles sit 160 apart at X -320, -160, 0, 160 and 320, all at Y 500.
            for (int i = 0; i < freethings.Count; i++)
			{
				freethings[i].Location.Y = 500;
				freethings[i].Location.X = i * 160;
				freethings[i].Location.X -= 320;

			}

            gonkybar = new GonkyBar();
        }
		public void UpdateNoAdsManager(float DeltaTime, Player player, Vector2 Offset, bool AllowUpdateToText, ref IAPWaitManager iapwaitmanager)
		{
			// Nothing in this class clears the tick again, so once ADisab reports true the buy
			// button stays hidden and inactive.
			if (player.stats.ADisab() == true)
			{
                tcilk.bActive = true;
            }

        


			character.UpdateCharacterAndTextManager(DeltaTime);
			if(tcilk.bActive == false)
            {
				// The button is updated at Y 0, so only the horizontal offset moves it. A click
				// replaces the caller's wait manager with one for the no-adverts product.
				if (BuyNow.UpdateTextButton(player, new Vector2(Offset.X, 0), DeltaTime))
				{
					iapwaitmanager = new IAPWaitManager(IAPHolder.GetIAPIDentifier(IAPTYPE.NoAds), player);

				}
            }
		}

		List<FreeStuffVersion2> freethings;
		GonkyBar gonkybar;

		public void DrawNoAdsManager(Vector2 Offset)
		{
				for (int i = 0; i < freethings.Count; i++)
				{
                    freethings[i].DrawFreeStuffVersion2(new Vector2(Offset.X, 0), AssetContainer.pointspritebatch05);
                }

				gonkybar.DrawGonkyBar(AssetContainer.pointspritebatch05, new Vector2(Offset.X, 0) + new Vector2(0, 100));



				if (tcilk.bActive == false)
				{
					BuyNow.DrawTextButton(new Vector2(Offset.X, 0), AssetContainer.pointspritebatch05, 1);
				}

				// The overlay alpha is reset to 0.6 on every draw, replacing the constructor's
				// 0.7. It covers 810 by 620 around its centre, under a tick drawn at scale 15.
				if (tcilk.bActive == true)
				{
					BLACK.SetAlpha(0.6f);


					BLACK.SetDrawOriginToCentre();
					BLACK.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset, new Vector2(810, 620));

					tcilk.scale = 15;
					tcilk.DrawGreenTick(AssetContainer.pointspritebatch05, Offset);
				}
        }
	}
}
