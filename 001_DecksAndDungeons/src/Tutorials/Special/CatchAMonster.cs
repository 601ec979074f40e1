/*
 * Runs a scripted tutorial that teaches four weapons and then monster catching. It is a state
 * machine driven from outside by four calls: UpdateCatchAMonster every frame, DrawCatchAMonster
 * every draw, BeatLevel when a room is cleared, and TryDoDamage when an enemy is hit. Progress is
 * held in two values: the static section (axe, bow, spear, dagger, catching) and the instance step
 * counter Index. BeatLevel switches each weapon section from a crate room to a battle room before
 * moving to the next section. The static AddItems, SetUpFloor, GetHeroStartLocation and
 * BlockCardSelec read the static state, so each level is built for the current step, and most
 * gating is done by writing global FeatureFlags.
 */
using GalvoVio;
using System;
using DecksAndDungeons;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.PlayerDir.Mnstr;
using GalvoVio.Localization;

namespace DecksAndDungeons.Tutorials.Special
{
    /// <summary>
    /// Holds per-run tutorial state, part of it static so the static level-building helpers can
    /// read it without an instance.
    /// </summary>
    class CatchAMonster
    {
        /// <summary>
        /// Static so BlockCardSelec can check the dialog's blackout without an instance; the
        /// catching step sets it to null once its intro dialog ends, and several methods branch on
        /// that null.
        /// </summary>
        static SimpleCharacterAndTextPopUp simplecharacterandtext;
        SimpleTextBox simpletextbox;
        /// <summary>
        /// Step counter within the current section. For a weapon section it goes 0 (intro dialog),
        /// 1 (dialog closing), 2 (waiting for the crate room to be cleared), 3 (battle-room
        /// dialog), 4 (waiting for the battle room to be cleared), then BeatLevel resets it to 0.
        /// </summary>
        int Index;
        FingerPointer fingerpointer;
        /// <summary>
        /// Current tutorial section; AddItems, SetUpFloor and GetHeroStartLocation switch on it to
        /// lay out the next room.
        /// </summary>
        internal static ThisTutorialSection Thistutorialsection;
        CardLerper cardlerper;
        /// <summary>
        /// False for a section's crate room and true for its battle room; it picks the crate
        /// layout, the floor changes and the hero start tile.
        /// </summary>
        internal static bool isBattleRoom;

        /// <summary>
        /// Text box width: 800 by default, set to 600 by BeginCatch on the premium PC build;
        /// TryDoDamage passes a literal 800 instead.
        /// </summary>
        float WIthd = 800;

        /// <summary>
        /// Moves any active pets to the basement, locks most player and game actions through
        /// FeatureFlags, chooses the first section and builds its opening room; with SkipToCatch
        /// set, the weapon sections are skipped and catching starts at once.
        /// </summary>
        public CatchAMonster(Player player, bool SkipToCatch = false)
        {
            //Clear All Pets
            if(player.petmonsters.pets.Count > 0)
            {
                // Every pet is moved to BasementPets, is deselected as hero buddy, and gets
                // (-1,-1) as its overworld location.
                for(int i = 0; i < player.petmonsters.pets.Count; i++)
                {
                    player.petmonsters.BasementPets.Add(player.petmonsters.pets[i]);
                    player.petmonsters.pets[i].SelectedHeroBuddy = false;
                    player.petmonsters.pets[i].LocationInOverworld = new Vector2Int(-1, -1);
                }
                // The list is replaced only after the loop, so the loop reads an unchanged list;
                // the basement keeps the same pet objects.
                player.petmonsters.pets = new System.Collections.Generic.List<MonsterPet>();
            }

            // Keeps the level open until everything is destroyed; BeginCatch clears this flag
            // again for the catching room.
            FeatureFlags.BlockLevelCompleteUntilAllThingsDestroyed = true;
            Thistutorialsection = ThisTutorialSection.TeachAxe;
            FeatureFlags.BlockPlayerRotation = true;
            fingerpointer = new FingerPointer(0);
            FeatureFlags.InGameShuffleBttonBlocked = true;
            FeatureFlags.BlockQuitGame = true;
            FeatureFlags.BlockPlayerMovement = true;
            // Enemies do not act during the opening dialog; StartSlimeRoom and the capture step
            // turn enemy turns back on.
            FeatureFlags.SkipAllEnemyTurns = true;

            if (SkipToCatch)
            {
                Thistutorialsection = ThisTutorialSection.TeachCatching;
            }

            // Saving stays blocked for the whole tutorial unless the ShiftedCatch debug flag is
            // set.
            if (!DebugFlags.ShiftedCatch)
                FeatureFlags.SaveBlocked = true;

            // Must come last, because StartLevl reads the section chosen just above.
            StartLevl();
        }

