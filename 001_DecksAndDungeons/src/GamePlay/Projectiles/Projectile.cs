/*
 * Moves one drawn object from a start point to the world position of a target tile along an eased
 * curve, with an optional launch delay, spin and trail. LaunchProjectile sets the path, timing and
 * sprite, UpdateProjectile advances it each frame and reports arrival, and DrawProjectile draws it
 * only while it is active and past its delay.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Lerp;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Hero;

namespace DecksAndDungeons.GamePlay.Projectiles
{
	class Projectile:GameObject
	{
		public bool Active;

		public bool HasDoneDamage;

		public SinLerper sinlerp;

		private AttackAnimationTrail objecttrail;
		Vector2 startLocation;
		Vector2 EndLocation;
		float TrailTime;

		Microsoft.Xna.Framework.Graphics.Texture2D drawWithThis;

		float RotationsSpeed;

		float Delay;

		float SpeedMultiplier;


		public Projectile()
		{
			objecttrail = new AttackAnimationTrail();
			DrawRect = Game1.WhitePixelRect;
			SetDrawOriginToCentre();
		}
		public void LaunchProjectile(Vector2 _startLocation,Vector2Int TargetTile, ProjectileInfo projectileinfo)
		{
			HasDoneDamage = false;
			Delay = projectileinfo.AnimationDelay;
			SpeedMultiplier = projectileinfo.SpeedMultiplier;
			startLocation = _startLocation;
			objecttrail.Reset();
			EndLocation = TileMath.GetTileToWorldSpace(TargetTile);
			sinlerp = new SinLerper();
			Active = true;
			// The lerp length is distance divided by 200, so a 400-unit path gives 2;
			// UpdateProjectile feeds the lerper DeltaTime times SpeedMultiplier, so a multiplier
			// of 2 halves that.
			float time = (EndLocation - startLocation).Length()/200;
			sinlerp.SetLerp(SinCurveType.Quad_Out, time, 0, 1, true);

			DrawRect = projectileinfo.DrawRect;
			SetDrawOriginToCentre();
			drawWithThis = projectileinfo.DrawTex;

			Rotation = 0;
			if (projectileinfo.WillRotateToFace)
			{
				Rotation = MathStuff.GetVectorToRadians((startLocation - EndLocation) * Galvovio.ScreenRationReductionMultiplier);
			}
			RotationsSpeed = projectileinfo.RotationSpeed;
		}
		/// <summary>
		/// Returns true if reached destination
		/// </summary>
		public bool UpdateProjectile(float DeltaTime)
		{
			if (Active)
			{
				if (Delay > 0)
				{
					Delay -= DeltaTime;
					// When the delay runs out partway through a frame, the leftover time is
					// dropped and the flight gets that frame's full DeltaTime.
					if (Delay > 0) { return false; }
				}
				sinlerp.UpdateSinLerper(DeltaTime * SpeedMultiplier);

				vLocation = startLocation + (EndLocation - startLocation) * sinlerp.CurrentValue;
				
				if (RotationsSpeed != 0)
				{
					Rotation += DeltaTime*RotationsSpeed;
				}

				TrailTime -= DeltaTime;
				// The trail is told to add a point only on frames where its 0.1-second timer has
				// run out, and the timer is then reset.
				objecttrail.UpdateAttackAnimationTrail(DeltaTime, TrailTime <= 0, this, vLocation);
				if (TrailTime <= 0) { TrailTime = 0.1f; }
				// Arrival needs the lerper to reach exactly 1; the object then snaps to the end
				// and deactivates, so true comes back once per launch.
				if (sinlerp.CurrentValue == 1)
				{
					vLocation = EndLocation;
					Active = false;
					// hit
					return true;
				}
			}

			return false;
		}
		public void DrawProjectile()
		{
			if (Active)
			{
				if (Delay > 0) { return; }
				WorldOffsetDraw(AssetContainer.pointspritebatch03, drawWithThis);
			}
		}
	}
}
