/*
 * Runs a three-button gold exchange in which SpendPC charges the cost and Givegc grants the gold.
 * Costs are stored negated and are flipped and divided when used: button 0 charges 75/3 = 25 for
 * 5000/2 = 2500 gold, button 1 charges 500 for 55000, and button 2 charges 2000 for 250000.
 */
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.IAPStore.IAPSideBar;
using DecksAndDungeons.IAPStore.IAPSUmmary.Pieces;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Text;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
	class GoldManager
	{
		BlockyButtonThing[] blockybuttonthings;

		int[] CoinsMins2;
		int[] QMinus3;

		public GoldManager()
		{
			blockybuttonthings = new BlockyButtonThing[3];

			CoinsMins2 = new int[3];
			QMinus3 = new int[3];

			QMinus3[0] = -75;
			QMinus3[1] = -1500;
			QMinus3[2] = -6000;


			CoinsMins2[0] = -5000;
			CoinsMins2[1] = -110000;
			CoinsMins2[2] = -500000;


			for (int i = 0; i < blockybuttonthings.Length; i++)
			{
				// The labels use the same expressions as UpdateCardViewManager, so the shown and
				// charged amounts match only while both are edited together.
				string coiints = StringUtils.FormatNumberWithCommas((CoinsMins2[i] * -1 / 2).ToString());

				blockybuttonthings[i] = new BlockyButtonThing(true, false,coiints,( QMinus3[i] * -1 / 3).ToString(), false, false,false, true, true);

				// The buttons sit at X -250, 0 and 250. Casting the index to GoldExchangeType
				// picks each icon, so button order follows that enum's underlying values.
				blockybuttonthings[i].Location.X = 250 * i;
				blockybuttonthings[i].Location.X -= 250;

				GoldIcon quoniumicon = new GoldIcon((GoldExchangeType)i);
				blockybuttonthings[i].iapbuttonitem = quoniumicon;

			}
		}

		public void UpdateCardViewManager(Player player, float DeltaTime, Vector2 Offset)
		{
			for (int i = 0; i < blockybuttonthings.Length; i++)
			{
				if (blockybuttonthings[i].UpdateBlockyButtonThing(Offset, player, DeltaTime))
				{
					// Gold is granted and the player saved only when SpendPC succeeds; otherwise
					// the button flashes red and nothing changes.
					if (player.stats.SpendPC(QMinus3[i] * -1 / 3))
					{
						player.stats.Givegc(CoinsMins2[i] * -1 / 2);
						player.SaveThisPlayer();
					}
					else
					{

                        blockybuttonthings[i].FlashRed();
						//Cant Afford Flash
					}
				}
			}
		}
		public void DrawCardViewManager(Vector2 Offset)
		{
			for (int i = 0; i < blockybuttonthings.Length; i++)
			{
				blockybuttonthings[i].DrawBlockyButtonThing(Offset);

			}

		}
	}
}
