/*
 * Shows an info screen chosen by an InfoManInfoType, with a character speaking explanatory text
 * under a heading; when built from plain text it shows a bare text box instead. The typed
 * constructor picks the title, body text, text scale and speaking character for each type. For the
 * shuffle prompt it also builds a shuffle button, a watch-advert button and a do-not-show button.
 * Update and draw null-check each part, so instances from either constructor share them. The
 * caller learns of an exit through the ref ForceExit flag and the static SkipAudioPlay.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay.HUD.Shuffle;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Localization;

namespace DecksAndDungeons.GamePlay.Information.InfoGuy
{
	internal class InfoManManager
	{
		private ScreenHeading screen;

		private CharacterAndTextManager characterandtext;

		private SimpleTextBox textbox;

		private ShuffleButton shuffle;

		private WatchAdvertButton WatchAd;

		private TextButton DoNotShow;

		/// <summary>
		/// Static, so the flag stays set after this screen is gone; this class only ever sets it to
		/// true.
		/// </summary>
		internal static bool SkipAudioPlay;

		/// <summary>
		/// Controller focus for the shuffle prompt: 0 is the watch-advert button and 1 is the
		/// do-not-show button.
		/// </summary>
		private int ControllerSelected;

		private ButtonRepeater repeater;

		/// <summary>
		/// Text-only form: just a text box at 512, 300, with repeater, screen and all buttons left
		/// null.
		/// </summary>
		public InfoManManager(string Text)
		{
			textbox = new SimpleTextBox(Text, 800f);
			textbox.Location = new Vector2(512f, 300f);
		}

		public InfoManManager(InfoManInfoType infomantype, Player player)
		{
			repeater = new ButtonRepeater();
			string text = "";
			string title = "";
			// These are the defaults for any type that does not override them: scale 0.6 and the
			// Gonky character.
			float PixelSize = 0.6f;
			shuffle = null;
			CharacterType characterType = CharacterType.Gonky;
			switch (infomantype)
			{
			case InfoManInfoType.ThreatLevel:
				title = Localization.GetText(31);
				PixelSize = 0.8f;
				text = Localization.GetText(86);
				break;
			case InfoManInfoType.XP:
				title = Localization.GetText(87);
				text = Localization.GetText(88);
				break;
			case InfoManInfoType.Reputation:
				title = Localization.GetText(89);
				text = Localization.GetText(90);
				break;
			case InfoManInfoType.MonsterStorage:
				title = Localization.GetText(91);
				PixelSize = 0.8f;
				text = Localization.GetText(92);
				break;
			case InfoManInfoType.BreedNoMonster:
				title = Localization.GetText(93);
				PixelSize = 0.8f;
				text = Localization.GetText(94);
				break;
			case InfoManInfoType.CaptureRoundOne:
				title = Localization.GetText(95);
				PixelSize = 0.8f;
				text = Localization.GetText(96);
				break;
			case InfoManInfoType.BossBattle:
				title = Localization.GetText(460);
				PixelSize = 0.8f;
				text = Localization.GetText(461);
				break;
			case InfoManInfoType.CaptureRoundBlocked:
				// title starts empty, so += here simply sets it.
				title += Localization.GetText(446);
				PixelSize = 0.8f;
				text = Localization.GetText(462);
				break;
			case InfoManInfoType.DropRates:
				// Drop rates use a blank title because the heading is replaced further down.
				title += " ";
				PixelSize = 0.8f;
				if (player.livestats.evt)
				{
					text = Localization.GetText(625);
				}
				else
				{
					text = Localization.GetText(626);
					// The extra localized note is appended only when the language is English.
					if (PlayerDir.PStats.thislanguage == Language.English)
					{
						text = text + "~(" + Localization.GetText(1409) + ")";
					}
				}
				characterType = CharacterType.Milla;
				break;
			case InfoManInfoType.ShuffleButton:
				shuffle = new ShuffleButton(player, _IsForInfoManager: true);
				shuffle.vLocation = new Vector2(400f, 600f);
				WatchAd = new WatchAdvertButton(Localization.GetText(627), player);
				// The advert button sits 135 to the right of the shuffle button, and the
				// do-not-show button sits at X 900 on the same row.
				WatchAd.Location = shuffle.vLocation;
				WatchAd.Location.X += 135f;
				title = Localization.GetText(627);
				// SetFree is called when SmartGetValue on FreeShuff returns less than 3.
				if (player.stats.FreeShuff.SmartGetValue(QuickGet: false, 10) < 3)
				{
					WatchAd.SetFree();
				}
				PixelSize = 0.8f;
				DoNotShow = new TextButton(Localization.GetText(628), 200f);
				DoNotShow.vLocation = new Vector2(900f, shuffle.vLocation.Y);
				// These controller faces are render-only; the confirm press is handled in Update
				// through ControllerSelected.
				DoNotShow.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), IsRenderOnly: true);
				text = Localization.GetText(629);
				WatchAd.button.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), IsRenderOnly: true);
				break;
			case InfoManInfoType.ChallengModifier:
				// The body text is a localized prefix, then the challenge name, then the
				// description for the next challenge type. A type not listed adds no description.
				text = "";
				text += Localization.GetText(1182);
				text = text + player.livestats.ChallengeName + "~";
				switch (player.livestats.NextChallenge.challengetype)
				{
				case PlayerDir.Challenges.Summer_ChallengeType.DisabledWeapons:
					text += "You will have no cards with which to play the game, instead you must purely rely on the sttacks of your pet monster";
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.DoubleStrengthEnemies:
					text += Localization.GetText(1204);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.ForcedDeck:
					text += Localization.GetText(1199);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.GivenPet_Escort:
					text += Localization.GetText(1207);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.HalfAttackSTrength:
					text += Localization.GetText(1205);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.LessCardDeck:
					text += Localization.GetText(1208);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.MustCaptureMonsters:
					text += Localization.GetText(1209);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.MustDestroyEveryCrate:
					text += Localization.GetText(1202);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.HalfEnergy:
					text += Localization.GetText(1201);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.NoHP:
					text += Localization.GetText(1200);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.NoRangedWeapons:
					text += Localization.GetText(1210);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.PetKillAll:
					text += Localization.GetText(1206);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.PetMustSurvive:
					text += Localization.GetText(1198);
					break;
				case PlayerDir.Challenges.Summer_ChallengeType.TakeDamageThisManyTimes:
					text += Localization.GetText(1203);
					break;
				}
				characterType = CharacterType.Summer;
				PixelSize = 0.8f;
				break;
			}
			// Entry 85 is a format string that takes the title. The drop-rate and challenge
			// screens replace it with fixed headings.
			string heading = string.Format(Localization.GetText(85), title);
			if (infomantype == InfoManInfoType.DropRates)
			{
				heading = Localization.GetText(463);
			}
			if (infomantype == InfoManInfoType.ChallengModifier)
			{
				heading = Localization.GetText(1180);
			}
			screen = new ScreenHeading(heading, 500f);
			screen.vLocation = new Vector2(300f, 100f);
			float TextSize = GameFlags.GetTextBubbleSize(SCALEDOW: true);
			characterandtext = new CharacterAndTextManager(characterType, text, PixelSize, TextSize);
			characterandtext.Location = new Vector2(150f, 600f);
		}

		public void UpdateInfoManManager(float DeltaTime, bool AllowTextBoxUpdate, Player player, ref bool ForceExit)
		{
			if (textbox != null)
			{
				textbox.UpdateSimpleTextBox(DeltaTime, player);
			}
			if (characterandtext != null)
			{
				characterandtext.UpdateCharacterAndTextManager(DeltaTime, AllowTextBoxUpdate);
			}
			// shuffle is checked before repeater because the text-only constructor leaves repeater
			// null. The repeater turns held directional input into steps, and focus is clamped to
			// 0 and 1.
			if (GameFlags.IsUsingController && shuffle != null && repeater.UpdateMenuRepeats(DeltaTime, out var Direction, player.inputmap.HeldButtons[32], player.inputmap.HeldButtons[31], player.inputmap.HeldButtons[29], player.inputmap.HeldButtons[30]))
			{
				if (Direction == DirectionPressed.Left)
				{
					if (ControllerSelected > 0)
					{
						ControllerSelected--;
						SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.2f);
					}
				}
				else if (Direction == DirectionPressed.Right && ControllerSelected < 1)
				{
					ControllerSelected++;
					SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.2f);
				}
			}
			if (shuffle != null)
			{
				// A shuffle press, an advert press, or confirm with the advert focused all end the
				// screen the same way: auto shuffle on, the shuffle sound, SkipAudioPlay set and
				// ForceExit raised.
				if (shuffle.UpdateShuffleButton(DeltaTime, player))
				{
					ShuffleButton.WillAuto = true;
					SoundEffectsManager.PlaySpecificSound(SoundEffectType.CardShuffle, 0f, 1f, 0f);
					SkipAudioPlay = true;
					ForceExit = true;
				}
				// Mouse presses go through the button's own update. Controller confirm is read
				// from index 0 of PressedThisFrame when the matching focus is set.
				if (WatchAd.UpdateWatchAdvertButton(Vector2.Zero, player, DeltaTime) || (ControllerSelected == 0 && player.inputmap.PressedThisFrame[0]))
				{
					ShuffleButton.WillAuto = true;
					SoundEffectsManager.PlaySpecificSound(SoundEffectType.CardShuffle, 0f, 1f, 0f);
					SkipAudioPlay = true;
					ForceExit = true;
				}
				if (DoNotShow.UpdateTextButton(player, Vector2.Zero, DeltaTime) || (ControllerSelected == 1 && player.inputmap.PressedThisFrame[0]))
				{
					// Locking dims the button and marks tutorial slot 8 complete. ForceExit is not
					// raised, so the screen stays open.
					DoNotShow.SetLockedAlpha(0.2f);
					DoNotShow.IsLocked = true;
					PlayerDir.PStats.TutorialsComplete[8] = true;
				}
			}
		}

		public void DrawInfoManManager(Vector2 Offset, SpriteBatch spritebatch)
		{
			if (textbox != null)
			{
				textbox.DrawSimpleTextBox(Offset);
			}
			// The heading exists only with the typed constructor, so it is drawn inside the same
			// check.
			if (characterandtext != null)
			{
				characterandtext.DrawCharacterAndTextManager(Offset, spritebatch, DrawTExtBoxOnly: false);
				screen.DrawScreenHeading(Offset, spritebatch);
			}
			if (shuffle != null)
			{
				shuffle.DrawShuffleButton(Offset, spritebatch);
				// MouseOver is forced before drawing so that controller focus shows as a hover
				// highlight.
				if (ControllerSelected == 0 && GameFlags.IsUsingController)
				{
					WatchAd.button.MouseOver = true;
				}
				WatchAd.DrawWatchAdvertButton(Offset, spritebatch);
				if (ControllerSelected == 1 && GameFlags.IsUsingController)
				{
					DoNotShow.MouseOver = true;
				}
				DoNotShow.DrawTextButton(Offset, spritebatch);
			}
		}
	}
}
