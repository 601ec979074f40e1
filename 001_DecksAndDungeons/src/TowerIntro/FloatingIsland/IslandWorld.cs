/*
 * Runs the floating-island intro scene: the main island with its own tinted fog, the floating
 * rocks, and the shared title-screen particles. The particles are updated with movement off, so
 * they sway and pulse in place and are drawn in world space.
 */
using DecksAndDungeons.Fog;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.TowerIntro.FloatingIsland
{
	class IslandWorld
	{

		MainIsland mainisland;

		FloatingRocks floatingrocks;

		public IslandWorld()
		{
			mainisland = new MainIsland();
			floatingrocks = new FloatingRocks();
			Game1.ClsCLR.SetAllColours(Vector3.Zero);

		}

		public void UpdateIslaneWorld(float DeltaTime)
		{
			// Depends on TitleScreenManager having created the static particle set already.
			TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, false);
			floatingrocks.UpdateFloatingRocks(DeltaTime);
			mainisland.UpdateMainIsland(DeltaTime);
		}

		public void DrawIslaneWorld()
		{
			mainisland.DrawMainIsland();
			floatingrocks.DrawFloatingRocks();
			TitleScreenManager.upwardsparticles.DrawUpwardsParticlesWorldSpace(Vector2.Zero, AssetContainer.pointBlendBatch04, 1f);
		}
	}

	class MainIsland : GameObject
	{
		FogManager fogmanager;
		public MainIsland() : base()
		{
			fogmanager = new FogManager(false);
			DrawRect = new Rectangle(1280, 560, 244, 225);
			SetDrawOriginToCentre();

			// Tints this island's fog amber, using colour (.6, .4, 0) at strength .4.
			fogmanager.OverrideFogColour(new Vector3(.6f, .4f, 0f), .4f);
		}

		public void UpdateMainIsland(float DeltaTime)
		{
			fogmanager.UpdateFogManager(DeltaTime);
		}

		public void DrawMainIsland()
		{
			// The fog is drawn before the island so it sits behind it. The island's Y of 260 is
			// scaled by the upward screen-ratio multiplier on every draw.
			fogmanager.DrawFogManager(AssetContainer.pointspritebatch);
			vLocation = new Vector2(353, 260 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
			WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
		}
	}
}
