/*
 * Runs the results screen after a battle whose state lives in player.pvpstuff.temp_Cstate,
 * choosing its message and buttons from whether the player won and whether that state is already
 * uploaded. A win that is already uploaded gets one button, a win that isn't gets two and marks
 * the state as uploadable, and a loss gets two. Once the lerper reaches 0, a click is routed by
 * button index: every choice leaves with a screen fade, to PVP menu setup or, for the loss retry,
 * gameplay setup. Flags on player.livestats tell the next screen where to go.
 */
using System.Collections.Generic;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.PVPTestResults
{
	//OK, Retry , Exit
	class PVPTestResultsManager
	{
		BGImage bgimage;
		List<TextButton> buttons;
		LerpHandler_Float lerper;
		ScreenHeading screen;
		CharacterAndTextManager characterandtext;
		/// <summary>
		/// Set on the first handled click so later clicks in the fade are ignored.
		/// </summary>
		bool Exiting;

		public PVPTestResultsManager(Player player)
		{
			 bgimage = new BGImage();
			buttons = new List<TextButton>();
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 11f, 0, 3f, false);
			if (player.livestats.v)
			{
				bgimage.SetAllColours(0.3f ,1f ,0.3f);
				//did it win and have they uploaded?
				if (player.pvpstuff.temp_Cstate.HasBeenUploaded)
				{
				
					characterandtext = new CharacterAndTextManager(CharacterType.PVPKnight, Localization.GetText(751), 0.6f, -1f, false);
					buttons.Add(new TextButton(Localization.GetText(631), 250f));
				}
				else
				{
					// Set only for a win where the state has not been uploaded, alongside the
					// extra button that leads to the upload.
					player.pvpstuff.temp_Cstate.beat_CanUload = true;
					characterandtext = new CharacterAndTextManager(CharacterType.PVPKnight, Localization.GetText(752), 0.6f, -1f, false);
					buttons.Add(new TextButton(Localization.GetText(753), 250f));
					buttons.Add(new TextButton(Localization.GetText(754), 250f));
				}
				screen = new ScreenHeading(Localization.GetText(755), 300f, false);
			}
			else
			{
				characterandtext = new CharacterAndTextManager(CharacterType.PVPKnight, Localization.GetText(990), 0.6f, -1f, false);
				buttons.Add(new TextButton(Localization.GetText(756), 250f));
				buttons.Add(new TextButton(Localization.GetText(753), 250f));
				screen = new ScreenHeading(Localization.GetText(757), 300, false);
			}

			//reposition as needed
			if (buttons.Count == 1)
			{
				buttons[0].vLocation = new Vector2(712f, 700f);
			}
			else
			{
				buttons[0].vLocation = new Vector2(312f, 700f);
				buttons[1].vLocation = new Vector2(712f, 700f);
			}

		}

		public void UpdatePVPTestResultsManager(Player player , float DeltaTime)
		{
			lerper.UpdateLerpHandler(DeltaTime);
			if (lerper.Value == 0f)
			{
				if (!Exiting)
				{
					for (int i = 0; i < buttons.Count; i++)
					{
						// Button meaning depends on its index and on the win flag, so the order
						// the buttons were added in the constructor must match these branches.
						if (buttons[i].UpdateTextButton(player, Vector2.Zero, DeltaTime, 0f))
						{
							//ok
							if (player.livestats.v)
							{
								//You won so this is only okay :)
								if (buttons.Count == 1)
								{
									//ok only
									Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
									Game1.screenfade.BeginFade(true);
									Exiting = true;
									player.livestats.GoStraightToPVPMenu = true;
								}
								else if (i == 0)
								{
									//ok
									Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
									Game1.screenfade.BeginFade(true);
									Exiting = true;
									player.livestats.GoStraightToPVPMenu = true;
								}
								else if (i == 1)
								{
									// upload
									Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
									Game1.screenfade.BeginFade(true);
									player.livestats.GoStraightToPVPMenu = true;
									// The upload choice sets both flags, so PVP menu setup goes
									// straight to the menu and then to the upload.
									player.livestats.GoStraightToUpload = true;
									Exiting = true;
								}
							
								
							}
							else
							{
								//you lost
								if (i == 0)
								{
									//retry
									Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
									Game1.screenfade.BeginFade(true);
									Exiting = true;
								}
								else if (i == 1)
								{
									//exit
									Exiting = true;
									Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
									Game1.screenfade.BeginFade(true);
									player.livestats.GoStraightToPVPMenu = true;
								}
							}

						}
					}

				}
			}
			// The character keeps animating every frame, even before the buttons can be used.
			characterandtext.UpdateCharacterAndTextManager(DeltaTime, true);
		}


		public void DrawPVPTestResultsManager()
		{
			bgimage.DrawBGImage();


			screen.DrawScreenHeading(new Vector2(512f, 50f), 1f);
			characterandtext.DrawCharacterAndTextManager(new Vector2(100f, 600f), AssetContainer.pointspritebatch05 ,false );

			for (int i = 0; i < buttons.Count; i++)
			{
				// Buttons are offset vertically by lerper.Value times 1024, reaching their resting
				// place when the lerper reaches 0.
				buttons[i].DrawTextButton(new Vector2(0, lerper.Value * 1024), 1f);
			}
			
		}


	}
}
