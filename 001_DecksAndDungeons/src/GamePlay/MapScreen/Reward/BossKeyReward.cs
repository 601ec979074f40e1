/*
 * Announces a found exit key with a heading, an animated key and an OK button, and reports when
 * its exit animation has finished. Creating it plays two thunder sounds and starts the music, so
 * it should be built only when the reward is shown. Pressing OK starts a lerp from 0 to -1 that
 * moves the button right and the heading and key left until the update returns true.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using GalvoVio;

using DecksAndDungeons.GenericUI;
using DecksAndDungeons.ChecUsedMonsters;
using DecksAndDungeons.Audio;

namespace DecksAndDungeons.GamePlay.MapScreen.Reward
{
	//Shows the exit key you receive as a reward
	class BossKeyReward
	{
		MonsterKeyRend keyrenderer;
		TextButton OK;
		LerpHandler_Float exitlerper;
		public BossKeyReward()
		{
			exitlerper = new LerpHandler_Float();
			OK = new TextButton("OK", 150);
			OK.vLocation = new Vector2(900, 700);
			keyrenderer = new MonsterKeyRend(true);
			keyrenderer.vLocation = new Vector2(512, 350);
			OK.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), false);
			SoundEffectsManager.PlaySpecificSound(SoundEffectType.Thunder, 0f, 1f, 0f);
			SoundEffectsManager.PlaySpecificSound(SoundEffectType.LinkGateThunder, 0f, 1f, 0f);
			MusicManager.playsong(SongTitle.RandomBattleMusic, false, true);

		}
		public bool UpdateBossKeyReward(float DeltaTime, Player player, Vector2 Offset)
		{
			exitlerper.UpdateLerpHandler(DeltaTime);
			keyrenderer.UpdateMonsterKeyRend(DeltaTime);
			if (OK.UpdateTextButton(player, Offset, DeltaTime))
			{
				// Checks the target so that repeated presses do not replay the click or restart
				// the slide.
				if (exitlerper.TargetValue != -1)
				{
					SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0f, 1f, 0f);
					exitlerper.SetLerp(true, 0, -1, 3, true);
				}
			}
			// True only once the lerped value has reached -1, i.e. after the exit slide has
			// finished.
			return exitlerper.Value == -1f;

		}

		public void DrawBossKeyReward(Vector2 Offset)
		{
			// The button moves opposite to the rest: at a value of -0.5 it sits 150 units right
			// while the heading and key sit 512 units left.
			OK.DrawTextButton(Offset + new Vector2(exitlerper.Value * -300, 0), AssetContainer.pointspritebatch05, 1);
			Offset.X += exitlerper.Value * 1024;
			TextFunctions.DrawJustifiedText("Exit Key Found!", 1f, new Vector2(512, 100) + Offset, Color.Goldenrod, 1f, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch05);
			keyrenderer.DrawMonsterKeyRend(Offset, true);

		}

	}
}
