/*
 * Keeps the overworld camera's position and zoom and pushes them to CameraManager. The constructor
 * picks a starting zoom from the pen count and edition, places the view, then clamps it. Each
 * update does one of three things: it advances a pan started by DoPan, or it moves LastPosition
 * from the hero location, or it moves LastPosition from a touch drag or the controller stick. It
 * then applies pinch, wheel and stick zoom. Every update ends in DoZoomClamp, which clamps
 * LastPosition to the play area for the current Zoom and hard-sets the camera.
 */
using Microsoft.Xna.Framework;

using GalvoVio.Camera;
using GalvoVio.Input;
using GalvoVio.Lerp;

using DecksAndDungeons.GamePlay;


namespace DecksAndDungeons.Overworld
{
	class OverWorldCamera
	{

		Vector2 WorldCenter;
		/// <summary>
		/// X and Y are the camera target that updates move and DoZoomClamp clamps. Z is set at
		/// construction and by ForceCam and panning, but the position DoZoomClamp sends takes its Z
		/// from Zoom.
		/// </summary>
		Vector3 LastPosition;


		bool IsPanning = false;
		/// <summary>
		/// Created fresh by each accepted DoPan; while IsPanning is true, the update samples it for
		/// the pan blend.
		/// </summary>
		SinLerper sinlerp;
		Vector3 PanStartLocation;
		Vector3 PanTargetLocation;


		/// <summary>
		/// Kept between 1024/(HomeSizeX*32) and 6 whenever zoom input is allowed.
		/// </summary>
		float Zoom;


		/// <summary>
		/// Static, so it is reset in every constructor. When true, DoZoomClamp lets the view go
		/// 96/Zoom lower.
		/// </summary>
		internal static bool HasExtraBaseForIncreasingMapSize = false;


		public OverWorldCamera(Player player)
		{
			float StartZoom = GalvoVio.RenderMath.GetNearestPerfectPixelZoom(1.5f);

			// With more than four pens or on the premium PC build, the start zoom is based on 1.0
			// and kept above the minimum. For example, a HomeSizeX of 40 gives MinZoom = 1024/1280
			// = 0.8.
			if (player.homelayout.GetTotalMonsterPens() > 4 || DebugFlags.IsPremiumPCVersion)
			{
				StartZoom = GalvoVio.RenderMath.GetNearestPerfectPixelZoom(1.0f);
				
				float MinZoom = 1024.0f / (GameFlags.HomeSizeX * 32.0f);

				StartZoom = MathHelper.Clamp(StartZoom, MinZoom,6);
			}






			CameraManager.SetZoomOriginToScreenPercent(new Vector2(0.5f, 0.5f));
			// X and Y here are overwritten just below; only Z = StartZoom survives.
			LastPosition = new Vector3((512.0f / StartZoom), ((768.0f / StartZoom)/2.0f), StartZoom);

			WorldCenter = TileMath.GetPlayCenter();
			LastPosition.X = WorldCenter.X;
			LastPosition.Y = WorldCenter.Y;


			// Only X comes from the play center. Y is a fixed 320 scaled by the screen ratio, the
			// same factor DoZoomClamp applies to its lower bound.
			LastPosition.Y = 320.0f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;


			CameraManager.HardSetCameraPosition(LastPosition, false);
			Zoom = StartZoom;

			HasExtraBaseForIncreasingMapSize = false;
			if (player.homelayout.GetTotalMonsterPens() >= GameFlags.BuyLandThreshold)
			{
				HasExtraBaseForIncreasingMapSize = true;
			}

			// Re-pushes the position clamped for StartZoom, replacing the unclamped one set above.
			DoZoomClamp();
		}

		/// <summary>
		/// Sets the position without clamping. The next update's DoZoomClamp clamps it and sends
		/// Zoom in place of NewCamLocation.Z.
		/// </summary>
		public void ForceCam(Vector3 NewCamLocation)
		{
			LastPosition = NewCamLocation;
			CameraManager.HardSetCameraPosition(LastPosition, false);
		}


