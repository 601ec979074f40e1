/*
 * Shows the challenge offer panel with Accept and Reject buttons, a help button and the reward
 * text, then applies the player's choice. The constructor computes the reward and stores it in
 * NextChallenge.r. Each frame the update step handles input and the draw step lays out the panel;
 * the update uses the Location that the previous draw wrote. In rogue mode a choice slides the
 * panel out, and the update returns true once that slide finishes. Outside rogue mode a choice
 * queues gameplay setup and starts a fade.
 */
using DecksAndDungeons.GamePlay.Information;
using InfoGuy = DecksAndDungeons.GamePlay.Information.InfoGuy;
using DecksAndDungeons.GamePlay.SpecialRooms.Xtra;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.TowerIntro.ChallengeAccept
{
	class ChallengeAcceptManager
	{
		/// <summary>
		/// Drives the horizontal slide. From the draw code, a value of -1 puts the panel at X -372
		/// and 0 puts it at X 140.
		/// </summary>
		LerpHandler_Float RogueExitlerper;
		TextButton Accept;
		TextButton Reject;
		GameObjectNineSlice Frameee;
		SimpleTextBox simpletextbox;
		SimpleTextHandler text;
		LerpHandler_Float lerper;
		Vector2 Offset;
		Vector2 Location;
		bool IsInRogueMode;
		QuestionMarkButton questionmrk;
		InformationManager info;
		bool RogueExiting;
		public bool Accepted;
		ChestCoinLerper coins;
		bool IsRogueClaim;

		public ChallengeAcceptManager(Player player, bool _IsInRogueMode = false, bool _IsRogueClaim = false)
		{

			IsRogueClaim = _IsRogueClaim;
			IsInRogueMode = _IsInRogueMode;
			string Accstr = Localization.GetText(1183);
			string RejStr = Localization.GetText(1184);
			// A claim panel relabels the buttons and shows coins as the current amount plus 100
			// for each finished rogue challenge. For example, 3 finished challenges add "+ 300".
			if(IsRogueClaim)
			{ Accstr = "Claim"; RejStr = "Cancel";
				coins = new ChestCoinLerper(player, 0, 80);
				coins.ForceString(player.stats.GetGC(true).ToString() + "+ " + (100 * player.livestats.RogueChallengesComplete).ToString());
			}
			Accept = new TextButton(Accstr, 150);
			Reject = new TextButton(RejStr, 150);
			Frameee = new GameObjectNineSlice(new Rectangle(145, 650, 21, 21), 7);
			Frameee.scale = 3;

			RogueExitlerper = new LerpHandler_Float();
			RogueExitlerper.SetLerp(true, -1, 0, 3);

			// The fixed seed makes the stamina XP roll repeat from one panel to the next.
			Random r = new Random(400);
			player.livestats.SetXPeeForStam(player, r);
			int xp = PlayerLiveStats.GetXPFromKills() * 3 + 80;
			// Values under 500 or 1000 are pulled a quarter of the way up toward that bound. For
			// example, kills worth 100 give 380, which moves up by 30 to 410.
			if(xp < 500)
			{xp += (500 - xp) / 4;}
			else if(xp < 1000)
			{xp += (1000 - xp) / 4;}

			// Rounds to a multiple of 500. For 410, Round(1.435) = 1 gives 500; for 1200,
			// Round(4.2) = 4 gives 2000. If rounding gives 0, the reward falls back to 1000.
			xp = (int)(System.Math.Round(xp * 3.5f * .001f) * 500);
			if (xp == 0) { xp = 1000; }

			player.livestats.NextChallenge.r = xp;
			bool HOC;
			int SLOT = player.stats.GetTrueSkill(true, GameFlags.SelectedDungeon, out HOC, false);
			// Without the HOC flag from GetTrueSkill, both the stored reward and the shown amount
			// are halved.
			if (!HOC)
			{
				player.livestats.NextChallenge.r/=2;
				xp /= 2;
			}

			string thistext = Localization.GetText(1181) + player.livestats.ChallengeName + "~~" + Localization.GetText(762) + "~" + xp.ToString() + " " + Localization.GetText(100);

			// In the premium rogue build, the stored reward becomes 100 per room and the text
			// explains the payout rule.
			if(DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
			{
				player.livestats.NextChallenge.r = 100;
				thistext = Localization.GetText(1181) + player.livestats.ChallengeName + "~~If you accept, you will earn 100 " + Localization.GetText(100) + " for every room you beat, however you will only be given the coins when you return to this room, so try not to die!";
			}

			if(IsRogueClaim && DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
			{
				thistext = "You completed " + player.livestats.RogueChallengesComplete.ToString() + " challenges.~~You can claim $" + (100 * player.livestats.RogueChallengesComplete).ToString() + ".~~Claim the reward and disable the modifier, or try more dungeons and risk losing it all!.";

			}

			float txtscale = 3;
			if (DebugFlags.IsPremiumPCVersion)
			{
				txtscale = RenderMath.GetPixelSizeBestMatch(2);
			}
			text = new SimpleTextHandler(thistext, true, .2f, txtscale);
			text.paragraph.linemaker.SetAllColours(ColourData.Gold);
			
			lerper = new LerpHandler_Float();
			text.AutoCompleteParagraph();
			Location = new Vector2(256, 384);

			Accept.vLocation = new Vector2(0, 200);
			Reject.vLocation = new Vector2(0, 300);

			Reject.SetRed();
			questionmrk = new QuestionMarkButton();
			questionmrk.vLocation = new Vector2(900, 700f);
			if (DebugFlags.IsPremiumPCVersion)
			{
				questionmrk.scale = RenderMath.GetPixelSizeBestMatch(1f);
				questionmrk.vLocation = new Vector2(980, 40);
			}
		}


		/// <summary>
		/// Only a claim panel creates coins, so this call needs coins to exist.
		/// </summary>
		public void ResetCoins(Player player)
		{
			coins.ForceString(player.stats.GetGC(true).ToString());

			
		}

		/// <summary>
		/// BlockPanel freezes only the slide. Input and the coin display still update.
		/// </summary>
		public bool UpdateDrawChallengeAccept(Player player, float DeltaTime, bool BlockPanel = false)
		{
			if(coins != null)
			{
				coins.UpdateChestCoinLerper(DeltaTime, player);
			}

			if(!BlockPanel)
			RogueExitlerper.UpdateLerpHandler(DeltaTime);
			lerper.UpdateLerpHandler(DeltaTime);

			Offset = new Vector2(900 * lerper.Value, 0);

			// While the info popup is open, buttons are ignored. The popup is dropped once it
			// closes.
			if (info != null)
			{
				info.UpdateInformationManager(player, DeltaTime);
				if(info.PopUpIsActive == false)
				{
					info = null;
				}
			}
			else
			if (lerper.Value == 0)
			if (!RogueExiting)
			{
				// Buttons respond only when lerper is at 0 and no exit has started.
				if (Accept.UpdateTextButton(player, Offset + Location, DeltaTime))
				{

					// Pushes the release tap negative so later checks this frame, which look for X
					// > 0, don't take it as a new tap.
					player.player.touchinput.ReleaseTapArray[0].X = -10000;

					if (IsInRogueMode)
					{


						Accepted = true;
						RogueExiting = true;
						RogueExitlerper.SetLerp(false, 0, -1, 3, true);
						lerper.SetLerp(false, 0, -1, 3, true);
						// A claim replaces coins with the payout of 100 for each finished
						// challenge and shows it complete at once.
						if (IsRogueClaim)
						{
							coins = new ChestCoinLerper(player, 100 * player.livestats.RogueChallengesComplete, 80);
							coins.ForceLerpComplete();
							if (player.livestats.NextChallenge.r > 0)
							{
							}
						}
						else
						{
							player.challengestats.TotalChallengesStarted++;
							player.livestats.NextChallenge.SetUp();
						}
					}
					else
					{
						// The state check stops repeat presses during the fade from counting the
						// challenge or logging analytics twice.
						if (Game1.GetNextGameState() != GAMESTATE.GamePlaySetUp)
						{
							Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
							Game1.screenfade.BeginFade(true, 2.5f);
							AnnalyticsEvents.AcceptedChallenge(player);
							player.challengestats.TotalChallengesStarted++;
							player.livestats.NextChallenge.SetUp();
						}
					}


				}

				if (Reject.UpdateTextButton(player, Offset + Location, DeltaTime))
				{

					player.player.touchinput.ReleaseTapArray[0].X = -10000;

					// Rejecting clears the challenge flag and the pending challenge in both modes.
					if (IsInRogueMode)
					{
						RogueExiting = true;
						RogueExitlerper.SetLerp(false, 0, -1, 3, true);
						lerper.SetLerp(false, 0, -1, 3, true);
						player.livestats.ChallengeLevel = false;
						player.livestats.NextChallenge = null;
					}
					else
					if (Game1.GetNextGameState() != GAMESTATE.GamePlaySetUp)
					{
						AnnalyticsEvents.RejectedChallange(player);
						Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
						Game1.screenfade.BeginFade(true, 2.5f);
						player.livestats.ChallengeLevel = false;
						player.livestats.NextChallenge = null;
					}
				}

				if (questionmrk.UpdateQuestionMarkButton(Vector2.Zero, player))
				if (!RogueExiting)
				{
					player.player.touchinput.ReleaseTapArray[0].X = -10000;

					info = new InformationManager();
					info.ActivateInformationForInfo(InfoGuy.InfoManInfoType.ChallengModifier, player);
				}
			}

			// Returns true only after a rogue exit has begun and the slide has reached its target.
			return RogueExiting && RogueExitlerper.Value == RogueExitlerper.TargetValue;
			
		}

		public void DrawChallengeAccept()
		{
			// X is rebuilt on each draw from the slide value. For example, a value of -0.5 gives
			// 140 - 256 = -116.
			Location.X = 140;
			Location.X += RogueExitlerper.Value * 512;
			Vector2 Siiize = new Vector2(250, 700);
			
				Frameee.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset + Location, Siiize);
			


			text.DrawSimpleTextHandler(Offset + Location + new Vector2(0, -200), 1, true);
			Accept.DrawTextButton(Offset + Location, 1);
			Reject.DrawTextButton(Offset + Location, 1);

			// The help button moves the opposite way from the panel, by -800 times lerper.Value.
			questionmrk.DrawQuestionMarkButton(new Vector2(lerper.Value * -800,0), 1);
			if(coins != null)
			{
				coins.DrawChestCoinLerper();
			}

			if(info != null)
			{
				info.DrawInformationManager(AssetContainer.pointspritebatch05);
			}
		}
		
	}
}