        /// <summary>
        /// True while the dialog exists and its blackout is still visible (alpha above 0), so card
        /// selection can be refused while it covers the screen.
        /// </summary>
        internal static bool BlockCardSelec()
        {
            if (simplecharacterandtext != null && simplecharacterandtext.blackout.fAlpha > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Starts a section's battle room. It unblocks enemy turns, movement and card selection,
        /// opens that section's battle dialog, and moves Index from 2 to 3. Only BeatLevel calls
        /// it, and BeatLevel has no catching case.
        /// </summary>
        void StartSlimeRoom()
        {
            FeatureFlags.SkipAllEnemyTurns = false;
            FeatureFlags.BlockPlayerMovement = false;
            FeatureFlags.BlockCardSelection = false;
            switch (Thistutorialsection)
            {
                case ThisTutorialSection.TeachAxe:
                    simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(1259), 0.6f, -1));
                    // Index 2 becomes 3, so UpdateCatchAMonster runs its Index == 3 branch for the
                    // new dialog.
                    Index++;
                    break;
                case ThisTutorialSection.TeachBow:
                    simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(1260), 0.6f, -1));
                    Index++;
                    break;
                case ThisTutorialSection.TeachCommonSpear:
                    simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(1261), 0.6f, -1));
                    Index++;
                    break;
                case ThisTutorialSection.TeachCommonDagger:
                    simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(1262), 0.6f, -1));
                    Index++;
                    break;
                case ThisTutorialSection.TeachCatching:
                    simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(831), 0.6f, -1));
                    Index++;
                    break;
            }      
        }

        /// <summary>
        /// Starts a section's crate room. It freezes enemies, movement and cards, shows the
        /// section's weapon card sliding in, and opens the intro dialog; for catching it also sets
        /// up the capture room through BeginCatch.
        /// </summary>
        void StartLevl()
        {
            FeatureFlags.SkipAllEnemyTurns = true;
            FeatureFlags.BlockPlayerMovement = true;
            FeatureFlags.BlockCardSelection = true;

            switch (Thistutorialsection)
            {
                case ThisTutorialSection.TeachAxe:
                    cardlerper = new CardLerper(CardType.CommonAxe);
                    simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(827), 0.6f, -1));
                    break;
                case ThisTutorialSection.TeachBow:
                    cardlerper = new CardLerper(CardType.CommonBow);
                    simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(828), 0.6f, -1));
                    break;
                case ThisTutorialSection.TeachCommonSpear:
                    cardlerper = new CardLerper(CardType.CommonSpear);
                    simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(829), 0.6f, -1));
                    break;
                case ThisTutorialSection.TeachCommonDagger:
                    cardlerper = new CardLerper(CardType.CommonDagger);
                    // The premium PC build uses this literal sentence instead of the localized
                    // text.
                    if (DebugFlags.IsPremiumPCVersion)
                        simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, "Most monsters can't attack diagonally, this means daggers can give you an advantage if you know how to use them!", 0.6f, -1));
                    else
                        simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(830), 0.6f, -1));
                    break;
                case ThisTutorialSection.TeachCatching:
                    cardlerper = new CardLerper(CardType.CommonNet);
                    simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(831), 0.6f, -1));
                    // Catching has no separate crate or battle room, so its capture rules are
                    // applied right away.
                    BeginCatch();
                    break;
            }
        }

        /// <summary>
        /// Sets the capture room rules. Level completion no longer waits for all things to be
        /// destroyed, the progress UI is hidden, the win flag and card counter are reset, card 3 is
        /// forced, only tile (3,2) may be attacked, and the hero may move only right. It also opens
        /// the first instruction box.
        /// </summary>
        void BeginCatch()
        {
            FeatureFlags.BlockLevelCompleteUntilAllThingsDestroyed = false;
            FeatureFlags.InGameDungeonProgressUIBlocked = true;
            FirstLevelTutorial.CardCounter = 0;
            // Forced card index moves through the capture steps: 3 here, 6 while waiting at Index
            // 1, 1 once a monster stands on tile (2,2), and -1 when the tutorial ends.
            FeatureFlags.ForceThisCard = 3;
            FirstLevelTutorial.WasWin = false;
            // Matches the tile where DrawCatchAMonster points the finger during steps 0 and 2.
            FeatureFlags.CanOnlyAttackThis = new Vector2Int(3, 2);
            FeatureFlags.OnlyAllowMoveRight = true;

            // Text scale is 3, except on the premium PC build, which uses the renderer's best
            // pixel size for 2 and narrows the box to 600.
            float Scale = 3;
            if (DebugFlags.IsPremiumPCVersion)
            {
                WIthd = 600;
                Scale = RenderMath.GetPixelSizeBestMatch(2);
            }

            // The localized instruction is formatted with the display name of the ResidentEye
            // enemy, the one TryDoDamage waits for.
            simpletextbox = new SimpleTextBox(string.Format(Localization.GetText(82), EnemyData.GetEnemyDisplayName(CharacterType.ResidentEye)), WIthd, true, Scale);
        }

        /// <summary>
        /// Per-frame tick. It first sets the map-tap and card-selection flags from whichever prompt
        /// is active, then advances the current section's step machine. It returns true only when
        /// the dagger section's last dialog ends or when the capture is won, and false on every
        /// other frame.
        /// </summary>
        public bool UpdateCatchAMonster(ref float DeltaTim, Player player)
        {
            if (simpletextbox != null)
            {
                // The catching instruction box must leave cards usable, because the player has to
                // play the forced card while it is shown.
                if (Thistutorialsection == ThisTutorialSection.TeachCatching)
                    FeatureFlags.BlockCardSelection = false;

                FeatureFlags.BlockMapTap = true;
                simpletextbox.UpdateSimpleTextBox(DeltaTim, player);
            }
            else if (simplecharacterandtext != null)
            {
                // A lerper value of -1 is the condition used to free map taps and card selection;
                // any other value keeps map taps blocked.
                if (simplecharacterandtext.lerper.Value == -1)
                {
                    FeatureFlags.BlockMapTap = false;
                    FeatureFlags.BlockCardSelection = false;
                }
                else
                    FeatureFlags.BlockMapTap = true;
            }
            else
                FeatureFlags.BlockMapTap = false;
                
            if (fingerpointer != null)
                fingerpointer.UpdateFingerPointer(DeltaTim);

            
            if(cardlerper != null)
                cardlerper.UpdateCardLerper(DeltaTim);

            // Out flag from the dialog update; in each section's first step it is what moves Index
            // from 0 to 1.
            bool CdTp = false;
            switch (Thistutorialsection)
            {
                case ThisTutorialSection.TeachAxe:
                    // Axe step 0 is the only place the last argument can be true. When the out
                    // flag is set, the dialog text is swapped in place and isBattleRoom is turned
                    // on, so the next room built uses the axe battle layout.
                    if (Index == 0)
                    {
                        simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, Index == 0);
                        if (CdTp && Index == 0)
                        {
                            simplecharacterandtext.Replace(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(832), 0.6f, -1));
                            Index++;
                            isBattleRoom = true;
                        }
                    }
                    else if(Index == 1)
                    {                        
                        // The dialog's return value ends step 1: the card slides off and Index
                        // becomes 2, and nothing more happens until BeatLevel.
                        if (simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, false))
                        {
                            cardlerper.LerpOff();
                            Index++;
                        }
                        // The card also slides off on the out flag alone, even if the dialog has
                        // not finished.
                        if (CdTp)
                        {
                            cardlerper.LerpOff();
                        }
                    }
                    else if(Index == 3)
                    {
                        // The battle-room dialog opened by StartSlimeRoom. Its end moves Index
                        // from 3 to 4, and BeatLevel then moves on to the next section.
                        if (simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, false))
                            Index++;
                    }
                    break;
                case ThisTutorialSection.TeachBow:
                        // Unlike the axe section, bow step 0 slides the card off and advances on
                        // the out flag, with no text swap and no change to isBattleRoom; BeatLevel
                        // sets the battle-room flag instead.
                        if (Index == 0)
                        {
                            simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, false);
                            if (CdTp)
                            {
                                cardlerper.LerpOff();
                                Index++;
                            }
                        }
                        else if (Index == 1)
                        {                           
                            // Index is 1 here, so the last argument is always false.
                            if (simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, Index == 0))
                            {
                                Index++;
                            }
                        }
                        else if (Index == 3)
                        {
                            if (simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, false))
                                Index++;
                        }
                    break;
                case ThisTutorialSection.TeachCommonSpear:
                    // Same step sequence as the bow section, with the spear card.
                    if (Index == 0)
                    {
                        simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, false);
                        if (CdTp)
                        {
                            cardlerper.LerpOff();
                            Index++;
                        }
                    }
                    else if (Index == 1)
                    {
                        if (simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, Index == 0))
                        {
                            Index++;
                        }
                    }
                    else if (Index == 3)
                    {
                        if (simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, false))
                            Index++;
                    }
                    break;
                case ThisTutorialSection.TeachCommonDagger:
                        // Same step sequence as the bow section, with the dagger card, until its
                        // final step.
                        if (Index == 0)
                        {
                            simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, false);
                            if (CdTp)
                            {
                                cardlerper.LerpOff();
                                Index++;
                            }
                        }
                        else if (Index == 1)
                        {                           
                            if (simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, Index == 0))
                            {
                                Index++;
                            }
                        }
                        else if (Index == 3)
                        {
                            if (simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, false))
                            {
                                // Finishing the dagger battle dialog raises the map screen's
                                // capture flag and reports completion to the caller, while
                                // BeatLevel still has its own dagger case that starts catching.
                                Index++;

                                GamePlay.MapScreen.MapScreenManager.CapatureTutorialFlag = true;
                                return true;
                            }
                        }
                    break;
                case ThisTutorialSection.TeachCatching:
                        // Catching has two phases: while the dialog exists, Index runs 0 to 1 as
                        // in the weapon sections; after the dialog is cleared, Index restarts at 0
                        // and tracks the capture steps.
                        if (simplecharacterandtext != null)
                        {
                            if (Index == 0)
                            {
                                simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, false);
                                if (CdTp)
                                {
                                    cardlerper.LerpOff();
                                    Index++;
                                }
                            }
                            else if (Index == 1)
                            {
                                if (simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTim, player, out CdTp, Index == 0))
                                {
                                    // Setting the dialog to null switches this section, the status
                                    // logic above and DrawCatchAMonster over to the capture phase.
                                    simplecharacterandtext = null;
                                    FeatureFlags.BlockMapTap = false;
                                    Index = 0;
                                }
                            }
                        }
                        else
                        {
                            // At step 0 the card pointer is shown until the selected card equals
                            // the forced card; TryDoDamage moves this step forward.
                            if (Index == 0)
                            {
                                FeatureFlags.DrawPointerAtCard = GamePlay.HUD.CardHUD.CardHUDManager.SelectedCard != FeatureFlags.ForceThisCard;             
                            }

                            if (Index == 1)
                            {
                                // Rewritten every frame while waiting at step 1.
                                FeatureFlags.ForceThisCard = 6;
                                // Waits until a monster is rendered on tile (2,2). Then it shows
                                // the next instruction, freezes movement, forces card 1, lifts the
                                // move-right-only limit and goes to step 2.
                                if (CurrentMapStatus.GetThisTile(2, 2).monsterrenderer != null)
                                {
                                    float Scale = 3;
                                    if (DebugFlags.IsPremiumPCVersion)
                                    {
                                        Scale = RenderMath.GetPixelSizeBestMatch(2);
                                    }
                                    simpletextbox = new SimpleTextBox(Localization.GetText(83), WIthd, true, Scale);
                                    FeatureFlags.BlockPlayerMovement = true;
                                    FeatureFlags.ForceThisCard = 1;
                                    Index = 2;
                                    FeatureFlags.OnlyAllowMoveRight = false;

                                    // On the premium PC build, with UndoStuckCardInCatchTutorial
                                    // set, no card is forced from this point.
                                    if (DebugFlags.IsPremiumPCVersion)
                                    {
                                        if (DebugFlags.UndoStuckCardInCatchTutorial)
                                        {
                                            FeatureFlags.ForceThisCard = -1;
                                        }
                                    }
                                }
                            }

                            // Step 2 ends when the capture HUD appears. The attack-target limit is
                            // then lifted and enemies may act again.
                            if (Index == 2)
                            {
                                FeatureFlags.DrawPointerAtCard = GamePlay.HUD.CardHUD.CardHUDManager.SelectedCard != FeatureFlags.ForceThisCard;
                                if(GamePlay.HUD.HUDManager.captureHUD != null)
                                {
                                    Index = 3;
                                    FeatureFlags.CanOnlyAttackThis = null;
                                    FeatureFlags.SkipAllEnemyTurns = false;
                                }
                            }

                            // Checked at every capture step. A won level with at least one
                            // captured monster marks the catching tutorial done in player stats,
                            // frees card choice and reports completion.
                            if(FirstLevelTutorial.WasWin && player.livestats.capturedmonsters.Count > 0)
                            {
                                PlayerDir.PStats.TutorialsComplete[(int)ThisTutorialSection.TeachCatching] = true;
                                FeatureFlags.ForceThisCard = -1;
                                GamePlay.MapScreen.MapScreenManager.CapatureTutorialFlag = true;
                                return true;
                            }
                        }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Called when a room is beaten; it moves the section forward using Index. Trace for the
        /// axe section: Index 2 starts the battle room (Index becomes 3); after that dialog Index
        /// is 4, and the next call switches to the bow section at Index 0 and builds its crate
        /// room. The catching section has no case here.
        /// </summary>
        public void BeatLevel(Player player)
        {
            switch (Thistutorialsection)
            {
                case ThisTutorialSection.TeachAxe:
                    // Index 2 means the crate room dialog has finished; isBattleRoom is already
                    // true from the update step.
                    if (Index == 2)
                    {
                        StartSlimeRoom();
                    }else if(Index > 2)
                    {
                        // Index above 2 (after the battle dialog) moves on to the bow section, so
                        // here step 1 does nothing.
                        Index = 0;
                        Thistutorialsection = ThisTutorialSection.TeachBow;
                        isBattleRoom = false;
                        StartLevl();
                    }
                    break;
                case ThisTutorialSection.TeachBow:
                    // For bow, spear and dagger, BeatLevel sets the battle-room flag itself before
                    // building the battle room.
                    if (Index == 2)
                    {
                        isBattleRoom = true;
                        StartSlimeRoom();
                    }else if(Index > 0)
                    {
                        // In this section any Index other than 0 and 2 moves on, including step 1.
                        Index = 0;
                        Thistutorialsection = ThisTutorialSection.TeachCommonSpear;
                        isBattleRoom = false;
                        StartLevl();
                    }
                    break;
                case ThisTutorialSection.TeachCommonSpear:
                    if (Index == 2)
                    {
                        isBattleRoom = true;
                        StartSlimeRoom();
                    }else if(Index > 0)
                    {
                        isBattleRoom = false;
                        Index = 0;
                        Thistutorialsection = ThisTutorialSection.TeachCommonDagger;

                        StartLevl();
                    }
                    break;
                case ThisTutorialSection.TeachCommonDagger:
                    if (Index == 2)
                    {
                        isBattleRoom = true;
                        StartSlimeRoom();
                    }else if(Index > 0)
                    {
                        isBattleRoom = false;
                        Index = 0;
                        Thistutorialsection = ThisTutorialSection.TeachCatching;

                        // Reports that the player has been through every weapon section, before
                        // the catching room is built.
                        AnnalyticsEvents.Tutorial_LearnedAllWeapons(player);
                        // Keeps enemies frozen for the catching intro; the capture step turns
                        // enemy turns back on when the capture HUD appears.
                        FeatureFlags.SkipAllEnemyTurns = true;
                        StartLevl();
                    }
                    break;
            }
        }

        /// <summary>
        /// Called when damage is dealt to a character type. Only a ResidentEye hit while Index is 0
        /// has an effect: it moves capture step 0 to 1, frees movement, shows the next instruction
        /// and forces card 1. The section is not checked.
        /// </summary>
        public void TryDoDamage(CharacterType charactertype)
        {
            if(Index == 0 && charactertype == CharacterType.ResidentEye)
            {
                Index++;
               
                FeatureFlags.BlockPlayerMovement = false;
                float Scale = 3;
                if (DebugFlags.IsPremiumPCVersion)
                {
                    Scale = RenderMath.GetPixelSizeBestMatch(2);
                }
                // Uses a literal width of 800 rather than WIthd, so the premium build's 600 does
                // not apply to this box.
                simpletextbox = new SimpleTextBox(Localization.GetText(84), 800, true, Scale);
                FeatureFlags.ForceThisCard = 1;
            }
        }

        /// <summary>
        /// Draws the dialog and card first. In the catching capture phase it then draws the finger
        /// at tile (3,2) and the instruction box, and hides both while an information pop-up or the
        /// capture HUD is active.
        /// </summary>
        public void DrawCatchAMonster()
        {
            if(simplecharacterandtext != null)
            {
                simplecharacterandtext.DrawSimpleCharacterAndTextPopUp();
            }

            if(cardlerper != null)
            {
                cardlerper.DrawCardLerper();
            }

            switch (Thistutorialsection)
            {
                case ThisTutorialSection.TeachCatching:
                    // The finger and text box are drawn only after the catching dialog has been
                    // cleared and while no information pop-up is active.
                    if (simplecharacterandtext == null && !GamePlayManager.informationmanager.PopUpIsActive)
                    {
                        if (Index == 0)
                        {
                            // The finger points at the target tile only when the card pointer is
                            // off, that is, when the forced card is already selected.
                            if(!FeatureFlags.DrawPointerAtCard)
                            fingerpointer.DrawFingerPointer(RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetTileToWorldSpace(new Vector2Int(3, 2))), false);
                        }
                        if(Index == 2)
                        {
                            if (!FeatureFlags.DrawPointerAtCard && GamePlay.HUD.HUDManager.captureHUD == null)
                            {
                                fingerpointer.DrawFingerPointer(RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetTileToWorldSpace(new Vector2Int(3, 2))), false);
                            }   
                        }
                        // The box is hidden while the game is paused or capture is in progress,
                        // and is drawn at screen point (512,100).
                        if (!GameFlags.GamePaused && GamePlay.HUD.HUDManager.captureHUD == null)
                        {
                            if (simpletextbox != null)
                                simpletextbox.DrawSimpleTextBox(new Microsoft.Xna.Framework.Vector2(512, 100));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Places money crates in each weapon section's crate room at fixed tiles; battle rooms and
        /// the catching room get none.
        /// </summary>
        internal static void AddItems(DecksAndDungeons.GamePlay.Items.ItemsManager itemsmanager)
        {
            GamePlay.MapStatus.TileItem_Or_Effect tileitem;

            // Each crate gets 300, or 10 on the premium PC build; the same random source is passed
            // for every crate.
            int Amount = 300;
            if(DebugFlags.IsPremiumPCVersion)
            {
                Amount = 10;
            }

            // There is no catching case, so no crates are placed there.
            switch (Thistutorialsection)
            {
                case ThisTutorialSection.TeachAxe:
                    if (!isBattleRoom)
                    {
                        // Four axe crates, one on each side of the hero's crate-room start tile
                        // (2,2).
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(1, 2));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(3, 2));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(2, 1));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(2, 3));
                        itemsmanager.AddItem(tileitem, true);
                    }
                    break;
                case ThisTutorialSection.TeachBow:
                    if (!isBattleRoom)
                    {  
                        // Three bow crates, placed away from the bow crate-room start tile (1,2).
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(4,1));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(3,2));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(5,3));
                        itemsmanager.AddItem(tileitem, true);
                    }
                    break;
                case ThisTutorialSection.TeachCommonSpear:
                    if (!isBattleRoom)
                    {  
                        // Eight spear crates in two lines through (3,3), the spear crate-room
                        // start tile, along with the corner walls set in SetUpFloor.
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(1, 3));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(2, 3));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(4, 3));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(5, 3));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(3, 1));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(3, 2));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(3, 4));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(3, 5));
                        itemsmanager.AddItem(tileitem, true);
                    }
                    break;
                case ThisTutorialSection.TeachCommonDagger:
                    if (!isBattleRoom)
                    {  
                        // Four dagger crates on the diagonals of the dagger start tile (2,2), to
                        // fit the dagger lesson.
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(1, 1));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(3, 3));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(3, 1));
                        itemsmanager.AddItem(tileitem, true);
                        tileitem = Items.ItemData.GetMollahCrate(Game1.Rnd, Amount, new Vector2Int(1, 3));
                        itemsmanager.AddItem(tileitem, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Changes the generated floor grid before the room is built. The spear crate room loses
        /// its four corner tiles, and the catching room is narrowed to a lane; other rooms are left
        /// as generated.
        /// </summary>
        internal static void SetUpFloor(DungeonGen.TileDescription[,] tiles)
        {
            switch (Thistutorialsection)
            {
                case ThisTutorialSection.TeachAxe:
                    break;
                case ThisTutorialSection.TeachBow:
                    break;
                case ThisTutorialSection.TeachCommonSpear:
                    // Corners (1,1), (1,5), (5,1) and (5,5) become walls only in the crate room,
                    // not in the battle room.
                    if (!isBattleRoom)
                    {
                        tiles[1, 1].IsFloor = false;
                        tiles[1, 5].IsFloor = false;
                        tiles[5, 1].IsFloor = false;
                        tiles[5, 5].IsFloor = false;
                    }
                    break;
                case ThisTutorialSection.TeachCommonDagger:
                    break;
                case ThisTutorialSection.TeachCatching:
                        // For first index 0 to 3, the cells at second index 1 and 3 become walls,
                        // leaving index 2 as a one-tile lane. That lane holds the start tile
                        // (1,2), tile (2,2) and the attack target (3,2), which works with the
                        // move-right-only rule.
                        for(int x = 0; x < 4; x++)
                        {
                            tiles[x, 1].IsFloor = false;
                            tiles[x, 3].IsFloor = false;
                        }
                    break;
            }
        }

        /// <summary>
        /// Gives the hero's start tile for the room being built, using the section and
        /// isBattleRoom.
        /// </summary>
        internal static Vector2Int GetHeroStartLocation()
        {
            switch (Thistutorialsection)
            {
                case ThisTutorialSection.TeachAxe:
                    if (!isBattleRoom)
                    {
                        return new Vector2Int(2, 2);
                    }
                    else
                    {
                        return new Vector2Int(3, 2);
                    }
                case ThisTutorialSection.TeachBow:
                    if (!isBattleRoom)
                    {
                        return new Vector2Int(1, 2);//Y, X
                    }
                    else
                    {
                        return new Vector2Int(3, 3);//Y, X
                    }
                case ThisTutorialSection.TeachCommonSpear:
                    if (!isBattleRoom)
                    {
                        return new Vector2Int(3, 3);//Y, X
                    }
                    else
                    {
                        return new Vector2Int(3, 1);//Y, X
                    }
                case ThisTutorialSection.TeachCommonDagger:
                       // The dagger section uses (2,2) for both its rooms.
                       return new Vector2Int(2, 2);//Y, X
            }

            // The catching section, and any section without a case, starts at (1,2), the west end
            // of the catching lane.
            return new Vector2Int(1, 2);//Y, X
        }
    }
}