		/// <summary>
		/// Without a hero location, the position follows touch drag or the controller stick.
		/// </summary>
		public void UpdateOverWorldCamera(Player player, float DeltaTime)
		{
			UpdateOverWorldCamera(player, DeltaTime, Vector2.Zero, false);
		}


		public void UpdateOverWorldCamera(Player player, float DeltaTime, Vector2 HiroLocation, bool UseHiroLocation = true)
		{
			bool AllowZoom = true;

			
			// Blocking scroll also blocks zoom, but an active pan still plays out and the final
			// clamp still runs.
			if (FeatureFlags.BlockOverWorldScroll)
			{
				AllowZoom = false;
			}




			if (IsPanning)
			{
				sinlerp.UpdateSinLerper(DeltaTime);
				if (sinlerp.IsComplete)
				{
					IsPanning = false;
					CameraManager.HardSetCameraPosition(PanTargetLocation,false);
					LastPosition = PanTargetLocation;
				}
				else
				{
					// Linear blend on the eased value. For example, start X 100, target X 300 and
					// CurrentValue 0.5 give X 200.
					CameraManager.HardSetCameraPosition(((PanTargetLocation - PanStartLocation) * sinlerp.CurrentValue) + PanStartLocation, false);
					// Reads back what the camera applied, so a drag after the pan continues from
					// the panned spot. DoZoomClamp below still clamps this position and sends Zoom
					// as Z.
					LastPosition = GalvoVio.Galvovio.WorldOriginandScale;
				}
			}
			else if (!FeatureFlags.BlockOverWorldScroll)
			{
				if (UseHiroLocation)
				{
					LastPosition.X = HiroLocation.X;
					LastPosition.Y = HiroLocation.Y;

				}
				else
				{


					if (player.player.touchinput.DragActive)
					{
						// The drag pans only when the second multi-touch location has a negative
						// X. Dividing by Zoom keeps the content under the finger: at zoom 2, a
						// 10-pixel drag moves 5 world units.
						if (player.player.touchinput.DragActive && player.player.touchinput.MultiTouchTouchLocations[1].X < 0.0f)
						{
							LastPosition.X -= player.player.touchinput.DragVectorThisFrame.X / Zoom;
							LastPosition.Y -= player.player.touchinput.DragVectorThisFrame.Y / Zoom;
						}

						CameraManager.HardSetCameraPosition(LastPosition, false);
					}
					else if (GameFlags.IsUsingController && player.inputmap.CameraStick != Vector2.Zero)
					{
						//Horrid fix for controller
						LastPosition.X -= (player.inputmap.CameraStick.X * 200.0f * DeltaTime) / Zoom;
						// Moves 200 units per second at zoom 1, scaled down by Zoom. The position
						// is not pushed here; DoZoomClamp pushes it.
						LastPosition.Y -= (player.inputmap.CameraStick.Y * 200.0f * DeltaTime) / Zoom;

					}

					
				}
			}



			//Pinch
			if (AllowZoom)
			{
				Vector2 Outlocation;
				float pinch_dif = PinchInput.UpdatePinch(player.player.touchinput.MultiTouchTouchLocations, out Outlocation);
				// Pinch change is scaled by twice the current camera scale. For example, a
				// pinch_dif of 102.4 at scale 1 adds 0.2 to Zoom.
				Zoom += pinch_dif / 1024.0f * (GalvoVio.Galvovio.WorldOriginandScale.Z * 2.0f);

				//MouseWheel
				Zoom += player.inputmap.momentumwheel.MovementThisFrame * 0.0015f * GalvoVio.Galvovio.WorldOriginandScale.Z;



				if (GameFlags.IsUsingController && player.inputmap.ZoomStick != Vector2.Zero)
				{
					// Full stick deflection changes Zoom by 15 per second.
					Zoom += (player.inputmap.ZoomStick.Y * DeltaTime) * 15;
				}




				float ClampSize = 1024.0f / (GameFlags.HomeSizeX * 32.0f);
				Zoom = MathHelper.Clamp(Zoom, ClampSize, 6.0f);
			}


			// Runs even when zoom is blocked, so hero-follow and pan positions are always clamped
			// and pushed.
			DoZoomClamp();

		}

	


