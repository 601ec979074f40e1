/*
 * Previews an opponent's dungeon rooms one at a time, building each room from the opponent's
 * stored per-room random seeds. The static previewthis must be set before construction; the
 * constructor switches the game mode to PVP, makes it the player's opponent and builds room 0.
 * When there are two or more seeds, a text button fades to black, and on the frame the blackout is
 * fully opaque the room index advances with wraparound and the dungeon and heading are rebuilt
 * before fading back. The close button returns to the PVP menu with a screen fade.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir.PVP;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder.DungeonMaker;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using DecksAndDungeons.PVPResults.BuffPicker;
using Microsoft.Xna.Framework;
using GalvoVio.Lerp;
using GalvoVio.Localization;

namespace DecksAndDungeons.PVPPreview
{
	class PVPPreviewManager
	{
		/// <summary>
		/// Zero-based index into previewthis.RandomSeedsForRooms for the room currently shown.
		/// </summary>
		int ThisRoom;
		/// <summary>
		/// Static, and dereferenced in the constructor, so it must hold the opponent before a
		/// PVPPreviewManager is created.
		/// </summary>
		internal static CStatus previewthis;
		DungeonRenderingAndMakingThing dungeonmakerthng;
		ScreenHeading heading;
		ProfilePanel enemy;
		CloseButton close;
		TextButton tbutton;
		BlackOut blackout;
		/// <summary>
		/// True while fading to black before a room switch; it blocks both buttons until the switch
		/// finishes.
		/// </summary>
		bool Switching;

		public PVPPreviewManager(Player player)
		{
			PlayerDir.PlayerLiveStats.GameMode = PlayerDir.GameType.PVP;
			blackout = new BlackOut(768f);
			blackout.SetAlpha(0f);
			close = new CloseButton();
			heading = new ScreenHeading(Localization.GetText(719) + " 1", 256, false);
			player.pvpstuff.OpponentCState = previewthis;
			// The next-room button only exists when there is more than one room, so update and
			// draw check it for null.
			if (previewthis.RandomSeedsForRooms.Count > 1)
			{
				tbutton = new TextButton(Localization.GetText(132), 150f);
				tbutton.vLocation = new Vector2(900f, 700f);
			}
			enemy = new ProfilePanel(previewthis.Name, previewthis.ProfileImage, previewthis.GetMedal() ,	previewthis.RankForThisOpponent , previewthis.ScoreForThisOpponent ,-1 ,-1 );
			enemy.Location = new Vector2(200f, 693f);
			enemy.ForceompleteLerp();

			// ThisRoom is still 0 here, so this only checks that at least one seed exists; with
			// none, room 0 is built from seed 0.
			int Seed = 0;
			if (player.pvpstuff.OpponentCState.RandomSeedsForRooms.Count > ThisRoom)
			{
				Seed = previewthis.RandomSeedsForRooms[ThisRoom];
			}
			else
			{
				System.Console.WriteLine("THIS IS BAD!!! DATA IS NOT CORRECT");
			}
			
			dungeonmakerthng = new DungeonRenderingAndMakingThing(Seed, player, previewthis, ThisRoom, true, true);
		}

		public void UpdatePVPPreviewManager(float DeltaTime , Player player)
		{
			dungeonmakerthng.UpdateDungeonRenderingAndMakingThing(player, DeltaTime);


			// Inputs are ignored during a switch so a second click can't restart the fade part-way
			// through.
			if (!Switching)
			{

				if (tbutton != null)
				{
					if (tbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0f))
					{
						blackout.SetAlpha(false, 0.3f, 0f, 1f);
						Switching = true;
					}
				}

				if (close.UpdateCloseButton(Vector2.Zero, player))
				{
					Game1.SetNextGameState(GAMESTATE.PVPMenu);
					Game1.screenfade.BeginFade(true);
				}
			}

			blackout.UpdateColours(DeltaTime);
			if (Switching)
			{
				// The rebuild only happens on a frame where the alpha equals exactly 1, then the
				// blackout is set to fade back from 1 to 0.
				if (blackout.fAlpha == 1f)
				{
					blackout.SetAlpha(false, 0.3f, 1f ,0f);
					Switching = false;
					ThisRoom += 1;

					// Wraps after the last room; with 3 seeds, going from index 2 to 3 gives 3 >
					// 2, so it returns to 0.
					if (ThisRoom > previewthis.RandomSeedsForRooms.Count-1)
					{
						ThisRoom = 0;
					}
					dungeonmakerthng = new DungeonRenderingAndMakingThing(previewthis.RandomSeedsForRooms[ThisRoom], player, previewthis, ThisRoom, true, true);
					// The heading shows the room number counting from 1, matching the " 1" the
					// constructor uses for room 0.
					heading = new ScreenHeading(Localization.GetText(719) + " " + (ThisRoom + 1).ToString(), 256, false);

				}

			}
		}


		public void DrawPVPPreviewManager()
		{
			dungeonmakerthng.DrawDungeonRenderingAndMakingThing();
			heading.DrawScreenHeading(new Vector2(150f, 80f), AssetContainer.pointspritebatch05, 1f);

			if (tbutton != null)
			{
				tbutton.DrawTextButton(Vector2.Zero, 1f);
			}
			close.DrawCloseButton(Vector2.Zero, 1f);
			enemy.DrawProfilePanel(AssetContainer.pointspritebatch05, Vector2.Zero , false);
			// Drawn last so the blackout covers the dungeon and all the UI during a switch.
			blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
		}


	}
}
