/*
 * Runs the auction screen. Create builds one render entry per stock entry in player.stats.aslist,
 * or a single message box when the time manager reports no server time, and works out how far the
 * list can scroll. UpdateAuctionViewManager runs once per frame. It handles a pending refresh
 * advert, an info box that blocks all other input, drag scrolling, refresh requests from the top
 * bar, purchases and the close button, and returns true once the exit slide has finished.
 * DrawAuctionViewManager slides everything sideways by lerper.Value times 1024. Create runs again
 * after a successful refresh or when livestats.ResetAHView is set.
 */
using DecksAndDungeons.ADplayer;
using DecksAndDungeons.AuctionHouse.AuctionView.Monitor;
using DecksAndDungeons.AuctionHouse.AuctionView.TopBar;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using System.Collections.Generic;
using TRC_Helper;
using TRC_Helper.Notifications;

namespace DecksAndDungeons.AuctionHouse.AuctionView
{
    class AuctionViewManager
    {
        /// <summary>
        /// Built in the same order as player.stats.aslist.AEntries, so entry i here is read and
        /// marked through AEntries[i] when it is bought.
        /// </summary>
        List<AuctionRenderEntry> audtionrenderentries;
        /// <summary>
        /// Only Y is used: the vertical scroll offset, which SpringDrag keeps between Min and 0.
        /// </summary>
        Vector2 DragOffset;

        CloseButton close;

        public LerpHandler_Float lerper;
        /// <summary>
        /// Set when the close button is pressed, and the slide-out then runs to completion.
        /// </summary>
        bool Exiting = false;

        /// <summary>
        /// Lowest scroll offset allowed, zero or negative; see the calculation after the entries
        /// are laid out.
        /// </summary>
        float Min;

        MonitorManager monitormanager;

        TopBarManager top;


        /// <summary>
        /// Non-null while a refresh advert is playing or its result is still waiting to be handled.
        /// </summary>
        TDAdvertPlayer tdadvertplayer;

        /// <summary>
        /// Filled by the time manager; false means Create shows the message box instead of the
        /// auction list.
        /// </summary>
        bool WasServerTime = false;

        /// <summary>
        /// While non-null, the list is neither drawn, scrolled nor bought from, and the top bar is
        /// not updated.
        /// </summary>
        SimpleTextBox tbox;
        /// <summary>
        /// Info box opened when an entry asks to learn more; while it is set, each update returns
        /// early after it.
        /// </summary>
        SimpleTextBox QuantumDustInfo;

        public AuctionViewManager(Player player)
        {
            Create(player);
        }


        void Create(Player player)
        {
            // The out value picks which of the two layouts below Create builds.
            Game1.timemanager.GetDateTimeNow(out WasServerTime, false);

            close = new CloseButton();

            //instantiate list
            audtionrenderentries = new List<AuctionRenderEntry>();

            monitormanager = new MonitorManager();

            top = new TopBarManager(player);

            //fill rendered with these items
            if (WasServerTime == false)
            {
                Min = 0;
                DragOffset.Y = 0;
                // Called again with the second argument true; its out value is discarded.
                Game1.timemanager.GetDateTimeNow(out bool dont, true);
                tbox = new SimpleTextBox(Localization.GetText(590), 800, false, 3);
                
            }
            else
            {
                tbox = null;
                for (int i = 0; i < player.stats.aslist.AEntries.Count ; i++)
                {
                    var temp = new AuctionRenderEntry(player.stats.aslist.AEntries[i], player);         
                    audtionrenderentries.Add(temp);
                }
               
                //#how to space out the render these.
                for (int i = 0; i < audtionrenderentries.Count; i++)
                {
                    // Stacks entries 160 units apart from Y 230, so entry 0 sits at 230, entry 1
                    // at 390 and entry 2 at 550.
                    audtionrenderentries[i].Location.Y = 230 + (160 * i);                   
                }

                // Starts from the Y of the last entry; the block below turns it into a scroll
                // limit.
                Min = audtionrenderentries[audtionrenderentries.Count - 1].Location.Y;
            }


            // Example: with five entries the last Y is 230 + 160 × 4 = 870, so Min = -(870 - 650)
            // = -220. Lists ending at or above 650 cannot scroll.
            if(Min > 650)
            {
                Min = (Min - 650f) * -1f;
            }
            else
            {
                Min = 0;
            }


            lerper = new LerpHandler_Float();
            // Starts the slide-in: the value moves from 1 (drawn 1024 units to the right) to 0 (in
            // place), after a 0.1 delay.
            lerper.SetLerp(true, 1f, 0f, 3f);
            lerper.SetDelay(0.1f);

            // Cleared here so the ResetAHView check in the update does not rebuild the screen
            // every frame.
            player.livestats.ResetAHView = false;


        }

