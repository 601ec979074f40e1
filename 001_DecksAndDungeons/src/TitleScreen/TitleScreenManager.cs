/*
 * Runs the title screen by updating and drawing its background, particles, logo and start prompt,
 * and by starting a screen fade on a tap or Start press. The build flags choose fog or a flat
 * image for the background, the music track, the prompt text and the particle passes. The
 * rising-particle set is a static field created once and reused elsewhere, as IslandWorld does.
 * UpParticle and UpwardsParticles supply the drifting motes, which either rise, fall as snow or
 * travel right to left.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.Fog;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.TowerIntro;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using DecksAndDungeons.AppleDemo;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Objects;

namespace DecksAndDungeons.TitleScreen
{
	class TitleScreenManager
	{
		private bool Exiting;
		TitleLogo titlelogo;
		GameObject adcl; BGImage bgimage;
		FireBits firebits;

		/// <summary>
		/// Created only when still null, so every later TitleScreenManager shares the first
		/// instance. Code that reads this field, such as IslandWorld, needs a TitleScreenManager to
		/// have been built first.
		/// </summary>
		static public UpwardsParticles upwardsparticles;
		GameObject MainScreen;
		bool DoNewScreen;

		ScreenHeading screenheader;

		AppleDemoSplashText appleSplashText;

		FogManager fogmanager;

		public TitleScreenManager()
		{
			
			DoNewScreen = true;

			MainScreen = new GameObject();
			MainScreen.DrawRect = new Rectangle(0, 137, 512, 385);
			MainScreen.SetDrawOriginToCentre();
			MainScreen.scale = 2;
			// Centred at half the reference resolution and doubled in size.
			MainScreen.vLocation = Galvovio.ReferenceScreenRes * .5f;

			if (DebugFlags.IsPremiumPCVersion)
			{
				MusicManager.playsong(SongTitle.PC_QuietIntroNext, true);

				fogmanager = new FogManager(true);
			}
			else
			{
				MusicManager.playsong(SongTitle.RandomBattleMusic, true);
			}

			firebits = new FireBits();
			Game1.ClsCLR.SetAllColours(0f, 0f, 0f);
			titlelogo = new TitleLogo();

			adcl = new GameObject();
			adcl.SetAllColours(ColourData.Gold);

			adcl.vLocation = new Vector2(512, 550);

			bgimage = new BGImage();
			if (upwardsparticles == null) { upwardsparticles = new UpwardsParticles(); }

			// This layout moves the logo to the top-left corner and scales it by the screen-ratio
			// reduction. It lowers the prompt anchor to Y 700 and builds a heading from localized
			// text 773.
			if (DoNewScreen)
			{
				titlelogo.scale = 1f * Galvovio.ScreenRationReductionMultiplier.Y;
				titlelogo.vLocation = new Vector2(20, 20);
				titlelogo.SetDrawOriginToPoint(DrawOriginPosition.TopLeft);
				adcl.vLocation = new Vector2(512, 700);
				screenheader = new ScreenHeading(Localization.GetText(773), 256);
			}

			if (DebugFlags.IsAppleDemoVersion)
			{
				appleSplashText = new AppleDemoSplashText(PStats.thislanguage, "Tiny Decks & Dungeons", new Vector2(512, 600), ColourData.Gold, AssetContainer.springFont);
			}
		}

		public void UpdateTitleScreenManager(Player player, float DeltaTime)
		{
			if(fogmanager != null)
			{
				fogmanager.UpdateFogManager(DeltaTime);
			}

			TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime);
			firebits.UpdateFireBits(DeltaTime);

			// A tap counts when the first release-tap X is positive. Other screens push that X to
			// -10000 to consume a tap.
			if(player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[(int)ButtonPressed.StartPause])
			{
				if (!Exiting)
				{
					TutorialManager.TryToExitTouchToStartSCreen();
					Game1.screenfade.BeginFade(true);

				}

			}

			if(appleSplashText != null)
			{
				appleSplashText.UpdateAppleDemoSplashText(DeltaTime);
			}
		}

		public void DrawTitleScreenManager()
		{
			if(fogmanager != null)
			{
				fogmanager.OverrideFogColour(new Vector3(.3f, .2f, .2f), .5f);
				fogmanager.DrawFogManager();

			}
			else
			{
				bgimage.DrawBGImage();
			}

			// Scales the main particle pass. The premium build lowers it to .25 because it also
			// draws two extra passes.
			float powerupdownner = 1;

			if(DoNewScreen)
			{
				if (!DebugFlags.IsPremiumPCVersion)
				{
					MainScreen.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
				}
			}
			else
			{
				firebits.DrawFireBits();
			}

			if(DebugFlags.IsPremiumPCVersion)
			{
				upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointBlendBatch02, .3f, 1f);
				upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointBlendBatch02, .4f, .5f);

				powerupdownner = .25f;
				// This runs on every premium draw and puts the logo back at the centre (512, 200).
				// It overrides the top-left placement from the constructor.
				titlelogo.SetDrawOriginToCentre();
				titlelogo.vLocation = new Vector2(512, 200);
			}

			upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointBlendBatch02, 1, powerupdownner);

			// Only one prompt is drawn: "Press Start" on premium, otherwise the heading when it
			// exists, or else "Tap to start" at the adcl position and colour.
			if(DebugFlags.IsPremiumPCVersion)
			{
				TextFunctions.DrawJustifiedText("Press Start", GalvoVio.RenderMath.GetPixelSizeBestMatch(1.5f), new Vector2(512, 600), adcl.GetColour(), .4f, AssetContainer.springFont,  AssetContainer.pointspritebatch, DoNewScreen, false);
			}
			else
			if (screenheader != null)
			{

				screenheader.DrawScreenHeading(new Vector2(512, 700), 1);
			}
			else
			{
				TextFunctions.DrawJustifiedText("Tap to start", 3f, adcl.vLocation, adcl.GetColour(), 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, DoNewScreen, false);
			}

				titlelogo.DrawTitleLogo();

			if(appleSplashText != null)
			{
				appleSplashText.DrawAppleDemoSplashText(AssetContainer.pointspritebatch);
			}
		}
	}

	/// <summary>
	/// A single mote that sways sideways on a sine oscillator while it pulses in alpha. It moves in
	/// one of three modes: rising, falling as snow, or drifting right to left. It respawns at its
	/// start edge when it leaves the view.
	/// </summary>
	class UpParticle : GameObject
	{
		SinSocillator sinoscilator;

		static Rectangle Thisrect = new Rectangle(0, 102, 28, 28);

		float WidthOC;

		float Speed;

		float CycleSpeed;

		bool RightToLeft;

		int HalfHeight;

		bool IsSnow;

		/// <summary>
		/// IsSnow and HalfHeight are set before SEtUp because SEtUp reads them. RightToLeft is
		/// still false at that point, so SEtUp places the mote as a riser or snowflake, and the
		/// random Y that follows spreads the motes over the height. Right-to-left motes then get a
		/// Y within ±HalfHeight and a random X.
		/// </summary>
		public UpParticle(bool _RightToLeft = false, int _HalfHeight = -1, bool IsSNow = false)
			: base()
		{

			IsSnow = IsSNow;
			HalfHeight = _HalfHeight;
			DrawRect = Game1.WhitePixelRect;
			SetDrawOriginToCentre();
			SEtUp();
			vLocation.Y = Game1.Rnd.Next(0, 768);

			RightToLeft = _RightToLeft; if(RightToLeft)
			{
				vLocation.Y = Game1.Rnd.Next(-HalfHeight, HalfHeight);
				vLocation.X = Game1.Rnd.Next(0, 1024);
			}
		}

		/// <summary>
		/// Resets speed, sway and position to the start edge. A rising mote starts at Y 780, a
		/// snowflake at Y -5 and a right-to-left mote at X 1030. Only non-snow motes are tinted
		/// orange.
		/// </summary>
		void SEtUp()
		{
			sinoscilator = new SinSocillator(MathStuff.getRandomFloat(.1f, .5f), 1);

			WidthOC = MathStuff.getRandomFloat(5, 20);

			Speed = MathStuff.getRandomFloat(20, 50);

			if(RightToLeft)
			{ vLocation.X = 1030;
				vLocation.Y = Game1.Rnd.Next(-HalfHeight, HalfHeight);
			}
			else
			{
				if(IsSnow)
					vLocation.Y = -5;
				else
				vLocation.Y = 780;
				vLocation.X = Game1.Rnd.Next(0, 1024);
			}

			if (!IsSnow)
			{
				SetAllColours(1f, .5f, .2f);
			}

			scale = 4;

			CycleSpeed = MathStuff.getRandomFloat(1, 4);
		}

		/// <summary>
		/// With WillMove false the mote stays in place and never respawns, but its alpha, colour
		/// and sway still animate.
		/// </summary>
		public void UpdateUpParticle(float DeltaTime, bool WillMove = true)
		{
			if (WillMove)
			{
				if(RightToLeft)
				{
					vLocation.X -= DeltaTime * Speed;	
				}
				else
				if (IsSnow)
				{
					vLocation.Y += DeltaTime * Speed;
				}
				else
				{
					vLocation.Y -= DeltaTime * Speed;
				}
			}

			AlphaCycle(CycleSpeed, .8f, .4f);
			UpdateColours(DeltaTime);
			sinoscilator.UpdateSinOscillator(DeltaTime * .5f);

			// Each mode respawns once it passes its far edge by 10 units. A riser respawns below Y
			// -10, snow above Y 778, and a right-to-left mote below X -10.
			if (WillMove)
			{
				if (RightToLeft)
				{
					if (vLocation.X < -10) { SEtUp(); }
				}
				else
				if(IsSnow)
				{
					if (vLocation.Y > 768+10) { SEtUp(); }
				}
				else
				{
					if (vLocation.Y < -10) { SEtUp(); }

				}
			}
		}

		public void DrawHorizontalUpParticle(Vector2 Offset, SpriteBatch spitebatch, float ALphaMult = 1, float VerticalMult = 1)
		{

			// Scales Y only for this draw and then restores the stored position, so the next
			// update is unaffected.
			Vector2 Old = vLocation;

			vLocation.Y *= VerticalMult;

			Draw(spitebatch, AssetContainer.SpriteSheet, new Vector2(sinoscilator.CurrentOffset * WidthOC, 0) + Offset, fAlpha * ALphaMult);

			vLocation = Old;
		}

		public void DrawUpParticle(Vector2 Offset, SpriteBatch spitebatch, float ALphaMult = 1, float ScaleMult = 1)
		{
			Draw(spitebatch, AssetContainer.SpriteSheet, Offset + new Vector2(sinoscilator.CurrentOffset * WidthOC, 0), scale * ScaleMult, fAlpha * ALphaMult);
		}

		public void WorldOffsetDrawUpParticle(Vector2 Offset, SpriteBatch spitebatch, float ALphaMult = 1)
		{
			// Draws the fixed 28x28 cut in Thisrect at a fifth of the scale, shifted 100 units
			// right, instead of using DrawRect.
			WorldOffsetDraw(spitebatch, AssetContainer.SpriteSheet, vLocation + Offset + new Vector2(sinoscilator.CurrentOffset * WidthOC, 0) + new Vector2(100,0), scale * .2f, Rotation, Thisrect, fAlpha * ALphaMult, GetColour(), false);
		}
	}

	class UpwardsParticles
	{
		List<UpParticle> particles;

		/// <summary>
		/// Builds 200 motes that all share one mode, either rising or snow.
		/// </summary>
		public UpwardsParticles(bool IsSnow = false)
		{
			particles = new List<UpParticle>();

			for (int i = 0; i < 200; i++)
			{particles.Add(new UpParticle(false, -1, IsSnow));}
		}

		public void UpdateUpwardsParticles(float DeltaTime, bool WillMove = true)
		{
			for (int i = 0; i < particles.Count; i++)
			{
				particles[i].UpdateUpParticle(DeltaTime, WillMove);
			}
		}

		public void DrawUpwardsParticles(Vector2 Offset, SpriteBatch drawWIthThis, float ALphaMult = 1, float ScaleMult = 1)
		{
			for (int i = 0; i < particles.Count; i++)
			{
				particles[i].DrawUpParticle(Offset, drawWIthThis, ALphaMult, ScaleMult);
			}
		}

		public void DrawUpwardsParticlesWorldSpace(Vector2 Offset, SpriteBatch drawWIthThis, float ALphaMult = 1)
		{
			for (int i = 0; i < particles.Count; i++)
			{
				particles[i].WorldOffsetDrawUpParticle(Offset, drawWIthThis, ALphaMult);
			}
		}
	}
}
