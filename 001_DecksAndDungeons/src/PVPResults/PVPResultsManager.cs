/*
 * Runs the results screen after a live PVP battle and hands off to a progress display once the
 * result is uploaded. The constructor records the pre-battle medal, logs the battle in the battle
 * records and daily data, applies win effects and saves the player, while the new wait screen
 * starts the upload. Each update polls the wait screen; on the frame waiting ends it adds OK on
 * success or Retry on a failure that allows retry, and a float lerper slides these controls in. OK
 * or Confirm creates PVP_ProgressDisplay, which then takes over; Retry restarts the upload with a
 * new wait screen, and close leaves for PVP menu setup.
 */
using System.Collections.Generic;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PVPMainMenu;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Lerp;
using GalvoVio.Localization;

namespace DecksAndDungeons.PVPResults
{
	internal class PVPResultsManager
	{
		BGImage bgimage;
		List<TextButton> buttons;
		LerpHandler_Float lerper;
		ScreenHeading screen;
		CloseButton close;
		bool Exiting;
		TextButton OK;
		TextButton Retry;
		PVPResultsWaitScreen waitscreen;
		PVP_ProgressDisplay pvpprogressdisplay;
		DebugStatus debugstatus;
		/// <summary>
		/// Captured before WonABattle runs so the progress display can compare against the medal
		/// from before this battle.
		/// </summary>
		MedalType medalbefore;

		public PVPResultsManager(Player player)
		{
			int rnk, scr;
			medalbefore = player.pvpstuff.GetMyMedal(out rnk, out scr, false);
			debugstatus = new DebugStatus(false, -1);
			// Creating the wait screen is what starts the battle-result upload.
			waitscreen = new PVPResultsWaitScreen(player);
			bgimage = new BGImage();
			buttons = new List<TextButton>();
			lerper = new LerpHandler_Float();
			

			
			// The lerper moves from 1 to 0; its value scales the slide-in offsets for the close,
			// OK and Retry controls.
			lerper.SetLerp(true, 1f, 0, 3f, false);
			player.pvpstuff.battlerecords.FinishedLocalBattle(player.livestats.v);
			player.dailydata.FinihedPVPBattle();
			if (player.livestats.v)
			{
				player.dailydata.WinPVP();
				player.pvpstuff.WonABattle();
				bgimage.SetAllColours(0.3f, 1f, 0.3f);
				screen = new ScreenHeading(Localization.GetText(201), 300f, false);

			}
			else
			{
				screen = new ScreenHeading(Localization.GetText(35), 300f, false);
			}
			close = new CloseButton();
			player.SaveThisPlayer(false ,false);

		}

		public void UpdatePVPResultsManager(Player player , float DeltaTime)
		{
			debugstatus.UpdateDebugStatus(player);
			if (pvpprogressdisplay == null)
			{
				// Read before the update so the single frame where waiting turns false can be
				// detected, and OK or Retry created only once.
				bool wasAwaiting = waitscreen.IsWaiting;
				// Passes whether OK exists so the wait screen can hide its own close button once
				// this screen shows OK.
				waitscreen.UpdatePCPResultsWaitScreen(player, DeltaTime, OK != null);

				if (!waitscreen.IsWaiting)
				{
					// If the upload never started (already in progress or failed to start),
					// IsWaiting is false from the outset, so no OK or Retry is created here and
					// the wait screen's own close button is the way out.
					if (wasAwaiting)
					{
						//was this the first update?
						if (waitscreen.WasSuccess)
						{
							//Add OK BUTTON
							OK = new TextButton(Localization.GetText(199), 150f);
							OK.vLocation = new Vector2(900f, 600f);
						}
						else if (!waitscreen.BlockRetry)
						{
							//Add Retry button
							Retry = new TextButton(Localization.GetText(67), 150f);
							Retry.vLocation = new Vector2(900f, 600f);
						}

					}

					// The lerper only advances once OK or Retry exists, so the input below stays
					// locked until one of them has appeared.
					if (OK != null || Retry != null) { lerper.UpdateLerpHandler(DeltaTime); }
				}

				if (lerper.Value == 0f)
				{
					if (!Exiting)
					{

						if (OK != null)
						{
							//OK
							if (OK.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0f) || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm])
							{
								pvpprogressdisplay = new PVP_ProgressDisplay(player, waitscreen, medalbefore);
								// Consumes the Confirm press so nothing else reading it this frame
								// acts on it as well.
								player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm] = false;
								return;
							}
						}
						else
						{
							//Retry
							if (Retry.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0f))
							{
								// Clearing Retry and replacing the lerper returns to the waiting
								// state, so the transition check above can create OK or Retry
								// again for the new upload.
								Retry = null;
 								waitscreen = new PVPResultsWaitScreen(player);
								lerper = new LerpHandler_Float();
								lerper.SetLerp(true, 1f, 0, 3f, false);

							}
							//close
							if (close.UpdateCloseButton(Vector2.Zero, player))
							{
								Exiting = true;
								Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
								// Tells the PVP menu setup to open on the records view.
								player.livestats.GoToRecords = true;
								Game1.screenfade.BeginFade(true);
							}
						}
					}
				}
			}
			else
			{
				pvpprogressdisplay.UpdatePVP_ProgressDisplay(player, DeltaTime);
				// The wait screen's own update no longer runs once the progress display exists, so
				// its character is advanced here to keep it animating.
				waitscreen.charcter.UpdateCharacterAndTextManager(DeltaTime, true);

			}
		}


		public void DrawPVPResultsManager()
		{
			bgimage.DrawBGImage();


			screen.DrawScreenHeading(new Vector2(512f, 50f), 1f);
			debugstatus.DrawDebugStatus();
		

			// Set from the progress display's slide-in, so OK and Retry move right by up to 1024
			// pixels as it appears.
			Vector2 OffsetForSupriseMechanic = Vector2.Zero;
			if (pvpprogressdisplay != null)
			{
				pvpprogressdisplay.DrawPVP_ProgressDisplay();
				OffsetForSupriseMechanic.X = pvpprogressdisplay.GetOffset();
			}


			for (int i = 0; i < buttons.Count; i++)
			{
				buttons[i].DrawTextButton(new Vector2(0, lerper.Value * 1024), 1f);
			}

			waitscreen.DrawPVPResultsWaitScreen(Vector2.Zero, OK != null);

			if (OK != null)
			{
				OK.DrawTextButton(Vector2.Zero + OffsetForSupriseMechanic, 1f);
			}
			else
			{
				// The close button slides in horizontally, from 1024 pixels to the right down to
				// its resting place as the lerper reaches 0.
				close.DrawCloseButton(new Vector2(lerper.Value * 1024f, 0), 1f);
			}

			if (Retry != null)
			{
				Retry.DrawTextButton(Vector2.Zero + OffsetForSupriseMechanic, 1f);
			}

			
		}

	}
}