        /// <summary>
        /// Returns true only when Exiting is set and the lerper has reached 1; every other path
        /// returns false.
        /// </summary>
        public bool UpdateAuctionViewManager(Player player, float DeltaTime)
        {

            if (tdadvertplayer != null)
            {
                tdadvertplayer.UpdateAdvertPlayer(DeltaTime);

                // Once the advert stops waiting, a success refreshes the stock. A failure stays on
                // screen until a tap or a press of input 0 or 1 dismisses it.
                if(tdadvertplayer.IsWaiting == false)
                {
                    if(tdadvertplayer.WasSuccess)
                    {
                        AnnalyticsEvents.AdvertFunnel_AuctionRefresh_Success(player);
                        // A successful refresh rebuilds all entries; a failed one shows
                        // notification text 591 and keeps the current list.
                        if (player.stats.aslist.RefreshStock(player))
                        {
                            Create(player);
                            
                        }
                        else
                        {
                            TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo(Localization.GetText(591), NotificationType.Generic));
                        }

                        tdadvertplayer = null;
                    }
                    else if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[0] || player.inputmap.PressedThisFrame[1])
                    {
                        if(tdadvertplayer.WasTimeout)
                        {
                            AnnalyticsEvents.AdvertFunnel_AuctionRefreshFailTimeOut(player);
                        }
                        else
                        {
                            AnnalyticsEvents.AdvertFunnel_AuctionRefreshFail(player);
                        }

                        // Consumes the press so the info-box check further down cannot also act on
                        // it this frame.
                        player.inputmap.PressedThisFrame[1] = false;
                        tdadvertplayer = null;
                    }


                }

            }

            // The monitor keeps updating even while the info box blocks the rest of the update.
            monitormanager.UpdateMonitorManager(DeltaTime);

