/*
 * Runs the overworld panel that opens on a selected home tile and decides from that tile what the
 * player may do there: build on empty ground, clear forbidden-zone ground, demolish a building, or
 * manage the monster living in a pen. The constructor and every later change of selection snap the
 * tile, pan the camera, place the highlight and call SetUpSellOrBuy, which rebuilds the child UI
 * for that tile and nulls or slides off the ones it does not use. UpdateBuyMonsterPenManager is
 * called each frame and gives the frame to the first live element in priority order: a pending
 * sell popup, a monster move, the slide-out, an options panel, then the button and buy UI.
 * Selection, blocking and forbidden-zone state are read from statics on OverworldSelectManager and
 * SelectedTileInOverworld. DrawBuyMonsterPenManager follows the same priority, so covered elements
 * are not drawn.
 */
using Microsoft.Xna.Framework;
using System;
using System.Linq;

namespace DecksAndDungeons.Overworld.BuyMonsterPen
{
    class BuyMonsterPenManager
    {
        GenericUI.TextButton Smash;
        GenericUI.CloseButton close;
        /// <summary>
        /// Slide position of the whole panel as a fraction. Update copies Value * 1024 into
        /// Offset.X. Input is accepted only at exactly 0, and the exit counts as finished at
        /// exactly 1.
        /// </summary>
        public GalvoVio.LerpHandler_Float lerper;
        Vector2 Offset;        
        /// <summary>
        /// Set once the slide-out starts, by LerpOff or the close button. From then on, Update only
        /// reports whether the slide has ended.
        /// </summary>
        bool Exiting;

        /// <summary>
        /// Tile the current child UI was built for. When the shared selection differs from it,
        /// Update rebuilds everything for the new tile.
        /// </summary>
        GalvoVio.Vector2Int LastSelectedLocation;


        BuyMonsterPen.SalesMan.SalesGuyManager salesguymanager;
       
        GenericUI.SelectedTileInOverworld selectedtile;

        /// <summary>
        /// Confirm button for clearing, demolishing or the default tile action. BuyUI receives this
        /// field by ref and may set or replace it, so it can be null or BuyUI's own button.
        /// </summary>
        GenericUI.SellOrBuyButton sellorbuybutton;

        BuyMonsterPen.BuyStructure.BuyUI buyui;

        /// <summary>
        /// Non-null only while a monster is being moved to another pen. It then takes over Update
        /// and Draw.
        /// </summary>
        BuyMonsterPen.MoveMonster.MoveMonsterManager movemonstermanager;

        /// <summary>
        /// True from the moment the sell popup is shown until the popup closes. While it is set,
        /// Update only watches the popup.
        /// </summary>
        bool WaitingForPopUp_Sell;

        GalvoVio.LerpHandler_Float Exitlerper;

        /// <summary>
        /// Options panel for a monster in the selected pen. After LerpOff it is kept until its exit
        /// animation ends at the bottom of Update.
        /// </summary>
        BuyMonsterPen.MonsterOptions.MonsterOptionsManager monsteroptionsmanager;

        /// <summary>
        /// Builds the panel for the tile already held in OverworldSelectManager.SelectedTile, and
        /// may rewrite that tile, so the selection has to be set before construction.
        /// </summary>
        public BuyMonsterPenManager(Player player)
        {
            WaitingForPopUp_Sell = false;
            Smash = new GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(660), 150); 
            close = new GenericUI.CloseButton();
            lerper = new GalvoVio.LerpHandler_Float();
            // The panel starts off screen, with Offset.X at 1024, and slides in as lerper.Value
            // falls toward 0.
            lerper.SetLerp(true, 1, 0, 3f);
            Offset.X = 1024;
            Exiting = false;

            salesguymanager = new BuyMonsterPen.SalesMan.SalesGuyManager(player);