		/// <summary>
		/// Bounds are in world units and the margins shrink as zoom grows. At Zoom 2, the X minimum
		/// is (512 - HalfTileSize*2)/2 = 256 - HalfTileSize, and 512/2 = 256 is taken off the X
		/// maximum.
		/// </summary>
		private void DoZoomClamp()
		{



			//BOUNDRIES
			float PlayXMax = (TileMath.WidthAndHeight.X * TileMath.TileSize) - TileMath.HalfTileSize;
			// The Y limit uses the layout's usable height, not the full tile height, and is scaled
			// by the same screen ratio the constructor uses.
			float PlayYMax = (DecksAndDungeons.PlayerDir.HomeLayout.UsableYHeight * TileMath.TileSize) - TileMath.HalfTileSize;



			PlayYMax *= GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;

			PlayYMax -= 384.0f / Zoom;



			PlayXMax -= 512.0f / Zoom;


			float ExtraBase = 0.0f;
			if (HasExtraBaseForIncreasingMapSize)
			{
				ExtraBase = 96.0f / Zoom;
			}

			int MaxX = 0;


			float TopBarScaled = 384.0f;


			if (MaxX == 0)
			{//Cant fit world in
				if (LastPosition.X < (512.0f - TileMath.HalfTileSize * Zoom) / Zoom)
				{
					LastPosition.X = (512.0f - TileMath.HalfTileSize * Zoom) / Zoom;
				}

				if (LastPosition.X > PlayXMax)
				{
					LastPosition.X = PlayXMax;
				}
			}



			// The upper edge is applied before the lower one. If the play area is too small for
			// the zoom, the lower bound wins.
			if (LastPosition.Y < (TopBarScaled - TileMath.HalfTileSize) / Zoom)
			{
				LastPosition.Y = (TopBarScaled - TileMath.HalfTileSize) / Zoom;
			}

			if (LastPosition.Y > (PlayYMax + ExtraBase))
			{
				LastPosition.Y = (PlayYMax + ExtraBase);
			}






		
			// Only Zoom supplies Z here, so LastPosition.Z never reaches the camera through this
			// call.
			CameraManager.HardSetCameraPosition(new Vector3(LastPosition.X, LastPosition.Y, Zoom), false);


		}



		/// <summary>
		/// Converts the tile to world space and pans at the current LastPosition.Z, starting from
		/// the current LastPosition.
		/// </summary>
		public void DoPan(GalvoVio.Vector2Int TargetTile, float BlendTime)
		{
			Vector2 TargetWorldLocation = TileMath.GetTileToWorldSpace(TargetTile);
			Vector3 PanTarget = new Vector3(TargetWorldLocation.X, TargetWorldLocation.Y, LastPosition.Z);

			DoPan(PanTarget, BlendTime,new Vector3(LastPosition.X,LastPosition.Y,LastPosition.Z));

		}

		public void DoPan(Vector3 _PanTargetLocation, float BlendTime)
		{
			DoPan(_PanTargetLocation,BlendTime, new Vector3(LastPosition.X, LastPosition.Y, LastPosition.Z));
		}


		/// <summary>
		/// Ignored while a pan is already running. The update drives the Sin180degrees lerp over
		/// BlendTime and snaps to the target when it completes.
		/// </summary>
		public void DoPan(Vector3 _PanTargetLocation, float BlendTime, Vector3 _StartLocation)
		{
			if (!IsPanning)
			{
				IsPanning = true;
				sinlerp = new SinLerper();
				PanStartLocation = _StartLocation;

				PanTargetLocation = _PanTargetLocation;
				sinlerp.SetLerp(GalvoVio.SinCurveType.Sin180degrees, BlendTime);
			}
		}


	}




}
