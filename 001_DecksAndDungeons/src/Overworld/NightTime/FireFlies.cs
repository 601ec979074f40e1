/*
 * Drives the overworld night effect. NightTimeManager eases a static night value toward 1 at night
 * and toward 0 by day. It also owns one static set of 100 fireflies, created by the first manager
 * and kept for later ones. Each firefly drifts around a random home point in the play area by
 * adding two oscillators. It draws as a white pixel plus three layered glows, whose alpha is
 * scaled by the night value so they fade with the night.
 */
using System.Collections.Generic;
using GalvoVio;
using GalvoVio.Objects;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GamePlay;


namespace DecksAndDungeons.Overworld.NightTime
{
	class FireFlies
	{
		List<FireFly> fireflies;

		public FireFlies ()
		{
			this.fireflies = new List<FireFly>();
			// Fixed at 100 flies per set.
			for (int i = 0; i < 100; i++)
			{
				fireflies.Add(new FireFly());
			}
		}

		public void UpdateFireFlies(float DeltaTime)
        {
            foreach (FireFly thistly in fireflies)
            {
                thistly.UPdateFireFly(DeltaTime);
            }
		}

		public void DrawFireFlies()
		{
			for (int i = 0; i < fireflies.Count; i++)
            {
                // Reads the static night value directly, so the flies follow NightTimeManager
                // without it being passed in.
                fireflies[i].DrawFireFly(NightTimeManager.NightTimeValue);
			}
	
		}
	}

	class FireFly: GameObject
	{
		DualSinOscillator dualsin;

		DualSinOscillator dualsinTwo;

		public Vector2 Position;

		GameObject Glow;

		GameObject GlowBigg;

		float ALPHASPEED;

		public FireFly ()
		{
			// Both oscillators get random parameters from the same ranges, so every fly follows
			// its own path.
			dualsin = new DualSinOscillator(
				MathStuff.getRandomFloat(0.1f, 0.7f),
				MathStuff.getRandomFloat(0.1f, 0.7f),
				MathStuff.getRandomFloat(0.3f, 4f),
				MathStuff.getRandomFloat(0.5f, 4f));
			dualsinTwo = new DualSinOscillator(
				MathStuff.getRandomFloat(0.1f, 0.7f),
				MathStuff.getRandomFloat(0.1f, 0.7f),
				MathStuff.getRandomFloat(0.3f, 4f),
				MathStuff.getRandomFloat(0.5f, 4f));


			Glow = new GameObject();
			Glow.DrawRect = new Rectangle(0, 102, 28, 28);
			Glow.SetAllColours(0.9f, 1, 0.3f);


			Glow.SetDrawOriginToCentre();

			DrawRect = Game1.WhitePixelRect;

			SetDrawOriginToCentre();

			ALPHASPEED = MathStuff.getRandomFloat(1f, 3f);
			GlowBigg = new GameObject(Glow);
			GlowBigg.DrawRect = new Rectangle(48, 70, 64, 64);
			GlowBigg.SetDrawOriginToCentre();

			// Random integer home point; Rnd.Next excludes its upper bound, so X stays below the
			// play space's right edge and Y below its bottom.
			Position = new Vector2(Game1.Rnd.Next(0, (int)TileMath.GetPlaySpaceRight()), Game1.Rnd.Next( 0, (int)TileMath.GetPlaySpaceBottom()));

		}

		public void ReviveFly ()
        {
            SetAlpha(false, 1, 0, 1);
		}

		public void KillFly()
		{
			// Only starts a fade-out when the fly is visible.
			if (this.fAlpha > 0)
			{

				SetAlpha(true, 1, 1, 0);
			}

		}

		public void UPdateFireFly(float DeltaTime)
		{
			dualsin.UpdateDualSinOscillator(DeltaTime * 0.5f);
			// The second oscillator advances at a fifth of the first one's rate (0.1 against 0.5).
			dualsinTwo.UpdateDualSinOscillator(DeltaTime * 0.1f);

		}

		public void UPdateFireFlyInGame(float DeltaTime)
		{
			// Unlike the overworld update, this also advances the alpha fades started by ReviveFly
			// and KillFly.
			UpdateColours(DeltaTime);
			dualsin.UpdateDualSinOscillator(DeltaTime * 0.5f);
			dualsinTwo.UpdateDualSinOscillator(DeltaTime * 0.1f);
		}

