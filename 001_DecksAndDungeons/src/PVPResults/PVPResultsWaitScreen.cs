/*
 * Starts the battle-result upload when constructed and shows a knight character with a message for
 * whether the upload began, was already in progress, or failed to start. Each update polls
 * player.pvpstuff.SubmitPVPBattleResult; once it is not Type_None, waiting ends, a success,
 * blocked or failure message is chosen, and the field is reset so each response is handled once.
 * While the upload is running, animated dots follow the waiting text. Once waiting is over and the
 * owner shows no OK button, a close button slides in that saves the player and leaves for PVP menu
 * setup.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.Server.SeverQueue;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using static GalvoVio.Localization.Localization;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Characters;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.PVPResults
{
	class PVPResultsWaitScreen
	{
		/// <summary>
		/// Set only when the upload actually started; otherwise it is false from construction.
		/// </summary>
		public bool IsWaiting;
		/// <summary>
		/// Stays true after the response arrives, so the dot timer keeps running, though the dots
		/// are only drawn while IsWaiting.
		/// </summary>
		bool DidStart;
		public CharacterAndTextManager charcter;
		string Basic;
		string Dots;
		public bool WasSuccess;
		int DotCounter;
		float Timer;
		CloseButton close;
		LerpHandler_Float closelerper;
		bool Exiting;
		/// <summary>
		/// Set for BattleNotFound and BattleExpired so PVPResultsManager offers no Retry for these
		/// responses.
		/// </summary>
		public bool BlockRetry;

		public PVPResultsWaitScreen(Player player)
		{
			BlockRetry = false;
			bool AlreadyInProcess = false;
			bool FailedToStart = false;
			// Both flags stay false when the upload starts normally, which selects the waiting
			// branch below.
			ServerRequestManager.UploadBattleResult(player, out AlreadyInProcess, out FailedToStart);
			Exiting = false;
			string text = "";

			if (AlreadyInProcess)
			{
				text = Localization.GetText(746);
			}
			else if (FailedToStart)
			{
				text = Localization.GetText(747);
			}
			else
			{
				IsWaiting = true;
				DidStart = true;
				text = Localization.GetText(748);
			}

			Basic = Localization.GetText(125);
			Dots = "";
			charcter = new CharacterAndTextManager(CharacterType.PVPKnight, text, 0.7f, -1f, false);

			close = new CloseButton();
			closelerper = new LerpHandler_Float();
			closelerper.SetLerp(true, 1f, 0, 3f, false);

		}

		void SetComplete()
		{
			WasSuccess = true;
			charcter = new CharacterAndTextManager(CharacterType.PVPKnight, Localization.GetText(749), 0.7f, -1f, false);
		}

		/// <summary>
		/// Replaces the character with a new one, so any text animation restarts with the new
		/// message.
		/// </summary>
		public void SetNewText(string Newtect)
		{
			charcter = new CharacterAndTextManager(CharacterType.PVPKnight, Newtect, 0.5f, -1f, false);
		}

		public void UpdatePCPResultsWaitScreen(Player player , float DeltaTime , bool HasOKButton)
		{
			if (player.pvpstuff.SubmitPVPBattleResult != DecksServerResponseType.Type_None)
			{
				IsWaiting = false;
				if (player.pvpstuff.SubmitPVPBattleResult == DecksServerResponseType.Success)
				{
					SetComplete();
				}
				else if (player.pvpstuff.SubmitPVPBattleResult == DecksServerResponseType.BattleNotFound ||	player.pvpstuff.SubmitPVPBattleResult == DecksServerResponseType.BattleExpired)
				{
					BlockRetry = true;
					charcter = new CharacterAndTextManager(CharacterType.PVPKnight, Localization.GetText(1123), 0.7f, -1f, false);
				}
				else
				{
					charcter = new CharacterAndTextManager(CharacterType.PVPKnight, Localization.GetText(750), 0.7f, -1f, false);
				}
			   

				// Resetting the shared response field makes sure a single server answer is acted
				// on only once.
				player.pvpstuff.SubmitPVPBattleResult = DecksServerResponseType.Type_None;
			}

			charcter.UpdateCharacterAndTextManager(DeltaTime, true);

			if (DidStart)
			{
				Timer += DeltaTime;
				// A dot is added every 0.2 seconds; on the fifth step DotCounter reaches 5 and the
				// dots are cleared, so at most four are shown and the cycle repeats about once a
				// second.
				if (Timer > 0.2f)
				{
					Timer = 0f;
					DotCounter++;
					Dots +=".";

					if (DotCounter > 4)
					{
						DotCounter = 0;
						Dots = "";
					}
				}
			}

			if (!IsWaiting)
			{
				if (!HasOKButton)
				{
					//show close button
					closelerper.UpdateLerpHandler(DeltaTime);

					// Input only goes to the close button once it has fully slid in.
					if (closelerper.Value == 0f)
					{
						if (close.UpdateCloseButton(Vector2.Zero, player))
						{
							// Exiting keeps repeated clicks from saving and starting the fade more
							// than once.
							if (!Exiting)
							{
								Exiting = true;
								player.SaveThisPlayer(false, false);
								Game1.screenfade.BeginFade(true);
								Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
							}
						}
					}
				}
			}

		}

		public void DrawPVPResultsWaitScreen(Vector2 OffsetForCharacter , bool HasOKButton)
		{
			charcter.DrawCharacterAndTextManager(new Vector2(100f, 600f) + OffsetForCharacter, AssetContainer.pointspritebatch, false);
			if (IsWaiting)
			{
				if (DidStart)
				{
					TextFunctions.DrawTextWithDropShadow(Basic + Dots, 3, new Vector2(400f, 600f), Color.Goldenrod, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, false);
				}
			}
			else if (!HasOKButton)
			{
				// Slides in from 500 pixels to the right as closelerper goes from 1 to 0.
				close.DrawCloseButton(new Vector2(closelerper.Value * 500f, 0), 1f);
			}
			
		}
		

	}
}
