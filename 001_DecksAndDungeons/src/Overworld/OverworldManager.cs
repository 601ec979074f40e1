/*
 * Runs the overworld town screen. The constructor first checks for conditions that redirect to
 * another game state (a friend monster, a pending notice, the BR setup, an entry tutorial) and
 * returns early if one applies. Otherwise it builds the camera, renderer, shortcuts, selection,
 * night, top bar and HUD managers and queues one-off popups. Each frame, the update gives priority
 * in turn to the pause screen, a popup, and monster-caught mode. Then the HUD, the land button and
 * selection run; selection can start a pen purchase or fade to a building state, after which the
 * environment and camera update. Static fields such as CamLoc and ForceCamLoc keep the view across
 * leaving and returning.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GenericUI.TopBarUI;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Overworld.OverworldSelection;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Overworld.PopUp;
using DecksAndDungeons.Overworld.ShortCuts;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.Overworld.verWorldRendering;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Overworld.BuyMonsterPen;
using DecksAndDungeons.Overworld.HudElements;
using DecksAndDungeons.Overworld.MonsterCaught;
using DecksAndDungeons.Overworld.BuyMoreLand;
using DecksAndDungeons.Overworld.NightTime;

using GalvoVio.Camera;
using GalvoVio.Input;
using GalvoVio;

namespace DecksAndDungeons.Overworld
{
	/// <summary>
	/// Several fields are static, so the camera, popup, pause screen and mode outlive an instance
	/// and are reset or checked by the next constructor.
	/// </summary>
	class OverworldManager
	{
		//ScreenState
		internal static OverworldMode overworldmode;

		//Background
		public OverWorldRenderManager overowlrdEnvironment;
		/// <summary>
		/// Created unconditionally past the early returns, and updated only while no popup is
		/// shown.
		/// </summary>
		BuyMoreLandButton buymorelandmanager;


		//ForceCamLocation
		internal static Vector3 CamLoc;
		/// <summary>
		/// Set when leaving for a building. The next constructor moves the new camera to CamLoc and
		/// clears the flag.
		/// </summary>
		static bool ForceCamLoc = false;

		//Camera
		internal static OverWorldCamera overworldcamera;






		//Selections
		OverworldSelectManager overworldlselectmanger;




		//PopUp
		internal static ImportantPopUp PopUp;

		//TopBarUI
		TopBarUIManager topbarmanager;




		//Buy
		BuyMonsterPenManager buypenmanager;
		/// <summary>
		/// Static, and replaced on every full construction.
		/// </summary>
		internal static ShortCutManager shortcutrmanager;

		//Realtime
		RealTimeController.RealTimeController realtimecontroller;

		//Hud
		HudElementsManager hudelementsmanager;
				

		//MonsterCaught
		MonsterCaughtManager monstercaight;



		//NightTime
		NightTimeManager nighttimemanager;


		

		//PauseScreen
		public static DecksAndDungeons.GamePlay.PauseScreen.PauseScreenManager pausescreenmanager;






		/// <summary>
		/// The early returns leave the later sub-managers unassigned.
		/// </summary>
		public OverworldManager(Player player)
		{
			// The pause screen is static, so it is cleared here to keep one from a previous visit
			// from reopening.
			pausescreenmanager = null;


			// Pointer starts at the middle of the reference resolution.
			player.inputmap.PointerLocation = Galvovio.ReferenceScreenRes * 0.5f;



			if (player.livestats.friendmonster != null)
			{
				Game1.gamestate = GAMESTATE.CheckFriendsUsedMyMonsterSetUp;
				return;
			}



			// On the premium PC build with rogue mode, a normal, non-tracker run has its collected
			// items settled. Only if RemoveAllEarned returns true is the player saved and given a
			// fresh TempInventory.
			if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
			{
				if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.Normal)
				{
					if (!PlayerDir.PlayerLiveStats.IsDoingTracker)
					{
						if (player.livestats.inventory_CollectedThisRun != null)
						{
							if (player.livestats.inventory_CollectedThisRun.RemoveAllEarned(player))
							{
								player.SaveThisPlayer();
								player.livestats.inventory_CollectedThisRun = new TempInventory( player);
							}
						}
					}
				}

				
						

			}



			// A notice the load left (pens a new building took over) is shown before the town.
			if (NotificationState.NotificationStateManager.SayThis != "")
			{
				Game1.gamestate = GAMESTATE.NotificationSetUp;
				return;
			}

			// Applies only when BR is unset and the player's first version was below 55.
			if (player.stats.BR == false && player.stats.FirstVersionPlayed < 55)
			{
				Game1.gamestate = GAMESTATE.BrSetUp;
				return;
			}



			

			

			if (DebugFlags.IsPremiumPCVersion)
			{
				// Only premium PC has a real-time controller. Its presence switches the camera to
				// follow its location and splits the draw around it.
				realtimecontroller = new RealTimeController.RealTimeController();
			}


			// Extra cards are given only until reputation at the first dungeon reaches 4.
			if (player.stats.GetReputationLevel(false, DungeonName._01_TheImpossibleTower) >= 4)
			{
				DebugFlags.GiveAsManyCards = false;
			}
			else
			{
				DebugFlags.GiveAsManyCards = true;
			}
			
			buymorelandmanager = new BuyMoreLandButton(player);


			//Not sure why this is here, but we are using it to do any stuff that needs doing after a battle, so thats what we are going to do
			player.dailydata.KilledAMonster();
			player.dailydata.CheckNewDaily(player);

			
			// Cleared after the rogue check above, which reads this flag.
			PlayerLiveStats.IsDoingTracker = false;


			// The music is left alone when coming back from Settings or deck management. Without
			// stamina, the night song plays. Otherwise the overworld music plays, except that
			// premium PC uses DroneTown01 until its tutorial is complete.
			if (Game1.Previousgamestate != GAMESTATE.Settings && Game1.Previousgamestate != GAMESTATE.DeckManagement)
			{
				bool ShowRecharge;
				if (!player.stats.stamina.HasStamina(Game1.timemanager, false, out ShowRecharge))
				{
					if (MusicManager.CurrentlyPlayingSong != SongTitle.Night)
					{
						MusicManager.BeginFadeOut(0.5f, SongTitle.Night);
					}


				}
				else
				{
					if (MusicManager.CurrentlyPlayingSong != SongTitle.RandomOverWorldMusic)
					{

						if (DebugFlags.IsPremiumPCVersion && !PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PC_TutorialComplete])
						{
							if (MusicManager.CurrentlyPlayingSong != SongTitle.DroneTown01)
							{
								MusicManager.BeginFadeOut(0.5f, SongTitle.DroneTown01);
							}
						}
						else
						{
							MusicManager.BeginFadeOut(0.5f, SongTitle.RandomOverWorldMusic);
						}

						
					}

				}
			}



			//Either get pills from tutorial or stamina exhaused
			if (player.stats.stamina.GetCurrentStamina(false) == 0 && PlayerDir.PStats.TutorialsComplete[(int)TutorialType.LostAllStamina] == false && !DebugFlags.IsPremiumPCVersion)
			{
				// The flag is set before the pills are given, so the three pills are given once
				// only.
				PlayerDir.PStats.TutorialsComplete[(int)TutorialType.LostAllStamina] = true;
				TutorialManager.StartPills();
				player.stats.GivePills(3);
			}


			if (Game1.timemanager.IsCurrentlyUsingServerTime == false)
			{
				bool s;
				// The returned time and the out flag are both discarded; the call is made only
				// when not on server time.
				Game1.timemanager.GetDateTimeNow(out s);
			}





			//Check first time pickup monster
			if (TutorialManager.EnteredOverworld(player))
			{
				// A tutorial that takes over on entry stops setup here, so the camera and managers
				// below are not built.
				return;
			}


			//Check for purchases to unlock
			Utils.IAPHolder.CheckPurchases(SpringIAP.SpringIAPManager.Instance, player);




			overworldmode = OverworldMode.MainView;
			overowlrdEnvironment = new OverWorldRenderManager(player);
			// Built after the renderer, and before ForceCam below applies a stored location.
			overworldcamera = new OverWorldCamera(player);







			//Lower Left ShortCuts
			shortcutrmanager = new ShortCutManager(player);







			//Selections
			overworldlselectmanger = new OverworldSelectManager();












			//Forcecam
			if (ForceCamLoc == true)
			{
				ForceCamLoc = false;
				overworldcamera.ForceCam(CamLoc);
			}






			// Pending captured monsters put the screen in MonsterCaught mode, unless the
			// HasTaightPills tutorial is active.
			if (player.livestats.capturedmonsters.Count > 0 && TutorialManager.ActiveTutorial != TutorialType.HasTaightPills)
			{
				if (player.livestats.capturedmonsters.Count > 0)
				{
					monstercaight = new MonsterCaughtManager(player);
					overworldmode = OverworldMode.MonsterCaught;
				}
			}


			//NightTime
			nighttimemanager = new NightTimeManager(player);


			//Top Bar
			topbarmanager = new TopBarUIManager(false, player);






			if (player.livestats.capturedmonsters.Count == 0)
			{
				// The axe popup is checked only when no monsters are waiting. The player is saved
				// after DoAxeIGC.
				if (player.stats.ShouldPlayAxeIGC())
				{
					player.stats.DoAxeIGC();
					PopUp = new ImportantPopUp(GalvoVio.Localization.Localization.GetText(665), "", false, false, true, SpecialPopUpType.Count);


					player.SaveThisPlayer();

				}
			}





			// Built before CheckPopUps, which can replace it when an offer starts.
			hudelementsmanager = new HudElementsManager(player);








			//Popup
			if (PopUp == null)
			{
				// PopUp may already be set by the axe popup or be left over, since it is static.
				CheckPopUps(player);

			}




			Utils.AchievementScrubber.ScrubAllAchievements(player);
		}



		/// <summary>
		/// Does nothing on the premium PC and Apple demo builds. It starts the first or second
		/// offer and may send the player to the store. It then shows at most one hint popup from an
		/// ordered chain and may add the rate popup after it.
		/// </summary>
		void CheckPopUps(Player player)
		{
			if (DebugFlags.IsPremiumPCVersion || DebugFlags.IsAppleDemoVersion)
			{
				return;
			}



			if (player.offers.OfferOneStarted == false && player.offers.FirstOfferIsComplete == false)
			{
				player.offers.CheckStartOffer(player);
				if (player.offers.OfferOneActive)
				{
					hudelementsmanager = new HudElementsManager(player);
				}
			}
			else if (player.offers.OfferTwoActive == false && player.offers.OfferTwoComplete == false)
			{
				player.offers.CheckStartOffer(player);
				if (player.offers.OfferTwoActive)
				{
					// Setting the counter to 3 makes the battle check below (greater than 2) pass
					// for this visit.
					PlayerLiveStats.TotalBatlesPlayed = 3;
					hudelementsmanager = new HudElementsManager(player);
				} 
			}




			bool ForceOpenTime = false;
			//Forced Open
			if (player.livestats.HasShownTimeLimitedFTBP == false && player.offers.OfferOneActive && player.offers.OfferOneStarted == true && player.stats.GetReputationLevel(true, DungeonName._01_TheImpossibleTower) >= 4)
			{
				PlayerLiveStats.TotalBatlesPlayed = 3;
				ForceOpenTime = true;
			}


			// && binds tighter than ||, so this is (more than 2 battles this session and more than
			// 9 in total) or ForceOpenTime, and in either case only with no active tutorial. The
			// counter is then reset, so the next chance comes after three more battles.
			if ((PlayerDir.PlayerLiveStats.TotalBatlesPlayed > 2 && player.stats.TotalBattlesStarted > 9|| ForceOpenTime) && TutorialManager.ActiveTutorial == TutorialType.None)
			{
				PlayerDir.PlayerLiveStats.TotalBatlesPlayed = 0;



				// Sends the player to the time-limited store page without the side bar and returns
				// them to the overworld. HasShownTimeLimitedFTBP makes this happen once.
				if (ForceOpenTime == true && PopUp == null && player.offers.OfferOneActive && player.stats.GetReputationLevel(true, DungeonName._01_TheImpossibleTower) >= 4 && player.livestats.HasShownTimeLimitedFTBP == false)
				{
					player.livestats.HasShownTimeLimitedFTBP = true;
					Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
					Game1.screenfade.BeginFade(true);
					Game1.ForceSwitchToNextGameState = true;
					player.livestats.StoreGoToThis = IAPStore.IAPPageType.TimeLimitedOffer;
					player.livestats.IAP_DisableSideBar = true;
					player.livestats.IAPPrevious = GAMESTATE.OverWorld;
				}
				else if (PopUp == null && player.offers.OfferTwoActive && player.livestats.HasShownTimeLimitedFTBP == false)
				{
					player.livestats.HasShownTimeLimitedFTBP = true;
					Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
					Game1.screenfade.BeginFade(true);
					Game1.ForceSwitchToNextGameState = true;
					player.livestats.StoreGoToThis = IAPStore.IAPPageType.TimeLimitedOffer;
					player.livestats.IAP_DisableSideBar = true;
					player.livestats.IAPPrevious = GAMESTATE.OverWorld;

				}
				else if (PopUp == null && !player.livestats.ShownDisableADvertsPopUp && player.stats.ADisab() == false)
				{
					player.livestats.ShownDisableADvertsPopUp = true;
					PopUp = new ImportantPopUp(GalvoVio.Localization.Localization.GetText(666), GalvoVio.Localization.Localization.GetText(667), false, false, true, SpecialPopUpType.DisableAdverts);
				}
				else if (PopUp == null && !player.livestats.ShownCardPackHint && player.stats.advertcheckin.HasBeenClaimed(Game1.timemanager) == false)
				{
					player.livestats.ShownCardPackHint = true;
					PopUp = new ImportantPopUp(GalvoVio.Localization.Localization.GetText(668), GalvoVio.Localization.Localization.GetText(472), false, false, false, SpecialPopUpType.AdvertsForCards);

					if (player.stats.ADisab() == false)
					{
						PopUp.AddDisableadverts();
					}
				}
				else if (PopUp == null && !player.livestats.ShownQuantoniumAdHint)
				{
					bool ch;
					player.stats.QuantFrex.GetTimeUntilNextCheckIn(Game1.timemanager,out ch);

					// The out flag from the check-in timer gates this hint, and it needs adverts
					// enabled.
					if (ch == true && player.stats.ADisab() == false)
					{
						player.livestats.ShownQuantoniumAdHint = true;
						player.livestats.HighlightQuantoniumAdvert = true;
						PopUp = new ImportantPopUp(GalvoVio.Localization.Localization.GetText(669), GalvoVio.Localization.Localization.GetText(472), false, false, false, SpecialPopUpType.AdvertsForQuantonium);

						if (player.stats.ADisab() == false)
					{
							PopUp.AddDisableadverts();
						}
					}

				}

				// Checked after the chain, so it shows only if no earlier popup was created and
				// reputation is above 9.
				if (PopUp == null && !player.stats.ShownRateOurGame && player.stats.GetReputationLevel(true, DungeonName._01_TheImpossibleTower) > 9)
				{
					player.stats.ShownRateOurGame = true;
					PopUp = new ImportantPopUp("dfsdf", "NA", false, false, false, SpecialPopUpType.RateOurGame);

				}

			}
		}

		/// <summary>
		/// Updates run in priority order, and each stage that returns early stops everything after
		/// it for that frame.
		/// </summary>
		public void UpdateOverworldManager(float DeltaTime, Player player)
		{



			// DeltaTime is passed by ref, so the tutorial can change the time step used by
			// everything after it.
			TutorialManager.UpdateTutorialManager(ref DeltaTime, player);
			if (pausescreenmanager != null)
			{
				if (pausescreenmanager.UpdatePauseScreenManager(DeltaTime, player))
				{
					pausescreenmanager = null;
				}
				// While paused, input is cleared and RefDeltaTime zeroed so nothing else reacts.
				// The frame ends even on the frame the pause screen closes.
				player.inputmap.ClearAllInput(player);
				GameFlags.RefDeltaTime = 0.0f;
				return;
			}



			
			TutorialManager.UpdateTutorialManager(ref DeltaTime, player);

			//Escape Mouse
			if (GalvoVio.Flags.PlatformIsIOS == false)
			{
				// On non-iOS platforms, the back button, Escape or button index 1 opens the pause
				// screen. Index 1 is cleared first.
				if (player.inputmap.PressedThisFrame[(int)ButtonPressed.Back] || PC_KeyState.Escape_PressedThisFrame || player.inputmap.PressedThisFrame[1])
				{

					//This should stop a crash
					player.inputmap.PressedThisFrame[1] = false;

					pausescreenmanager = new DecksAndDungeons.GamePlay.PauseScreen.PauseScreenManager(player);
				}
			}








			



			//Popup
			if (PopUp != null)
			{
				// True means the popup is finished. Input is cleared so the press that closed it
				// does not reach the town.
				if (PopUp.UpdateImportantPopUp(player, DeltaTime) == true)
				{
					PopUp = null;
					player.inputmap.ClearAllInput(player);
				}
				else
				{
					return;
				}
			}



			//RealTime Updates
			if (realtimecontroller != null)
			{
				realtimecontroller.UpdateRealTimeController(player, DeltaTime);
			}
			


			//Top Bar
			topbarmanager.UpdateTopBarUIManager(player, DeltaTime, buypenmanager != null);


			// The top bar can open a popup, and if it does the rest of the frame is skipped.
			if (PopUp != null)
			{
				return;
			}






			//NightTime
			nighttimemanager.UpdateNightTimeManager(DeltaTime, player);



			//BuyMonsterPen
			if (overworldmode == OverworldMode.SwitchTreeToMonsterPen)
			{
				// True ends the purchase and returns to the main view. Outside this mode, a
				// leftover manager keeps running UpdateWhenInnactive until that returns true.
				if(buypenmanager.UpdateBuyMonsterPenManager(DeltaTime, player, overowlrdEnvironment))
				{
					buypenmanager = null;
					overworldmode = OverworldMode.MainView;
				}
			}
			else
			{
				//Used for dissapearing images
				if (buypenmanager != null)
				{
					if (buypenmanager.UpdateWhenInnactive(DeltaTime))
					{
						buypenmanager = null;
					}
				}
			}




			bool TreeHappen = false;
			//MonsterCaught
			if (overworldmode == OverworldMode.MonsterCaught)
			{
				//Lowerleft shortcuts
				shortcutrmanager.UpdateShortCutManager(player, DeltaTime);


				TreeHappen = false;
				// Returns true when this monster is done. Another manager is made for the
				// remaining ones and run once with zero time. TreeHappen is the only case in which
				// the camera updates in this mode.
				if (monstercaight.UpdateMonsterCaughtManager(DeltaTime, player, out TreeHappen, hudelementsmanager))
				{
					//If there are still more monsters, process them
					if (player.livestats.capturedmonsters.Count > 0 && TutorialManager.ActiveTutorial != TutorialType.HasTaightPills)
					{
						monstercaight = new MonsterCaughtManager(player);
						monstercaight.UpdateMonsterCaughtManager(0.0f, player, out TreeHappen, hudelementsmanager);
					}
					else
					{
						monstercaight = null;
						overworldmode = OverworldMode.MainView;
					}
				}


				if (TreeHappen)
				{
					UpdateCamera(player, DeltaTime);
				}


				//Return so overworld(pens) arent updated on frame of using pill
				return;
			}





			hudelementsmanager.UpdateHudElementsManager(player, DeltaTime, overworldmode);







		


			//Lowerleft shortcuts
			shortcutrmanager.UpdateShortCutManager(player, DeltaTime);







			if (PopUp == null)
			{
				buymorelandmanager.UpdateBuyMoreLandButton(player, DeltaTime);
			}



			// Count means no change is requested.
			OverworldMode newworldmode = overworldlselectmanger.UpdateOverworldSelectManager(player, DeltaTime, overowlrdEnvironment);
			if (newworldmode != OverworldMode.Count && newworldmode != overworldmode)
			{
				switch (newworldmode)
				{
					case OverworldMode.SwitchTreeToMonsterPen:
						buypenmanager = new BuyMonsterPenManager(player);
						overworldmode = OverworldMode.SwitchTreeToMonsterPen;
						break;


					case OverworldMode.HomeCollectionView:

						// The current camera is stored with ForceCamLoc set, so returning from the
						// building restores this view. The same happens for each building case
						// below.
						CamLoc = GalvoVio.Galvovio.WorldOriginandScale;
						ForceCamLoc = true;
						Game1.SetNextGameState(GAMESTATE.HomeHouseSetUp);
						Game1.screenfade.BeginFade(true);

						break;


					case OverworldMode.CardShop:
						CamLoc = GalvoVio.Galvovio.WorldOriginandScale;
						ForceCamLoc = true;
						Game1.SetNextGameState(GAMESTATE.CardShopSetUp);
						Game1.screenfade.BeginFade(true);

						break;


					case OverworldMode.AuctionHouse:
						CamLoc = GalvoVio.Galvovio.WorldOriginandScale;
						ForceCamLoc = true;
						Game1.SetNextGameState(GAMESTATE.AuctionHouseSetUp);
						Game1.screenfade.BeginFade(true);
						break;


					case OverworldMode.TrackerView:
						CamLoc = GalvoVio.Galvovio.WorldOriginandScale;
						ForceCamLoc = true;
						Game1.SetNextGameState(GAMESTATE.TrackerHomeSetUp);
						Game1.screenfade.BeginFade(true);
						break;

				}
			}






			// HasZoomed is set while more than one finger touches and cleared once all are lifted.
			if (player.player.touchinput.TouchCount > 1)
			{
				OverworldSelectManager.HasZoomed = true;
			}
			else if (player.player.touchinput.TouchCount == 0 && OverworldSelectManager.HasZoomed)
			{
				OverworldSelectManager.HasZoomed = false;
			}





			overowlrdEnvironment.UpdateOverWorldRenderManager(DeltaTime, player);

			// Runs last, after the environment update.
			UpdateCamera(player, DeltaTime);




		}

		/// <summary>
		/// With a real-time controller, the camera follows its location; otherwise the drag and
		/// stick path is used.
		/// </summary>
		private void UpdateCamera(Player player, float DeltaTime)
		{
			if (realtimecontroller != null)
			{
				overworldcamera.UpdateOverWorldCamera(player, DeltaTime, realtimecontroller.GetLocation());
			}
			else
			{
				overworldcamera.UpdateOverWorldCamera(player, DeltaTime);
			}
		}

		/// <summary>
		/// Draw order is layer order, so later calls appear on top, ending with the popup, tutorial
		/// and pause screen.
		/// </summary>
		public void DrawOverworldManager()
		{
			// The environment is drawn in two passes split at the controller's Y with the hero in
			// between, so scenery on either side of that Y is layered behind or in front of the
			// hero.
			if (realtimecontroller != null)
			{
				//Draw Bottom
				overowlrdEnvironment.DrawOverWorldRenderManager(-1.0f, realtimecontroller.GetY());

				//Draw HIiro
				realtimecontroller.DrawRealTimeController();

				//Draw Top
				overowlrdEnvironment.DrawOverWorldRenderManager(realtimecontroller.GetY(), -1.0f);

				//Post Draw
				realtimecontroller.PostDrawRealTimeController();
			}
			else
			{
				overowlrdEnvironment.DrawOverWorldRenderManager();
			}


			//Selections
			overworldlselectmanger.DrawOverworldSelectManager();

			buymorelandmanager.DrawBuyMoreLandButton();


			//NightTime
			nighttimemanager.DrawNightTimeManager();


			//Draw hud
			hudelementsmanager.DrawHudElementsManager(overworldmode);





			//Monster Buying
			if (buypenmanager != null)
			{
				buypenmanager.DrawBuyMonsterPenManager(overowlrdEnvironment);
			}




			//Monster Caught
			if (overworldmode == OverworldMode.MonsterCaught)
			{
				// Valid here because MonsterCaught mode is only set together with a new manager.
				monstercaight.DrawMonsterCaughtManager();
			}







			//Shortcuts
			shortcutrmanager.DrawShortCutManager();


			//TopBar
			topbarmanager.DrawTopBarUIManager();





			//Popup
			if (PopUp != null)
			{
				PopUp.DrawImportantPopUp();
			}


			//Tutorial
			TutorialManager.DrawTutorialManager();


			if (pausescreenmanager != null)
			{
				pausescreenmanager.DrawPauseScreenManager();
			}
		}
	}
}