		public void DrawFireFlyInGame(float NightValue)
		{
			// At zero alpha nothing is drawn.
			if (this.fAlpha > 0)
			{
				float LocalAlpha = this.fAlpha * NightValue;

				// The first oscillator offset is scaled by 3, the second by 5; offsets (1,0) and
				// (0,1) put the fly at Position + (3,5).
				vLocation = Position + (dualsin.CurrentOffset * 3) + (dualsinTwo.CurrentOffset * 5);

				this.scale = 1f;
				WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, this.fAlpha* NightValue); //TopOfGame

				Glow.scale = 0.5f;
				Glow.vLocation = this.vLocation;
				Glow.fAlpha = 0.4f * LocalAlpha;
				Glow.WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.SpriteSheet);

				GlowBigg.vLocation = this.vLocation;
				GlowBigg.scale = 1f;
				GlowBigg.fAlpha = 0.3f * LocalAlpha;
				GlowBigg.WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.SpriteSheet);

				// GlowBigg is reused at a larger scale, so its scale and alpha must be set before
				// each of its two draws.
				GlowBigg.scale = 2f;
				GlowBigg.fAlpha = 0.2f * LocalAlpha;
				GlowBigg.WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.SpriteSheet);


			}

		}


		public void DrawFireFly(float NightValue)
        {
			float LocalAlpha = this.fAlpha * NightValue;

			vLocation = Position + (dualsin.CurrentOffset * 3) + (dualsinTwo.CurrentOffset * 5);

			this.scale = 1f;
			// In the overworld the pixel is drawn into two sprite batches.
			WorldOffsetDraw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, this.fAlpha* NightValue); //TopOfGame
			WorldOffsetDraw(AssetContainer.spriteBatch, AssetContainer.SpriteSheet, this.fAlpha* NightValue);

			// Three glow passes are drawn: the small glow at half scale and 0.4 alpha, then the
			// big glow at scale 1 and 0.3, then at scale 2 and 0.2. Each alpha is multiplied by
			// the fly's alpha times the night value.
			Glow.scale = 0.5f;
			Glow.vLocation = this.vLocation;
			Glow.fAlpha = 0.4f * LocalAlpha;
			Glow.WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.SpriteSheet);

			GlowBigg.vLocation = this.vLocation;
			GlowBigg.scale = 1f;
			GlowBigg.fAlpha = 0.3f * LocalAlpha;
			GlowBigg.WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.SpriteSheet);

			GlowBigg.scale = 2f;
			GlowBigg.fAlpha = 0.2f * LocalAlpha;
			GlowBigg.WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.SpriteSheet);



		}
	}











	class NightTimeManager
	{
		BlackOut blackout;

		 /// <summary>
		 /// Kept between 0 and 1 and shared by every NightTimeManager and the firefly draws.
		 /// </summary>
		 internal static float NightTimeValue;

		internal static FireFlies fireflies;

		public NightTimeManager (Player player)
		{
			blackout = new BlackOut(768f);
			blackout.SetAllColours(0f, 0f, 0.2f);

            if (fireflies == null)
			{
				fireflies = new FireFlies();
			}
		}

		public void UpdateNightTimeManager(float DeltaTime, Player player)
        {

			fireflies.UpdateFireFlies(DeltaTime);



			bool HasChanged;

			// Night rises at 0.3 per unit of DeltaTime and falls at 0.4, both clamped; a full rise
			// from 0 takes about 3.3 units, a full fall 2.5.
			if (player.stats.IsNightTime(false, out HasChanged))
			{
				if (NightTimeValue < 1)
				{
					NightTimeValue += DeltaTime * 0.3f;
					if (NightTimeValue > 1)
					{
						NightTimeValue = 1;
					}

				}
			}
			else
			{
				if (NightTimeValue > 0)
				{
					NightTimeValue -= DeltaTime * 0.4f;
					if (NightTimeValue < 0)
					{
						NightTimeValue = 0;
					}
				}
			}
		}

		public void DrawNightTimeManager()
        {
            fireflies.DrawFireFlies();

        }
	}
}
