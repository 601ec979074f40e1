/*
 * Shows a deck-management shortcut on the map screen only when the manager is built for picking
 * the next level. Pressing it queues the deck-management setup state, sets a flag so the game
 * returns here afterwards, and starts a screen fade.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld.ShortCuts;
namespace DecksAndDungeons.GamePlay.MapScreen.MapScreenButtons
{
	internal class MapButtonManager
	{
		ShortCutButton deckmanage;

		public MapButtonManager(bool PickNextLevel)
		{

			if (PickNextLevel)
			{
				deckmanage = new ShortCutButton(ShortCutType.DeckManagement);
				deckmanage.Location = new Vector2(990, 100);
			}
		}

		public void UpdateMapButtonManager(float DeltaTime, Player player)
		{
			// Without PickNextLevel the button is never created, so update and draw do nothing.
			if (deckmanage != null)
			{
				if (deckmanage.UpdateShortCutButton(player, DeltaTime, false))
				{
					Game1.SetNextGameState(GAMESTATE.DeckManagementSetUp);
					player.livestats.ReturnToGameFromCards = true;
					Game1.screenfade.BeginFade(true);
				}
			}

		}

		public void DrawMapButtonManager(Vector2 Offset)
		{
			if (deckmanage != null)
			{
				deckmanage.DrawShortCutButton(Offset, AssetContainer.pointspritebatch05);
			}
		}

	}
}
