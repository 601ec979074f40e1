/*
 * Animates a pool of 100 flame sprites on the title screen and draws them in three layered passes.
 * Each Flame waits out a random intro delay, then fades in, plays a four-frame strip and fades its
 * colour out. When its alpha reaches zero it re-rolls its frame column and fade settings, so the
 * pool recycles itself without new allocations.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.TitleScreen
{
	class FireBits
	{
		List<Flame> flames;

		public FireBits()
		{
			flames = new List<Flame>();
			for(int i = 0; i < 100; i++)
			{flames.Add(new Flame());}
		}

		public void UpdateFireBits(float DeltaTime)
		{
			for(int i = 0; i < flames.Count; i++)
			{
				flames[i].UpdateFlame(DeltaTime);
			}
		}

		public void DrawFireBits()
		{ 
			// The larger, fainter passes draw first, so they sit under the smaller layers. The
			// second half of the pool draws at scale 8 and alpha .15, the first half at scale 5
			// and alpha .4, and then every flame again at scale 2 and alpha .5.
			for (int i = flames.Count / 2; i < flames.Count; i++)
			{
				flames[i].DrawFlame(8, .15f);
			}

			for (int i = 0; i < flames.Count/2; i++)
			{
				flames[i].DrawFlame(5,.4f);
			}

			for (int i = 0; i < flames.Count; i++)
			{
				flames[i].DrawFlame(2, .5f);
			}
		}
	}

	class Flame : AnimatedGameObject
	{
		float Timer;
		float Speed;
		float Intro;
		public Flame() : base()
		{
			SetAlpha(.2f);
			SetRect();
			SetDrawOriginToPoint();
			scale = 4;
			Speed = MathStuff.getRandomFloat(100, 200);
			if(Game1.Rnd.Next(0,2) == 0)
			{ Speed *= -1; }

			vLocation.X = Game1.Rnd.Next(0, 1024);
			vLocation.Y = Game1.Rnd.Next(768, 850);

			// Intro is the delay before a flame appears. Three times in four it is re-rolled
			// below, with getRandomFloat(0, 5), which spreads the start times out.
			Intro = MathStuff.getRandomFloat(.2f, .9f);

			if (Game1.Rnd.Next(0, 3) != 0)
			{
				Timer = MathStuff.getRandomFloat(.2f, 4);
			}

			if(Game1.Rnd.Next(0,4) != 0)
			{
				Intro = MathStuff.getRandomFloat(0, 5);
			}
		}

		/// <summary>
		/// Called at construction and again each time a flame's alpha reaches zero, so it resets
		/// every per-cycle setting.
		/// </summary>
		void SetRect()
		{
			Timer = MathStuff.getRandomFloat(.1f, .8f);
			DrawRect = new Rectangle(521, 922, 59, 102);

			SetUpSimpleAnimation(4, .2f);

			SetAlpha(false, MathStuff.getRandomFloat(.2f, .9f), 1, 0);
			SetColourDelay(MathStuff.getRandomFloat(.2f, .5f));
		Timer = 0;
			// Picks one of four 59-pixel columns with a 1-pixel gap. A roll of 2 gives X = 521 +
			// 60 * 2 = 641.
			DrawRect.X += (DrawRect.Width + 1) * (Game1.Rnd.Next(0, 4));
			SetDrawOriginToPoint();

			DrawOrigin.Y -= Game1.Rnd.Next(0, 80);
		}

		public void UpdateFlame(float DeltaTime)
		{

			// While the intro delay runs, the flame neither animates nor draws. Timer is zeroed
			// when the delay ends, so the fade-in starts from zero.
			if(Intro > 0)
			{
				Intro -= DeltaTime;
				if(Intro > 0)
				{ return; }

				Timer = 0;
			}

			// The halved delta makes colours fade at half speed, while the doubling keeps the
			// animation at full speed. Timer grows by 4 per real second, so it reaches its clamp
			// of 1 after 0.25 seconds.
			DeltaTime *= .5f;
			base.UpdateAnimation(DeltaTime * 2);
			UpdateColours(DeltaTime);
			Timer += DeltaTime * 8;
			if (Timer > 1) { Timer = 1; }
			if(fAlpha == 0) { SetRect(); }
		}

		public void DrawFlame(float ScalFactor, float AlphaMain)
		{
			SetAlpha(.5f);
			if (Intro > 0)
			{ return; }
			scale = ScalFactor;
			// Timer multiplies the alpha, so a new flame fades in over its first quarter second.
			Draw(AssetContainer.pointBlendBatch02, AssetContainer.SpriteSheet, Vector2.Zero, fAlpha * Timer * AlphaMain);

		}
	}
}