            bool ForbiddenZone = false;
            // Forbidden-zone ground is handled in 4x4 blocks, so the selection is moved to the
            // block's corner. Under direct control the tile is kept as it is.
            if (player.homelayout.IsThisTileInTheForbiddenZone(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile))
            {
                if (DebugFlags.IsUsingDirectControl)
                {
                    Overworld.OverworldSelection.OverworldSelectManager.SelectedTile = new GalvoVio.Vector2Int(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
                }
                else
                {
                    // Integer division followed by multiplication rounds each coordinate down to a
                    // multiple of 4, e.g. (13, 6) becomes (3, 1) and then (12, 4).
                    Overworld.OverworldSelection.OverworldSelectManager.SelectedTile = new GalvoVio.Vector2Int(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.X / 4, Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.Y / 4);
                    Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.X = Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.X * 4;
                    Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.Y = Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.Y * 4;
                }
                ForbiddenZone = true;
            }

            // Stores the tile after snapping, so Update compares later selections against the
            // snapped corner.
            LastSelectedLocation = new GalvoVio.Vector2Int(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
           

            if (DebugFlags.IsUsingDirectControl == false)
            {
                // Pans toward the selected tile shifted by (-2, +1).
                Overworld.OverworldManager.overworldcamera.DoPan(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile + new GalvoVio.Vector2Int(-2, +1), 0.5f);
            }
            selectedtile = new GenericUI.SelectedTileInOverworld(Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType, ForbiddenZone);
            selectedtile.SetLocation(GamePlay.TileMath.GetTileToWorldSpace(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile), Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
            

            SetUpSellOrBuy(player);
        }

        /// <summary>
        /// Chooses the child UI for the current selection, tested in this order: forbidden zone,
        /// empty ground, buildings that cannot be demolished here, a pen with a monster, a pen
        /// while fewer than three pens exist, and anything else. An old options panel is sent into
        /// its exit slide in every branch except the monster one, which replaces it directly.
        /// </summary>
        private void SetUpSellOrBuy(Player player)
        {
            // A monster move in progress is dropped whenever the UI is rebuilt.
            movemonstermanager = null;
            if (player.homelayout.IsThisTileInTheForbiddenZone(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile))
            {
                if(monsteroptionsmanager != null)
                {
                    monsteroptionsmanager.LerpOff();
                }
                
                // Clearing forbidden ground is offered only with the axe hand; otherwise there is
                // no button. It costs 10000 coins in the premium PC build and 50 of the Q reward
                // type otherwise.
                if (player.stats.HasAxeHand())
                {
                    if (DebugFlags.IsPremiumPCVersion)
                    {
                        sellorbuybutton = new GenericUI.SellOrBuyButton(GalvoVio.Localization.Localization.GetText(661), 10000, IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, true, player);
                        sellorbuybutton.Location = new Vector2(700, 600);
                    }
                    else
                    {
                        sellorbuybutton = new GenericUI.SellOrBuyButton(GalvoVio.Localization.Localization.GetText(661), 50, IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, true, player);
                        sellorbuybutton.Location = new Vector2(700, 600);
                    }
                    
                }
                else
                {
                    sellorbuybutton = null;
                }
                buyui = null;                
            }
            else
            {
                if(Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.Null)
                {
                    sellorbuybutton = null;
                    // sellorbuybutton is nulled first and then passed by ref, so any button on
                    // empty ground is one that BuyUI sets. selectedtile is passed by ref as well.
                    buyui = new BuyMonsterPen.BuyStructure.BuyUI(player,ref  sellorbuybutton, ref selectedtile);

                    if (monsteroptionsmanager != null)
                    {
                        monsteroptionsmanager.LerpOff();                       
                    }                    
                }
                else
                {
                    // These buildings get no button, so this panel offers no action on them.
                    if (Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.House
                        || Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.TrackerHouse
                        || Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.AuctionHouse
                        || Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.CollectablesShop
                        || Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.GarrettHouse)
                    {
                        sellorbuybutton = null;
                        if (monsteroptionsmanager != null)
                        {
                            monsteroptionsmanager.LerpOff();
                        }
                    }
                    else
                    {
                        // Characters.CharacterType.Count is the "no monster" value of
                        // SelectedMonsterInBuilding.
                        if (Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding != Characters.CharacterType.Count)
                        {
                            sellorbuybutton = null;
                            bool ActiveMonsterHere = false;
                            // Checks whether the party's selected monster lives on this tile, and
                            // passes the result to the options panel.
                            var ActivateMOnst = player.petmonsters.GetSelectedPetMonster_MonsterPet(-1);
                            if(ActivateMOnst != null)
                            {
                                ActiveMonsterHere = ActivateMOnst.LocationInOverworld.CompareMatches(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
                            }
                            int ID; var ThisMons = player.petmonsters.GetThisMonsterPet(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile, out ID);
                            // The options panel receives the empty pens that GetEmptyMonsterPens
                            // finds for this monster, plus the pet found on the tile.
                            monsteroptionsmanager = new MonsterOptions.MonsterOptionsManager(player.homelayout.GetEmptyMonsterPens(player, ThisMons.monster, out int Count), ActiveMonsterHere, player, ThisMons);
                        }
                        else if(Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.MonsterPen && player.homelayout.GetTotalMonsterPens() < 3)
                        {
                            sellorbuybutton = null;
                            if (monsteroptionsmanager != null)
                            {
                                monsteroptionsmanager.LerpOff();
                            }
                        }
                        else
                        {
                            if (monsteroptionsmanager != null)
                            {
                                monsteroptionsmanager.LerpOff();
                            }
                            // Default tile action: a button with text 106 and a cost of 50 coins,
                            // also bound to the controller's confirm button.
                            sellorbuybutton = new GenericUI.SellOrBuyButton(GalvoVio.Localization.Localization.GetText(106), 50, IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, true, player);
                            sellorbuybutton.Location = new Vector2(700, 600);
                            sellorbuybutton.BuyButton.AddControllerButton(
                                GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), false                                
                                );
                        }
                    }
                    buyui = null;
                    
                }
                
                
            }
        }

       /// <summary>
       /// Starts the slide-out only once; repeated calls do nothing because of the Exiting guard.
       /// </summary>
       public void LerpOff()
        {
            if (Exiting == false)
            {
                Exiting = true;
                lerper.SetLerp(false, 0, 1, 3.0f);
            }
        }

        

       /// <summary>
       /// Advances only the slide-out and accepts no input. Calling it before LerpOff or a close
       /// throws. Returns true once the lerp value equals its target.
       /// </summary>
       public  bool UpdateWhenInnactive(float DeltaTime)
        {
            if(Exiting == false)
            {
                throw new Exception("Not Exiting");
            }
            lerper.UpdateLerpHandler(DeltaTime);
            return lerper.Value == lerper.TargetValue;
        }
        /// <summary>
        /// Per-frame update. Returns true when a popup sale is confirmed, a monster move finishes,
        /// or the slide-out completes, and false otherwise.
        /// </summary>
        public bool UpdateBuyMonsterPenManager(float DeltaTime, Player player, Overworld.verWorldRendering.OverWorldRenderManager overworldEnvironment)
        {
            // While the sell popup is open, nothing else updates. Once it has closed, button 0
            // confirms the sale and any other button cancels it.
            if (WaitingForPopUp_Sell)
            {
                if (Overworld.OverworldManager.PopUp == null)
                {
                    if(Overworld.PopUp.ImportantPopUp.LastButtonPressed == 0)
                    {
                        WaitingForPopUp_Sell = false;
                        // Clears input so the press that closed the popup is not read again by
                        // this panel.
                        player.inputmap.ClearAllInput(player);
                        int ID;
                        // The payout is read before SoldThisMonster removes the pet, since the
                        // lookup afterwards would not find it. It is the same GetSellValue shown
                        // in the popup.
                        int Earning = player.petmonsters.GetThisMonsterPet(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile, out ID).GetSellValue();
                        player.petmonsters.SoldThisMonster(Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding, Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
                        // Sets the shared ScrubAllMonsterPens flag, as the direct sale through the
                        // button also does, and saves after the coins are given.
                        GameFlags.ScrubAllMonsterPens = true;
                        player.stats.Givegc(Earning);
                        player.SaveThisPlayer();
                        return true;
                    }
                    else
                    {
                        WaitingForPopUp_Sell = false;
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            else
            {                
                // A monster move owns the frame: the slide, close button and selection check all
                // pause until it reports completion, which is returned as true.
                if (movemonstermanager != null)
                {
                    if (movemonstermanager.UpdateMoveMonsterManager(player, DeltaTime))
                    {
                        player.inputmap.ClearAllInput(player);
                        movemonstermanager = null;
                        
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                // The selection has moved to another tile, so the constructor's pan, snap and
                // highlight are repeated, the UI is rebuilt and the salesman is told. Here the 4x4
                // snap applies whether or not direct control is on.
                if (LastSelectedLocation.CompareMatches(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile) == false)
                {
                    if (DebugFlags.IsUsingDirectControl == false)
                    {
                        Overworld.OverworldManager.overworldcamera.DoPan(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile + new GalvoVio.Vector2Int(-2, +1), 0.5f);
                    }
                    bool ForbiddenZone = false;
                    if (player.homelayout.IsThisTileInTheForbiddenZone(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile))
                    {
                        Overworld.OverworldSelection.OverworldSelectManager.SelectedTile = new GalvoVio.Vector2Int(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.X / 4, Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.Y / 4);
                        Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.X = Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.X * 4;
                        Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.Y = Overworld.OverworldSelection.OverworldSelectManager.SelectedTile.Y * 4;
                        ForbiddenZone = true;
                    }
                    selectedtile = new GenericUI.SelectedTileInOverworld(Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType, ForbiddenZone);
                    selectedtile.SetLocation(GamePlay.TileMath.GetTileToWorldSpace(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile), Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
                    // Updated only after the snap, so the snapped corner is what later frames
                    // compare against.
                    LastSelectedLocation = new GalvoVio.Vector2Int(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
                    SetUpSellOrBuy(player);
                    salesguymanager.SelectedNewTile(player);
                    
                }
                // Offset.X follows the lerp: 0 when fully on screen and 1024 when fully out.
                lerper.UpdateLerpHandler(DeltaTime);                
                Offset.X = lerper.Value * 1024;
                salesguymanager.UpdateSalesGuyManager(DeltaTime);



                if (Exiting == false)
                {
                    // The close button only works once the panel has fully slid in. During the
                    // EquipFreshMonster tutorial the panel closes at that moment without a press.
                    if(lerper.Value == 0)
                    {
                        if (FeatureFlags.BlockCloseMonsterAssign == false)
                        {
                            if (close.UpdateCloseButton(Offset, player) || TutorialManager.ActiveTutorial == TutorialType.EquipFreshMonster)
                            {
                                player.inputmap.ClearAllInput(player);
                                Exiting = true;
                                lerper.SetLerp(false, 0, 1, 3.0f);
                                salesguymanager.Exit();
                            }
                        }
                    }
                }
                else
                {
                    // While exiting, nothing below runs. The method returns true once the panel is
                    // fully off screen.
                    return lerper.Value == 1;
                }
                if (selectedtile != null)
                {
                    selectedtile.UpdateSelectedTileInOverworld(DeltaTime);
                }

                // An options panel that is not exiting takes the rest of the frame, and the method
                // returns false after it. Only one of its out flags is acted on per frame, with
                // Asign checked first.
                if (monsteroptionsmanager != null && monsteroptionsmanager.IsExiting() == false)
                {
                    monsteroptionsmanager.UpdateMonsterOptionsManager(player, Offset,DeltaTime,out bool Asign, out bool SellThis, out bool Equip);
                    if (Asign)
                    {
                        monsteroptionsmanager = null;
                        // Moving replaces the options panel, and the move manager takes over
                        // Update and Draw from the next frame.
                        movemonstermanager = new BuyMonsterPen.MoveMonster.MoveMonsterManager(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile,player);

                    }
                    else if (Equip)
                    {
                        // The equip result is passed back to the panel, and the player is saved
                        // whether or not equipping worked.
                        bool WorksEquip = player.petmonsters.SelectThismMonsterForParty(Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding, 
                            Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
                        monsteroptionsmanager.CheckEquip(WorksEquip);
                        player.SaveThisPlayer();


                    }
                    else if (SellThis)
                    {
                        // The sale itself waits for the popup. The sell value shown here is read
                        // again when the sale is confirmed.
                        WaitingForPopUp_Sell = true;
                        int ID;
                        var Maths = player.petmonsters.GetThisMonsterPet(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile, out ID).GetSellValue();
                        int Level = player.petmonsters.GetThisMonsterPet(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile, out ID).Level;
                        // Joins text 104 and text 204 with a '~'; text 204 is formatted with "$"
                        // and the sell value. AddMonster then shows the monster with SellectSkn.
                        Overworld.OverworldManager.PopUp = new Overworld.PopUp.ImportantPopUp(GalvoVio.Localization.Localization.GetText(104) + "~"
                            + string.Format(GalvoVio.Localization.Localization.GetText(204), "$", Maths),
                                GalvoVio.Localization.Localization.GetText(105)
                                    , false
                                    , false
                                    , false, Overworld.PopUp.SpecialPopUpType.Count, false, false);

                        Overworld.OverworldManager.PopUp.AddMonster(
                            Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding, 
                            Overworld.OverworldSelection.OverworldSelectManager.SellectSkn);

                    }
                    return false;                       
                }
                else
                {
                    bool Selected;
                    if (sellorbuybutton != null)
                    {
                        if (sellorbuybutton.UpdateSellOrBuyButton(player, Offset, DeltaTime,out Selected))
                        {                            
                            if (buyui != null)
                            {
                                // With the buy UI open, a press builds only when
                                // OverworldSelectManager reports no blocked tile; otherwise the
                                // press does nothing.
                                if (Overworld.OverworldSelection.OverworldSelectManager.ATileIsBlocked == false)
                                {
                                    // The buy UI is marked built before DOBUILD places the
                                    // structure on the current selection.
                                    buyui.SetBuilt();
                                    DOBUILD(player, overworldEnvironment, buyui.buildingthisitem);
                                    sellorbuybutton.LerpOff();
                                    // Nulling the highlight hides it until a new selection creates
                                    // a fresh one.
                                    selectedtile = null;
                                    salesguymanager.SetJustBuilt(buyui.buildingthisitem, player);
                                }
                            }
                            else
                            {                                
                                // The IsSell path sells the pen's monster directly, without the
                                // confirm popup used by the options panel.
                                if (sellorbuybutton.IsSell)
                                {
                                    if (Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding != Characters.CharacterType.Count)
                                    {
                                        player.petmonsters.SoldThisMonster(Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding, Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
                                        player.SaveThisPlayer();
                                        GameFlags.ScrubAllMonsterPens = true;
                                    }
                                }
                                else
                                {
                                    // Any other press demolishes. Forbidden ground expands the
                                    // play area and clears the zone; anything else counts as a
                                    // destroyed building.
                                    if (GenericUI.SelectedTileInOverworld.IsForbiddenZone)
                                    {
                                        player.tracking.ExpandedPlayArea(player);
                                        player.homelayout.ClearForbiddenZone(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
                                    }
                                    else
                                    {
                                        player.tracking.DestroyedABuilding(player);
                                    }
                                    
                                    
                                    
                                    // The static map layout and the rendered environment both read
                                    // IsForbiddenZone, so the flag may only be reset after these
                                    // two calls.
                                    Overworld.verWorldRendering.OverWorldRenderManager.maplayout.SoldThis(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile, GenericUI.SelectedTileInOverworld.IsForbiddenZone);
                                    overworldEnvironment.RemoveThisTile(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile, player.homelayout, GenericUI.SelectedTileInOverworld.IsForbiddenZone);
                                    GenericUI.SelectedTileInOverworld.IsForbiddenZone = false;
                                    // LastSelectedTileType still holds the demolished tile's type
                                    // here, so the salesman reaction receives it.
                                    salesguymanager.SetJustDestoyed(Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType, player);
                                    GalvoVio.CameraShake.BeginCameraShake(Game1.Rnd, 0.6f, 0.6f, true, true);
                                    sellorbuybutton.LerpOff();
                                    // Parks the selection at (-10, -10) and sets
                                    // LastSelectedLocation to match, so the next frame does not
                                    // treat it as a new selection and rebuild the UI.
                                    Overworld.OverworldSelection.OverworldSelectManager.SelectedTile = new GalvoVio.Vector2Int(-10, -10);
                                    LastSelectedLocation = new GalvoVio.Vector2Int(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile);
                                    player.SaveThisPlayer();
                                    // The forbidden-zone floor is rebuilt from the player's home
                                    // layout after the save.
                                    overworldEnvironment.RebuildForbidenZoneFloor(player);
                                }
                            }
                        }
                    }
                    // BuyUI updates every frame whether or not the button was pressed, and may
                    // swap the button by ref.
                    if (buyui != null)
                    {
                        buyui.UpdateBuyUI(player, DeltaTime, ref sellorbuybutton);
                    }
                }
                

            }

            
           // Options panels sent off by LerpOff finish their exit here and are then released. This
           // runs on every path that reaches the end of the method.
           if(monsteroptionsmanager != null)
            {
                if(monsteroptionsmanager.IsExiting())
                {
                    if (monsteroptionsmanager.UpdateExit(DeltaTime))
                    {
                        monsteroptionsmanager = null;
                    }
                }
                
            }
            

            return false;
        }

        /// <summary>
        /// Places buildingthis on the shared SelectedTile. It records the build in tracking, plays
        /// the build sound, updates the static map layout, then has the rendered environment build
        /// the tile, and finally saves the player.
        /// </summary>
        internal static void DOBUILD(Player player, Overworld.verWorldRendering.OverWorldRenderManager overworldEnvironment, DungeonTiles.TileType buildingthis)
        {
            player.tracking.BuiltSomething(player);
            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.Build, 0, 1, 0);
            Overworld.verWorldRendering.OverWorldRenderManager.maplayout.BuildThis(Overworld.OverworldSelection.OverworldSelectManager.SelectedTile, buildingthis);
            overworldEnvironment.BuildThisTile(buildingthis, Overworld.OverworldSelection.OverworldSelectManager.SelectedTile, player.homelayout, player);
            player.SaveThisPlayer();
        }

        /// <summary>
        /// Drawing follows Update's priority: during a monster move, only the move manager and the
        /// tile overlay are drawn.
        /// </summary>
        public void DrawBuyMonsterPenManager(Overworld.verWorldRendering.OverWorldRenderManager overowlrdEnvironment)
        {
            if(movemonstermanager != null)
            {
                movemonstermanager.DrawMoveMonsterManager();
                overowlrdEnvironment.DrawOverWorldSelectedTile();
            }

            else
            {
                
                if (monsteroptionsmanager != null)
                {
                    monsteroptionsmanager.DrawSellOrBuyButton(AssetContainer.pointspritebatch03, Offset);
                }

                if (selectedtile != null)
                {
                    selectedtile.DrawSelectedTileInOverworld();
                    overowlrdEnvironment.DrawOverWorldSelectedTile();
                }
                if (FeatureFlags.BlockCloseMonsterAssign == false)
                {
                    close.DrawCloseButton(Offset);
                }
                
                // An options panel that is not exiting covers the salesman, the button and the buy
                // UI, so drawing stops here until it starts its exit.
                if (monsteroptionsmanager != null)
                {
                    if (monsteroptionsmanager.Exiting == false)
                    {
                        return;
                    }
                }
                salesguymanager.DrawSalesGuyManager();

                if (sellorbuybutton != null)
                {
                    sellorbuybutton.DrawSellOrBuyButton(AssetContainer.pointspritebatch03, Offset);
                }
                if (buyui != null)
                {
                    buyui.DrawBuyUI();
                }
            }
        }
    }
}