            if(QuantumDustInfo != null)
            {
                // The box closes either when its own update reports it is done, or on a tap or
                // press of input 1, which starts LerpOff and drops the reference.
                if(QuantumDustInfo.UpdateSimpleTextBox(DeltaTime,player))
                {
                    QuantumDustInfo = null;
                }
                else if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[1])
                {
                    player.inputmap.PressedThisFrame[1] = false;
                    QuantumDustInfo.LerpOff();
                    QuantumDustInfo = null;
                }
                // Early return: lerper, scrolling, purchases and the close button stay frozen
                // while the info box is up.
                return false;
            }


            // Example: a lerper value of 0.5 shifts the screen 512 units right.
            Vector2 DrawOffset = new Vector2(lerper.Value * 1024, 0);

            if (player.livestats.ResetAHView)
            {
                Create(player);
            }
                     
            if (tbox != null)
            {
                tbox.UpdateSimpleTextBox(DeltaTime, player);


            }
            else
            {
                // Drag scrolling works only once the slide-in is complete; the returned value is
                // added to the current offset.
                if (lerper.Value == 0)
                {
                    DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 100, Min, 0, DragOffset.Y);
                }

                //update these...
                bool WantToRefresh;
                top.UpdateTopBarManager(player, DeltaTime, DrawOffset, out WantToRefresh);

                if (WantToRefresh)
                {
                    // When ADisab is true the stock refreshes straight away, showing text 588 on
                    // failure. Otherwise an advert is started and the refresh waits for its result
                    // at the top of the update.
                    if(player.stats.ADisab() == true)
                    {
                        if (player.stats.aslist.RefreshStock(player))
                        {
                            Create(player);
                        }
                        else
                        {
                            TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo(Localization.GetText(588), NotificationType.Generic));
                        }
                    }
                    else
                    {
                        tdadvertplayer = new TDAdvertPlayer(false, player, false);
                        if(player.stats.ADisab() == false)
                        {
                            AnnalyticsEvents.AdvertFunnel_AuctionRefreshPlay(player);
                        }
                    }

                }
            }

            lerper.UpdateLerpHandler(DeltaTime);
            // Entries and the close button respond only when fully slid in and not already
            // leaving.
            if (lerper.Value == 0 && Exiting == false)
            {
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    Exiting = true;
                    // Reverses the slide so the value heads from 0 to 1; the method returns true
                    // when it gets there.
                    lerper.SetLerp(false, 0f, 1f, 3f);
                }
                if(Exiting == false)
                {
                    if(tbox == null)
                    {
                        for(int i = 0; i < audtionrenderentries.Count; i++)
                        {
                            bool wantstolearn;
                            if (audtionrenderentries[i].UpdateAuctionRenderEntry(DragOffset, player, DeltaTime, out wantstolearn))
                            {
                                // The HasBeenPurchased check lets each stock entry be bought only
                                // once.
                                if(player.stats.aslist.AEntries[i].HasBeenPurchased == false)
                                {
                                    // The auto-sell flag for this card type is turned off around
                                    // the GC call and restored to its earlier value afterwards.
                                    bool HasAutoSell_Temp = player.cardCollection.HasAutoSell[(int)player.stats.aslist.AEntries[i].cardtype];
                                    player.cardCollection.HasAutoSell[(int)player.stats.aslist.AEntries[i].cardtype] = false;


                                    // Fades out toward the card-opening state and sets the
                                    // livestats fields SC, GBTAH and C (this card type) before the
                                    // state change.
                                    Game1.screenfade.BeginFade(true);
                                    Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                                    player.stats.aslist.AEntries[i].HasBeenPurchased = true;
                                    player.livestats.SC = true;

                                    player.livestats.GBTAH = true;

                                    player.livestats.C = player.stats.aslist.AEntries[i].cardtype;
                                    player.cardCollection.GC(player.stats.aslist.AEntries[i].cardtype, player);
                                    player.cardCollection.HasAutoSell[(int)player.stats.aslist.AEntries[i].cardtype] = HasAutoSell_Temp;
                                    // Saves after the purchase flag and the card collection have
                                    // both changed.
                                    player.SaveThisPlayer();

                                }

                            }
                            else if(wantstolearn)
                            {
                                QuantumDustInfo = new SimpleTextBox(Localization.GetText(592), 800, true, 3);
                                // Stops checking further entries this frame once the info box is
                                // opened.
                                break;
                            }
                        }
                    }

                    
                }
            }


            if(Exiting == true)
            {
                if(lerper.Value == 1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Draw order: monitor backing, then one of info box, message or entries plus top bar, then
        /// the close button, the monitor frame drawn over the items, and the advert last, on top.
        /// </summary>
        public void DrawAuctionViewManager()
        {

     
            Vector2 DrawOffset = new Vector2(lerper.Value * 1024, 0);

            //draw monitor backing
            monitormanager.PreDrawMonitorManager(DrawOffset);

            if (QuantumDustInfo != null)
            {
                QuantumDustInfo.DrawSimpleTextBox(DrawOffset + new Vector2(512, 330));
            }
            else if (tbox != null)
            {
                tbox.DrawSimpleTextBox(DrawOffset + new Vector2(512, 300));
            }
            else
            {

                //careful with faded away, they dont scale for items. 
                for (int i = 0; i < audtionrenderentries.Count; i++)
                {
                    audtionrenderentries[i].DrawAuctionRenderEntry(DragOffset + DrawOffset);
                }


                top.DrawTopBarManager(DrawOffset);
            }
                // The close button is hidden while the info box is shown.
                if (QuantumDustInfo == null)
            {
                close.DrawCloseButton(DrawOffset, 1);
            }


            //draw over the items like it's an opaque window
            monitormanager.DrawMonitorManager(DrawOffset);

                        
            if(tdadvertplayer != null)
            {
                tdadvertplayer.DrawAdvertPlayer();
            }
        }
    }
}
