/*
 * Shows the first monster in the player's captured list and lets the player discard it or send it
 * home, then applies that choice. MonsterAndInfo builds a framed panel whose text, size and
 * buttons depend on three things: how many empty pens fit the monster, whether the capture came
 * from a failed dungeon, and the premium build flag. Its update slides the panel in, handles mouse
 * and controller input, and records the result in one of three public flags. MonsterCaughtManager
 * waits until the panel has slid fully out, then acts on that flag. It updates the captured list,
 * a pen or the basement, or hands over to MoveHereShortcuts when several pens are free.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld.BuyMonsterPen.MoveMonster;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.Overworld.MonsterCaught
{
	/// <summary>
	/// The constructor reads capturedmonsters[0], so the captured list must be non-empty when a
	/// panel is created.
	/// </summary>
	class MonsterAndInfo
	{
		GameObjectNineSlice Frame;

		 Vector2 FrameScale;

		ScreenHeading screenheader;

		SimpleTextHandler text;

		Enemy_Data.SimpleEnemyRenderer simplemonster;

		Characters.CharacterType thismonster;

		/// <summary>
		/// Count of empty pens for this monster type; 0 selects the no-space layout, 1 and more
		/// than 1 pick different texts.
		/// </summary>
		int EmptyCells;

        /// <summary>
        /// Set only on premium builds when no pen is free, turning the right-hand button into a
        /// basement transfer.
        /// </summary>
        bool Is_PC_TransfertoBasement;

		LerpHandler_Float lerper;

		Vector2 Location;

		TextButton SellButton;
		TextButton RButton;
		PCButton pcbutton;
        QuestionMarkButton question;

		GamePlay.Information.InformationManager informationmanager;

        int SKN;

		/// <summary>
		/// 0 means the sell button, 1 the right-hand button; up only decrements from above 0 and
		/// down only increments from below 1, so it stays in that range.
		/// </summary>
		int ControllerSelectedButton;

		public MonsterAndInfo(Player player)
		{
			Frame = new GameObjectNineSlice(new Rectangle(145, 650, 21, 21), 7, -1);
			Frame.scale = 2;

            this.thismonster = player.livestats.capturedmonsters[0].charactertype;

			FrameScale = new Vector2(500,500);

            SKN = player.livestats.capturedmonsters[0].Skin;

			screenheader = new ScreenHeading(GalvoVio.Localization.Localization.GetText(17), 350, false);
			// A capture with a skin value above zero gets a different heading text.
			if (SKN > 0) {
                screenheader = new ScreenHeading(GalvoVio.Localization.Localization.GetText(942), 350, false);
			}

			simplemonster = new Enemy_Data.SimpleEnemyRenderer(player.livestats.capturedmonsters[0].charactertype, true, SKN, false);
			simplemonster.scale = 3f;
			simplemonster.SetDrawOriginToCentre();
			// Raises the monster above the panel centre: 500 * -0.2 gives -100 px.
			simplemonster.vLocation.Y = FrameScale.Y * -0.2f;

            int NoUse;
			EmptyCells = player.homelayout.GetEmptyMonsterPens(player, player.livestats.capturedmonsters[0].charactertype, out NoUse);

			float YPOS = 0.45f;

			string TEXTSTRING = "";
			// Text priority: a failed-dungeon capture wins, then no free pen, then exactly one,
			// then several.
			if (player.livestats.capturedmonsters[0].WasFailedDungeon)
            {
                TEXTSTRING = string.Format(GalvoVio.Localization.Localization.GetText(21),
                    EnemyData.GetEnemyDisplayName(thismonster));
			}
			else if (EmptyCells == 0)
			{
                // Only the no-space case lowers the text, widens the frame from 500 to 750 px and
                // adds the question button.
                YPOS = 0.65f;
				FrameScale.X = 750;
                question = new QuestionMarkButton();

				TEXTSTRING = string.Format(GalvoVio.Localization.Localization.GetText(18),
				                           EnemyData.GetEnemyDisplayName(thismonster));
				if (DebugFlags.IsPremiumPCVersion)
				{
					Is_PC_TransfertoBasement = true;
					question.scale = RenderMath.GetPixelSizeBestMatch(1f);
				}


			}
			else
			{
				if (EmptyCells == 1)
				{
					TEXTSTRING = string.Format(GalvoVio.Localization.Localization.GetText(19),
                        EnemyData.GetEnemyDisplayName(thismonster));

				}
				else
				{
                    TEXTSTRING = string.Format(GalvoVio.Localization.Localization.GetText(20),
						                           EnemyData.GetEnemyDisplayName(thismonster));
				}
			}

            float XSZ = 3;

			if (DebugFlags.IsPremiumPCVersion)
			{
				XSZ = RenderMath.GetPixelSizeBestMatch(2f);
			}

			text = new SimpleTextHandler(TEXTSTRING, true, YPOS, XSZ);
			text.paragraph.linemaker.SetAllColours(ColourData.Gold);

			text.AutoCompleteParagraph();

			Location = Galvovio.ReferenceScreenRes * 0.5f;

			lerper = new LerpHandler_Float();

			lerper.SetLerp(true, 1, 0, 3);

			SellButton = new TextButton(GalvoVio.Localization.Localization.GetText(7), 150);

			SellButton.vLocation = new Vector2(-150f, 200f);

            SellButton.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), true);


			// When there is no free pen or the capture came from a failed dungeon, non-premium
			// builds get a PC button; every other case falls through and gets the plain right-hand
			// button.
			if (EmptyCells == 0 || player.livestats.capturedmonsters[0].WasFailedDungeon)
            {
                if (!DebugFlags.IsPremiumPCVersion)
                {
                    pcbutton = new PCButton(player, 25, GalvoVio.Localization.Localization.GetText(6), true, false, 150);
                    pcbutton.Location = new Vector2(100, 200);
				}
			}

			if (pcbutton == null)
			{
				RButton = new TextButton(GalvoVio.Localization.Localization.GetText(6), 150);
				RButton.vLocation = new Vector2(150f, 200f);

				RButton.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), true);

			}

            screenheader.vLocation.Y = -205;

			// The X offset is lerper.Value * 1024 px, so a value of 1 puts the panel a screen
			// width to the right and 0 centres it.
			Offset = new Vector2(this.lerper.Value * 1024, 0);

			// During this tutorial the sell button is dimmed, and the update also swallows its
			// presses.
			if (TutorialManager.ActiveTutorial == TutorialType.EquipFreshMonster)
			{
				SellButton.SetLockedAlpha(0.5f);
			}

			// Premium basement case: the right-hand button is centred and the sell button removed,
			// so a Confirm at index 0 reaches the right-hand button through its third condition.
			if (Is_PC_TransfertoBasement)
			{
				RButton.vLocation.X = 0;
                SellButton = null;
				


			}


		}

		public bool WasDiscard;
		public bool WasTransferToPen;

		public bool WasPremiumTransfer;

		public bool UpdteMonsterAndInfo(float DeltaTime, Player player)
        {


			if (GameFlags.IsUsingController)
            {
				if (this.informationmanager == null)
				{

					// Navigation needs both buttons; with only one, the index is pinned to 0.
					if (SellButton != null && RButton != null)
					{
						if (ControllerSelectedButton > 0 && player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.MenuUp])
						{
							ControllerSelectedButton --;
							Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.5f, 0.2f, 0);
						}
						if (ControllerSelectedButton < 1 && player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.MenuDown])
                        {
                            ControllerSelectedButton ++;
                            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.5f, 0.2f, 0);
						}

					}
					else
					{
						ControllerSelectedButton = 0;
					}
				}
			}

			// Offset is taken before the lerp advances, so drawing uses the position from the
			// start of this frame.
			Offset = new Vector2(this.lerper.Value * 1024, 0);
			Offset += Location;

			lerper.UpdateLerpHandler(DeltaTime);
			simplemonster.UpdateSimpleEnemyRenderer(DeltaTime);

            // After Exit has run, input is ignored and the panel only finishes sliding out.
            if (Exiting == false)
            {

				if (this.informationmanager != null)
				{
					// While the info panel is open it takes all input; it is dropped once its
					// update returns false.
					if (this.informationmanager.UpdateInformationManager(player, DeltaTime) == false)
					{
						this.informationmanager = null;
					}
				}
				else
				{
					if (this.question != null)
					{
						if (this.question.UpdateQuestionMarkButton(this.Offset, player) || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.XBXBButton])
                        {
							this.informationmanager = new GamePlay.Information.InformationManager();
                            informationmanager.ActivateInformationForInfo(GamePlay.Information.InfoGuy.InfoManInfoType.MonsterStorage, player);
						}

					}

				}


				// This also skips the buttons on the frame the info panel was just opened.
				if (informationmanager == null)
                {
					if (SellButton != null)
					{
                        // Selling fires on a click, on the A face button, or on Confirm while
                        // index 0 is selected.
                        if (SellButton.UpdateTextButton(player, Offset, DeltaTime, 0)
                            || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.XBXAButton]
                            || (ControllerSelectedButton == 0 && player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm]))

                        {
						
                            // During the tutorial the press is ignored and the panel stays open.
                            if (TutorialManager.ActiveTutorial != TutorialType.EquipFreshMonster)
                            {
								this.WasDiscard = true;

                                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0, 1);

                                Exit();
                            }
						}
					}
					if (RButton != null)
					{
                        // Fires on a click, on Confirm at index 1, or on Confirm at index 0 when
                        // there is no sell button.
                        if (RButton.UpdateTextButton(player, Offset, DeltaTime, 0) ||
                            (ControllerSelectedButton == 1 && player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm])
                            || (ControllerSelectedButton == 0 && SellButton == null && player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm]))
                        {
                            Exit();

                            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0, 1);

                            // The same button records either a premium transfer or a pen transfer,
                            // depending on the constructor's decision.
                            if (this.Is_PC_TransfertoBasement)
                            {
                                this.WasPremiumTransfer = true;
                            }
                            else
                            {
                                this.WasTransferToPen = true;
                            }
                        }
					}
					else if (pcbutton != null)
					{
						if (pcbutton.UpdatePCButton(Offset, player))
						{
							Exit();
							this.WasPremiumTransfer = true;
						}
					}
				}
            }

			// True only after Exit and once the slide-out value has reached exactly -1.
			return (Exiting && lerper.Value == -1);
		}

		bool Exiting;

		void Exit()
		{
            // The guard keeps a second press from restarting the slide-out.
            if (Exiting == false)
            {

                Exiting = true;
                lerper.SetLerp(false, 0, -1, 3, true);
            }
		}


		Vector2 Offset;

		public void DrawMonsterAndInfo()
        {
            Frame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset, FrameScale);
            screenheader.DrawScreenHeading(Offset, 1);
            text.DrawSimpleTextHandler(Offset, 1, true);
            simplemonster.DrawSimpleEnemyRenderer(Offset);



            if (SellButton != null)
            {
				// The controller selection is shown by forcing MouseOver before drawing.
				if (GameFlags.IsUsingController)
				{
                    if (ControllerSelectedButton == 0)
                    {
						SellButton.MouseOver = true;
                    }
				}


				SellButton.DrawTextButton(Offset);
            }
            if (RButton != null)
            {
				if (SellButton == null)
				{
					if (pcbutton == null && GameFlags.IsUsingController)
					{
						RButton.MouseOver = true;
					}

				}
				else if (GameFlags.IsUsingController)
				{
					if (ControllerSelectedButton == 1)
					{
						RButton.MouseOver = true;
					}
				}




				RButton.DrawTextButton(Offset);
            }
			else if (pcbutton != null)
			{
				pcbutton.DrawPCButton(Offset, AssetContainer.pointspritebatch03);
			}

			if (this.question != null)
			{
                // The question button sits 100 px right and 100 px up from the panel centre.
                this.question.vLocation = new Vector2(100, -100);
				question.DrawQuestionMarkButton(Offset );
			}


			if (this.informationmanager != null)
			{
				informationmanager.DrawInformationManager(AssetContainer.pointspritebatch03);
			}
		}


	}




	class MonsterCaughtManager
	{

		MonsterAndInfo monsterandinfo;

        /// <summary>
        /// Once set, this replaces the panel for both update and draw.
        /// </summary>
        MoveHereShortcuts movehershortcuts;

		public MonsterCaughtManager(Player player)
		{
			this.monsterandinfo = new MonsterAndInfo(player);

		}

		/// <summary>
		/// Returns true when this capture is resolved; DoUpdateCamera is true only while the move
		/// shortcuts are active.
		/// </summary>
		public bool UpdateMonsterCaughtManager(float DeltaTime, Player player, out bool DoUpdateCamera, HudElements.HudElementsManager hudelementsmanager)
        {
            DoUpdateCamera = false;

			if (this.movehershortcuts != null)
			{

                DoUpdateCamera = true;

				 // When the shortcuts finish, the manager returns true without touching the
				 // captured list.
				 if (this.movehershortcuts.UpdateMoveHereShortcuts(player, DeltaTime, new GalvoVio.Vector2Int(-1,-1)))
				{
					return true;
				}
			}
			else
			{
				if (this.monsterandinfo.UpdteMonsterAndInfo(DeltaTime, player))
				{
					if (monsterandinfo.WasDiscard)
                    {
                        player.livestats.capturedmonsters.RemoveAt(0);
                        return true;

					}

                    else if (monsterandinfo.WasPremiumTransfer)
					{


                        // The monster goes to the basement with its type and skin, then leaves the
                        // captured list. The HUD re-checks its basement alert, and the player is
                        // saved.
                        player.petmonsters.AddMonsterPetToBasement(player.livestats.capturedmonsters[0].charactertype, player.livestats.capturedmonsters[0].Skin, !player.livestats.v);


						player.livestats.capturedmonsters.RemoveAt(0);
                        hudelementsmanager.Checkbasement(player);
						player.SaveThisPlayer();
                        return true;

					}

                    else if (monsterandinfo.WasTransferToPen)
					{
                        int NoUse;

                        // Empty pens are counted again when the panel closes.
                        int EmptyCells = player.homelayout.GetEmptyMonsterPens(player, player.livestats.capturedmonsters[0].charactertype, out NoUse);

                        // With exactly one free pen, the monster is placed at the first empty pen
                        // location. Pens are flagged for refresh and the player is saved, all
                        // before the monster leaves the captured list below.
                        if (EmptyCells == 1)
						{
                            player.petmonsters.AddMonsterPet(player.livestats.capturedmonsters[0].charactertype, 
					                                         0, 
					                                         player.homelayout.GetEmptyMonsterPenLocations(player)[0], 
					                                         (int)(player.livestats.capturedmonsters[0].Skin)
					                                        );
							GameFlags.ScrubAllMonsterPens = true;

							player.SaveThisPlayer();
							
						}

                        if (EmptyCells > 1)
						{

						
                            // With several free pens, placement is handed to the shortcuts;
                            // returning false keeps the monster at index 0 for them.
                            this.movehershortcuts = new MoveHereShortcuts(player, true);
                            return false;

						}

                        player.livestats.capturedmonsters.RemoveAt(0);
                        return true;



					}
				}
			}


			return false;

		}

        public void DrawMonsterCaughtManager ()
		{

			if (this.movehershortcuts != null)
			{
				this.movehershortcuts.DrawMoveHereShortcuts();
			}
			else
			{
				this.monsterandinfo.DrawMonsterAndInfo();
			}





		}

	}







}
