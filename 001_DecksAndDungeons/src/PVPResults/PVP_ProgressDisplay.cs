/*
 * Shows the player's standing after a successful upload: it sets a win or loss line on the wait
 * screen's character and shows a profile panel with the last displayed rank and score alongside
 * the current ones. The pre-battle medal is drawn at three times normal size, and if the current
 * medal differs, a delayed pop animation grows the new medal over it, fades the old one and shows
 * a label. The first tap or Confirm creates an OK button that slides in, and pressing it or
 * Confirm leaves for PVP menu setup. PVPResultsManager reads GetOffset to move its own controls
 * aside as this display appears.
 */
using System;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PVPMainMenu;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Lerp;
using GalvoVio.Localization;
using static GalvoVio.Localization.Localization;

namespace DecksAndDungeons.PVPResults
{
	class PVP_ProgressDisplay
	{
		/// <summary>
		/// Moves from 1 to 0 over the display's entrance; GetOffset and the draw code both read it.
		/// </summary>
		LerpHandler_Float lerper;
		ProfilePanel profile;
		TextButton OK;
		LerpHandler_Float OKlerper;
		PopLerper popler;
		PVPMedal medal;
		PVPMedal NEwMedal;
		public PVP_ProgressDisplay(Player player , PVPResultsWaitScreen waitscreen, MedalType medaltype)
		{
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 1f, 0, 3f, false);
			int Extrapvp;
			int rankbits;
			// medaltype is the medal from before the battle, and a new medal shows only when the
			// medal now differs from it.
			string text = Localization.GetText(744);
			if (!player.livestats.v)
			{
				 text = Localization.GetText(745);
			}
			waitscreen.SetNewText(text);

			MedalType NewMedalType = player.pvpstuff.GetMyMedal(out Extrapvp, out rankbits, false);

			profile = new ProfilePanel(player.socialmanager.GetUser().GetMyDisplayNameAsString(), player.pvpstuff.MyProfileImage, medaltype, 	player.pvpstuff.LastDispalayedLeaderboardRank, 	player.pvpstuff.LastDispalayedScore, player.pvpstuff.GetCurrentLeaderboardRank(true), player.pvpstuff.GetCurrentScore(true));
			profile.Location = new Vector2(775f, 300f);

			medal = new PVPMedal(medaltype);


			// Both medal and NEwMedal exist only on a medal change; with no change, popler stays
			// null, and update and draw skip the pop.
			if (NewMedalType != medaltype)
			{
				//NEW MEDAL UNLOCKED
				NEwMedal = new PVPMedal(NewMedalType);
				popler = new PopLerper(0f, 1.5f, 1f, 1f / 2.5f, 0.2f, 0, null);
				// Delays the pop so the old medal is seen before the new one appears.
				popler.SetDelay(1);
				
			}

			medal.scale = 3f;

		}

		public void UpdatePVP_ProgressDisplay(Player player , float DeltaTime)
		{

			lerper.UpdateLerpHandler(DeltaTime);
			profile.UpdateProfilePanel(DeltaTime, player, Vector2.Zero);
			medal.UpdateColours(DeltaTime);
			if (popler != null)
			{
				popler.OnUpdate(DeltaTime);
				// Starts fading the old medal once the pop begins; checking fTargetAlpha keeps the
				// fade from restarting every frame once its target is already 0.
				if (popler.CurrentValue > 0 && medal.fTargetAlpha != 0)
				{
						medal.SetAlpha(false ,0.2f ,1f ,0f);
							
				}

			}

			if (OK != null)
			{
				OKlerper.UpdateLerpHandler(DeltaTime);
				// OK accepts input only after it has fully slid in.
				if (OKlerper.Value == 0)
				{
					if (OK.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0f) || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm])
					{
						player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm] = false;
						Game1.screenfade.BeginFade(true);
						Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
					}
				}
			}

			// A tap counts if the first touch point has a positive X or Confirm was pressed; the
			// Confirm press is consumed either way.
			bool Tap = false;
			if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm])
			{
				player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm] = false;
				Tap = true;
			}

			if (Tap)
			{
				// Only the first tap creates OK; later taps leave the existing button and its
				// lerper alone.
				if (OKlerper == null)
				{
					OKlerper = new LerpHandler_Float();
					OKlerper.SetLerp(true, 1f, 0, 3f, false);
					OK = new TextButton(Localization.GetText(199), 150f);
					OK.vLocation = new Vector2(900f, 700f);
				}
			}

		}

		public float GetOffset()
		{
			// Maps the lerper from 1 to 0 onto 0 to 1024 pixels; for example, a value of 0.5 gives
			// (0.5 - 1) * -1024 = 512.
			return (lerper.Value-1f) * -1024;
		}

		public void DrawPVP_ProgressDisplay()
		{
			profile.DrawProfilePanel(AssetContainer.pointspritebatch05, new Vector2(lerper.Value,0), false);

			Vector2 Location = profile.Location + new Vector2(lerper.Value, 150f + 30f * Galvovio.ScreenRatioUpwardsMultiplier.Y);
			medal.DrawPVPMedal(Location, AssetContainer.pointspritebatch05);
			
			if (popler != null)
			{
				// The new medal grows from the pop value times the old medal's scale of 3.
				NEwMedal.scale = medal.scale * popler.CurrentValue;
				
				
				// The label's alpha follows the pop value but is capped at 1 for any overshoot.
				TextFunctions.DrawJustifiedText(GetText(1068), 3, Location + new Vector2(0, -50f * Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.Goldenrod, Math.Min(popler.CurrentValue ,1), AssetContainer.springFont , AssetContainer.pointspritebatch05, true, false);
				NEwMedal.DrawPVPMedal(Location, AssetContainer.pointspritebatch05);
			}

			if (OK != null)
			{
				// OK slides in from 512 pixels to the right.
				OK.DrawTextButton(new Vector2(OKlerper.Value * 512f, 0), 1f);
			}

		}

	}
}
