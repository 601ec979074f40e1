/*
 * Plays the capture scene in which the hero swings a net at a monster drawn beside it. StartSwing
 * chooses a catch swing or a miss swing once. UpdateHeroAndNetManager, called each frame, fires
 * sounds, hides the monster at set animation frames, and switches to a follow-up animation when
 * the swing ends. SecureMonster plays either the fall animation or the capture animation. The
 * monster's sideways hop is a 0 to 1 lerp that the draw method turns into an offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Lerp;

namespace DecksAndDungeons.GamePlay.CaptureEvent.HeroAndNet
{
	internal class HeroAndNetManager : AnimatedGameObject
	{
		private bool StartedSwing;

		private bool StartedExitSwing;

		private bool IsFallingOnAss;

		/// <summary>
		/// Set when the swing will miss; it decides whether the monster hides at the hit frame and
		/// which follow-up runs.
		/// </summary>
		private bool FailedFirstPhase;

		/// <summary>
		/// Pause counted down after a finished miss, before the exit animation begins.
		/// </summary>
		private float HoldTime;

		private bool PlayedNetHit;

		private bool PlayedNetSwipe;

		private Enemy_Data.SimpleEnemyRenderer simplemonster;

		private NetAttackState netattackstate = NetAttackState.Waiting;

		private SinLerper monsterPosLerper;

		public HeroAndNetManager(DecksAndDungeons.Characters.CharacterType enemy, int Skin)
		{
			DrawRect = new Rectangle(1637, 2011, 40, 37);
			SetDrawOriginToCentre();
			DrawOrigin.X = -10f;
			SetUpSimpleAnimation(4, 0.2f, 1);
			vLocation = new Vector2(512f, 300f);
			scale = 3f;
			monsterPosLerper = new SinLerper();
			simplemonster = new Enemy_Data.SimpleEnemyRenderer(enemy, WillAnimate: true, Skin);
			SetDrawOriginToPoint(DrawOriginPosition.Bottom);
			simplemonster.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
			simplemonster.bActive = true;
			DrawOrigin.X = 0f;
		}

		public void UpdateHeroAndNetManager(float DeltaTime)
		{
			monsterPosLerper.UpdateSinLerper(DeltaTime);
			simplemonster.UpdateSimpleEnemyRenderer(DeltaTime);
			UpdateAnimation(DeltaTime);
			if (StartedSwing && !StartedExitSwing)
			{
				// Frame 5 is where the net lands: on a catch the monster disappears into it. The
				// hit sound plays once either way, and the swipe sound plays once from frame 2.
				if (Frame >= 5 && !FailedFirstPhase)
				{
					simplemonster.bActive = false;
				}
				if (Frame >= 5 && !PlayedNetHit)
				{
					PlayedNetHit = true;
					Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.NetHit, 0f, 1f, 0f);
				}
				if (Frame >= 2 && !PlayedNetSwipe)
				{
					PlayedNetSwipe = true;
					Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.menuWooshLite, 0f, 1f, 0f);
				}
				if (StartedSwing && AnimationFinished && !StartedExitSwing)
				{
					// A miss waits out HoldTime and then plays a single seven-frame exit; a catch
					// switches to a looping four-frame hold with the monster hidden.
					if (FailedFirstPhase)
					{
						HoldTime -= DeltaTime;
						if (HoldTime <= 0f)
						{
							StartedExitSwing = true;
							DrawRect = new Rectangle(1097, 1852, 91, 47);
							SetDrawOriginToPoint(DrawOriginPosition.Bottom);
							DrawOrigin.X = 0f;
							SetUpSimpleAnimation(7, 0.1f, 1);
							base.PlayOnlyOnce = true;
						}
					}
					else
					{
						DrawRect = new Rectangle(1801, 2011, 56, 37);
						SetDrawOriginToPoint(DrawOriginPosition.Bottom);
						DrawOrigin.X = -34f;
						SetUpSimpleAnimation(4, 0.1f, 1);
						base.PlayOnlyOnce = false;
						StartedExitSwing = true;
						simplemonster.bActive = false;
					}
				}
			}
			// Once the falling hero passes frame 2, a hidden monster reappears and hops along the
			// lerp offset.
			if (IsFallingOnAss && Frame > 2 && !simplemonster.bActive)
			{
				monsterPosLerper.SetLerp(SinCurveType.Parabola_CurveInFront, 0.3f, 0f, 1f);
				simplemonster.bActive = true;
			}
			if (netattackstate == NetAttackState.SwingingNetToCatch && Frame >= 5)
			{
				simplemonster.bActive = false;
			}
		}

		public void SecureMonster(bool Secured)
		{
			// When not secured, the hero falls and the update loop later releases the monster.
			// When secured, a ten-frame capture animation plays, with a sound in premium builds or
			// a one-loop capture song elsewhere.
			if (!Secured)
			{
				DrawRect = new Rectangle(1097, 1899, 69, 53);
				SetDrawOriginToPoint(DrawOriginPosition.Bottom);
				DrawOrigin.X = -17f;
				SetUpSimpleAnimation(6, 0.1f, 1);
				base.PlayOnlyOnce = true;
				IsFallingOnAss = true;
				Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.NetHit, 0f, 1f, 0f);
				Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.WooshHeavy, -1f, 1f, 0f);
				Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.SlimeMove, 0f, 1f, 0f);
			}
			else
			{
				DrawRect = new Rectangle(1291, 1810, 62, 40);
				SetDrawOriginToPoint(DrawOriginPosition.Bottom);
				DrawOrigin.X = -28f;
				SetUpSimpleAnimation(10, 0.1f, 1);
				base.PlayOnlyOnce = true;
				if (DebugFlags.IsPremiumPCVersion)
				{
					Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.CaptureComplete, 0f, 1f, 0f);
				}
				else
				{
					Audio.MusicManager.playsong(Audio.SongTitle.Capture, oneloop: true);
				}
				Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.NetHit, 0f, 1f, 0f);
			}
		}

		public void StartSwing(bool WillWin)
		{
			// Only the first call counts, so a swing cannot restart mid-animation.
			if (!StartedSwing)
			{
				FailedFirstPhase = !WillWin;
				StartedSwing = true;
				if (WillWin)
				{
					HoldTime = 0.2f;
					DrawRect = new Rectangle(1097, 2001, 89, 47);
					SetDrawOriginToPoint(DrawOriginPosition.Bottom);
					SetUpSimpleAnimation(6, 0.1f, 1);
					DrawOrigin.X = 0f;
					base.PlayOnlyOnce = true;
				}
				else
				{
					// On a miss, the monster's hop starts after a 0.3 delay, three frames into the
					// swing at 0.1 per frame.
					monsterPosLerper.SetLerp(SinCurveType.Parabola_CurveInFront, 0.3f, 0f, 1f);
					monsterPosLerper.SetDelay(0.3f);
					HoldTime = 0.2f;
					DrawRect = new Rectangle(1097, 1953, 91, 47);
					SetDrawOriginToPoint(DrawOriginPosition.Bottom);
					SetUpSimpleAnimation(7, 0.1f, 1);
					DrawOrigin.X = 0f;
					base.PlayOnlyOnce = true;
				}
			}
		}

		public void DrawHeroAndNetManager(Vector2 Position)
		{
			vLocation = new Vector2(40f, 600f);
			vLocation = new Vector2(512f - 50f * scale, 400f);
			// The monster sits 80 * scale right of the hero, plus up to 30 * scale as the hop lerp
			// runs from 0 to 1; at scale 3 that is 240, then up to 90 more. The hero is drawn
			// last, over the monster.
			if (simplemonster.bActive)
			{
				((GameObject)simplemonster).scale = scale;
				((GameObject)simplemonster).vLocation = Position + vLocation + new Vector2(80f * scale, 0f) + new Vector2(monsterPosLerper.CurrentValue * 30f * scale, 0f);
				simplemonster.DrawSimpleEnemyRenderer(Position, AssetContainer.pointspritebatch05);
			}
			this.Draw(AssetContainer.pointspritebatch05, AssetContainer.Interiors, Position);
		}
	}
}
