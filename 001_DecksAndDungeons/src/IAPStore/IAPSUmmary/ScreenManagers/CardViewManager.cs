/*
 * Runs the card pack page of the shop: three buttons side by side, where index 0 is the advert
 * pack, 1 the common pack bought with gold and 2 the premium pack. Each button wraps a
 * CardPackIcons built in the constructor. The constructor works out each button's label and price
 * and stores the common price base in CMNC; UpdateCardViewManager later charges the same amounts,
 * so the two must stay in step. A successful purchase fades the screen and sets the next game
 * state, while a missing server time sends the game to fetch it and return to the store. When
 * ShowFreeCardReminder is set, a darkened overlay with a character speech box stays over the page
 * until the player taps it away.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary.Pieces;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Time;
using System;
using Localization = GalvoVio.Localization;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
    internal class CardViewManager
    {
        /// <summary>
        /// Always three entries. The update relies on index 0 being the advert pack, 1 the common
        /// pack and 2 the premium pack.
        /// </summary>
        private BlockyButtonThing[] blockybuttonthings;
        /// <summary>
        /// Set in the constructor when the common pack is claimed, unless on the premium PC build
        /// or with GiveAsManyCards. While set, the update refuses the common purchase.
        /// </summary>
        private bool NOSTOCK;
        private QuestionMarkButton questionmark;
        private BlackOut blackout;
        private FingerPointer fingerpointer;

        private DecksAndDungeons.GenericUI.CharacterAndText.CharacterAndTextManager textbox;

        private LerpHandler_Float lerper;
        private ShopKeeperText shopkeeper;
        /// <summary>
        /// Half of the common pack's gold price, outside the PC and tutorial overrides. The label
        /// shows CMNC × 2 and the purchase spends CMNC × 4 / 2, which is the same amount.
        /// </summary>
        private int CMNC;

        public CardViewManager(Player player)
        {
            if (DebugFlags.IsPremiumPCVersion&& TutorialManager.ActiveTutorial ==TutorialType.None)
            {
                shopkeeper = new ShopKeeperText();
            }

            // These flags are declared outside the loop, so a value set for one button carries
            // into later ones unless overwritten. Index 2 sets PrintGCcost and NeedGem itself, but
            // outside the premium PC build it takes NeedCheck from index 1.
            bool NeedCheck = false;
            bool PrintGCcost = false;
            bool NeedGem = false;
            NOSTOCK = false;

            blockybuttonthings = new BlockyButtonThing[3];
            // The reminder overlay is built only when this flag is set. The update clears the flag
            // once the overlay has faded out, or when the advert starts.
            if (player.livestats.ShowFreeCardReminder)
            {
                fingerpointer = new FingerPointer();
                blackout = new BlackOut(768);
                blackout.SetAlpha(0.7f);
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 1, 0, 3, false);

                // The reminder uses text 637 when ADisab() is true and 638 otherwise.
                if (player.stats.ADisab())
                {
                    textbox = new DecksAndDungeons.GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Milla, Localization.Localization.GetText(637), 0.4f, -1, false);
                }
                else
                {
                    textbox = new DecksAndDungeons.GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Milla, Localization.Localization.GetText(638), 0.4f, -1, false);
                }
            }
           
            for (int i = 0; i < blockybuttonthings.Length; i++)
            {
                bool StopdealTimer = false;
                bool IsPremium = (i == 2);
                // Building the icon reads the check-ins and sets player.livestats.Claiming, which
                // the common purchase in the update relies on.
                CardPackIcons iapbuttonitem = new CardPackIcons(IsPremium, (i == 0), player);

                string MainWords = "";
                string SubWords = Localization.Localization.GetText(207);
                if (IsPremium)
                {
                    SubWords = Localization.Localization.GetText(208);
                    if (DebugFlags.IsPremiumPCVersion)
                    {
                        PrintGCcost = false;
                        MainWords = "5000";
                    }
                    else
                    {
                        PrintGCcost = true;
                        MainWords = "500";
                    }

                    NeedGem = true;
                }
                else
                {
                    if (i == 0)
                    {
                        MainWords = "   " + Localization.Localization.GetText(1179);
                        if (player.stats.ADisab())
                        {
                            MainWords = Localization.Localization.GetText(471);
                        }
                        // A claimed advert pack shows a blank label. The free-card analytics event
                        // fires only while the pack is unclaimed and ADisab() is false.
                        if (iapbuttonitem.HasBeenClaimed)
                        {
                            MainWords = " ";
                        }
                        else if(!player.stats.ADisab())
                        {
                            AnnalyticsEvents.AdvertFunnel_FreeCardShow(player);
                        }
                        
                    }
                    else
                    {
                        if (DebugFlags.IsPremiumPCVersion)
                        {
                            MainWords = "1500";
                        }
                        else
                        {
                            // While C1 is unclaimed, the daily count is reset to 0 so the price
                            // falls back to its base. Once C1 is claimed, the count is kept and
                            // the button is told to draw its special time string.
                            if (!player.stats.C1checkin.HasBeenClaimed(Game1.timemanager))
                            {
                                player.stats.CommonsGotToday.ForceSetNewValue(0);
                            }
                            else
                            {
                                StopdealTimer = true;
                            }
                            
                            int inttest = player.stats.CommonsGotToday.SmartGetValue(false);
                            // The price grows with n, the count from CommonsGotToday: CMNC = 500 ×
                            // ((n+1)² + (n+1)) / 2. For n = 0 this is 500 × 2 / 2 = 500, shown as
                            // 1000. For n = 1 it is 500 × 6 / 2 = 1500, shown as 3000. For n = 2
                            // it is 3000, shown as 6000.
                            inttest = 500 * ((int)(Math.Pow(inttest + 1, 2) + (inttest + 1))) / 2;
                            CMNC = inttest;
                            MainWords = (CMNC * 2).ToString();
                        }
                        if (TutorialManager.ActiveTutorial == TutorialType.DoFirstCardDraw)
                        {
                            // The first-draw tutorial shows 100, matching the CC of 200 set in the
                            // update, of which half is spent.
                            MainWords = "100";
                        }
                        // A claimed common pack reads as sold out (text 249) unless on the premium
                        // PC build or with GiveAsManyCards. NOSTOCK then blocks the purchase in
                        // the update.
                        if (iapbuttonitem.HasBeenClaimed && !DebugFlags.IsPremiumPCVersion && !DebugFlags.GiveAsManyCards)
                        {
                           
                            MainWords = Localization.Localization.GetText(249);
                            NOSTOCK = true;
                        }
                        else
                        {
                            PrintGCcost = true;
                        }
                        // True whenever the common pack can still be bought.
                        NeedCheck = (!iapbuttonitem.HasBeenClaimed||DebugFlags.GiveAsManyCards);
                    }
                }
                if (DebugFlags.IsPremiumPCVersion)
                {
                    NeedCheck = true;
                }
                blockybuttonthings[i] = new BlockyButtonThing((i == 1), (i == 2),SubWords, MainWords, false, false, PrintGCcost, NeedCheck, NeedGem);
                // Buttons are spaced 250 apart around the centre: index 0 at -250, 1 at 0 and 2 at
                // 250.
                blockybuttonthings[i].Location.X = 250 * i;
                blockybuttonthings[i].Location.X -= 250;
                if (StopdealTimer)
                {
                    blockybuttonthings[i].DrawSpecialTimeString = true;
                }
                
                // On the premium PC build the common button moves 80 to the right. Button 0 is
                // moved to X 100000 below, far beyond the other buttons' positions.
                if (DebugFlags.IsPremiumPCVersion && i == 1)
                {
                    blockybuttonthings[i].Location.X += 80;
                }

                blockybuttonthings[i].iapbuttonitem = iapbuttonitem;
            }
            questionmark = new QuestionMarkButton();
            questionmark.vLocation = new Vector2(860, 60);
            if (DebugFlags.IsPremiumPCVersion)
            {
                blockybuttonthings[0].Location.X = 100000;
            }
        }

        /// <summary>
        /// Each frame this advances the reminder overlay or the shopkeeper, checks the
        /// question-mark button, then tests every button for a press and runs that pack's purchase
        /// path. GoToDropRate is always assigned and becomes true only when the question mark is
        /// pressed while Xlerp is exactly 0. tdadvertplayer is passed by ref so the advert branch
        /// can hand a new advert player back to the caller.
        /// </summary>
        public void UpdateCardViewManager(Player player, float DeltaTime, Vector2 Offset, ref ADplayer.TDAdvertPlayer  tdadvertplayer, float Xlerp, out bool GoToDropRate)
        {
            if (textbox != null)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                textbox.UpdateCharacterAndTextManager(DeltaTime);
                blackout.UpdateColours(DeltaTime);
                fingerpointer.UpdateFingerPointer(DeltaTime);
                // The overlay is removed only after the exit lerp has reached 1 and the blackout
                // has faded to alpha 0.
                if (lerper.TargetValue == 1 && lerper.Value == 1)
                {
                    if (blackout.fAlpha == 0)
                    {
                        textbox = null;
                        blackout = null;
                        player.livestats.ShowFreeCardReminder = false;
                    }
                }
            }

            else if(shopkeeper!=null)
            {
                shopkeeper.UpdateShopKeeperText(DeltaTime);
            }
            GoToDropRate = false;
            // The drop-rate button reacts only when Xlerp is exactly 0, and never during the
            // first-draw tutorial.
            if (Xlerp == 0)
            {
                if (TutorialManager.ActiveTutorial != TutorialType.DoFirstCardDraw)
                {
                    if (questionmark.UpdateQuestionMarkButton(new Vector2(0), player))
                    {
                        GoToDropRate = true;
                    }
                }
            }
            for (int i = 0; i < blockybuttonthings.Length; i++)
            {
                if (blockybuttonthings[i].UpdateBlockyButtonThing(Offset, player, DeltaTime))
                {
                    // While the reminder overlay is up, only button 0 responds to a press.
                    if (textbox == null || i == 0)
                    {
                        if (!FeatureFlags.BlockIAPCardDecks)
                        {
                            // During the first-draw tutorial only the common pack can be bought;
                            // the other buttons flash red and the loop moves on.
                            if (TutorialManager.ActiveTutorial == TutorialType.DoFirstCardDraw && i != 1)
                            {
                                blockybuttonthings[i].FlashRed();
                                continue;
                            }
                            else if (i == 2)
                            {
                                // The premium charge matches the constructor's label: 5000 gold on
                                // the premium PC build, otherwise 500 through SpendPC. PRm is set
                                // true here and false for the other packs.
                                if (DebugFlags.IsPremiumPCVersion)
                                {
                                    if (player.stats.SpendGC(5000))
                                    {
                                        Game1.screenfade.BeginFade(true);
                                        Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                                        player.livestats.PRm = true;
                                    }
                                    else
                                    {
                                        blockybuttonthings[i].FlashRed();
                                    }
                                }
                                else
                                {
                                    if (player.stats.SpendPC(500))
                                    {
                                        Game1.screenfade.BeginFade(true);
                                        Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                                        player.livestats.PRm = true;
                                    }
                                    else
                                    {
                                        blockybuttonthings[i].FlashRed();
                                    }
                                }
                            }
                            else
                            {
                                player.livestats.PRm = false;
                                if (i == 0)
                                {
                                    // For an unclaimed advert pack, the pack is collected directly
                                    // when ADisab() is true. Otherwise, without server time, the
                                    // game first fetches internet time and returns to the store,
                                    // and only with server time does the advert player start.
                                    if (!player.stats.advertcheckin.HasBeenClaimed(Game1.timemanager))
                                    {
                                        if (player.stats.ADisab())
                                        {
                                            if (player.stats.advertcheckin.TryToCollect(Game1.timemanager, true, false))
                                            {
                                                Game1.screenfade.BeginFade(true);
                                                Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                                            }
                                            else if (!Game1.timemanager.IsCurrentlyUsingServerTime)
                                            {
                                                Game1.SetNextGameState(GAMESTATE.InternetTimeGetSetUp);
                                                Game1.screenfade.BeginFade(true);
                                                // GoBackToTheGameState makes the internet time
                                                // screen return to the store afterwards.
                                                InternetTimeStatus.InternetTimeStatusManager.GoBackToTheGameState = GAMESTATE.IAPStoreSetUp;
                                            }
                                        }
                                        else if (!Game1.timemanager.IsCurrentlyUsingServerTime)
                                        {
                                            Game1.SetNextGameState(GAMESTATE.InternetTimeGetSetUp);
                                            Game1.screenfade.BeginFade(true);
                                            InternetTimeStatus.InternetTimeStatusManager.GoBackToTheGameState = GAMESTATE.IAPStoreSetUp;
                                        }
                                        else
                                        {
                                            // Starting the advert also dismisses the reminder
                                            // overlay and clears HighlightQuantoniumAdvert.
                                            tdadvertplayer = new ADplayer.TDAdvertPlayer(false, player, false);
                                            AnnalyticsEvents.AdvertFunnel_FreeCardDrawClick(player);
                                            textbox = null;
                                            blackout = null;
                                            player.livestats.ShowFreeCardReminder = false;
                                            player.livestats.HighlightQuantoniumAdvert = false;

                                        }
                                        
                                    }
                                    else
                                    {
                                        // When the pack is already claimed, the button flashes
                                        // red. Outside tutorials, a missing server time also sends
                                        // the game to fetch it.
                                        blockybuttonthings[i].FlashRed();
                                        if (TutorialManager.ActiveTutorial == TutorialType.None)
                                        {
                                            if (!Game1.timemanager.IsCurrentlyUsingServerTime)
                                            {
                                                Game1.SetNextGameState(GAMESTATE.InternetTimeGetSetUp);
                                                Game1.screenfade.BeginFade(true);
                                                InternetTimeStatus.InternetTimeStatusManager.GoBackToTheGameState = GAMESTATE.IAPStoreSetUp;
                                            }
                                        }

                                    }


                                }
                                else
                                {
                                    if (!NOSTOCK)
                                    {
                                        // The charge is CC / 2, which by default is CMNC × 2, the
                                        // price on the label. The PC build charges 1500 and the
                                        // first-draw tutorial 100, again matching the labels.
                                        int CC = CMNC * 4;



                                        if (DebugFlags.IsPremiumPCVersion)
                                        {
                                            CC = 3000;
                                        }

                                        if (TutorialManager.ActiveTutorial == TutorialType.DoFirstCardDraw)
                                        {
                                            CC = 200;
                                        }

                                        bool NoMoreRewards = false;
                                        
                                        if (player.stats.SpendGC(CC/2))
                                        {
                                            if(TutorialManager.ActiveTutorial!=TutorialType.DoFirstCardDraw)
                                            {
                                                // The first common purchase outside the tutorial
                                                // marks TutorialsComplete[6] and sends an analytics
                                                // event, once only.
                                                if (!PlayerDir.PStats.TutorialsComplete[6])
                                                {
                                                    PlayerDir.PStats.TutorialsComplete[6] = true;
                                                    AnnalyticsEvents.CasherWeirdness(player);
                                                }
                                            }
                                            
                                            
                                                // Under the old system, the check-in to collect
                                                // follows player.livestats.Claiming as set by
                                                // CardPackIcons: 0 gives C1, 1 gives C2, 2 gives C3
                                                // and 3 gives C4.
                                                DailyCheckIn TD = player.stats.C1checkin;

                                            if (!DebugFlags.UseNewCommonSystem)
                                            {
                                                if (player.livestats.Claiming == 1)
                                                {
                                                    TD = player.stats.C2checkin;
                                                }
                                                else if (player.livestats.Claiming == 2)
                                                {
                                                    TD = player.stats.C3checkin;
                                                }
                                                else if (player.livestats.Claiming == 3)
                                                {
                                                    TD = player.stats.C4checkin;
                                                }
                                            }

                                            

                                            // The pack is collected and the card-opening state set
                                            // only in the tutorial, with GiveAsManyCards, or under
                                            // the new common system. Adding to CommonsGotToday
                                            // raises the next price the constructor computes.
                                            if (TutorialManager.ActiveTutorial == TutorialType.DoFirstCardDraw|| 
                                                DebugFlags.GiveAsManyCards || DebugFlags.UseNewCommonSystem)
                                            {
                                                TD.TryToCollect(Game1.timemanager, true, false);

                                                player.stats.CommonsGotToday.SmartAddValue_MinimumThreshold(false, 1,0,100);
                                                NoMoreRewards = true;
                                                Game1.screenfade.BeginFade(true);
                                                Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                                            }
                                            // Otherwise the gold just spent is given back, so no
                                            // net charge is made. Without server time, the game
                                            // then goes to fetch it and returns to the store.
                                            if (!NoMoreRewards)
                                            {
                                                player.stats.Givegc(CC/2);
                                                if (!Game1.timemanager.IsCurrentlyUsingServerTime)
                                                {
                                                    Game1.SetNextGameState(GAMESTATE.InternetTimeGetSetUp);
                                                    Game1.screenfade.BeginFade(true);
                                                    InternetTimeStatus.InternetTimeStatusManager.GoBackToTheGameState = GAMESTATE.IAPStoreSetUp;
                                                }
                                            }
                                            
                                        }
                                        else
                                        {
                                            blockybuttonthings[i].FlashRed();
                                        }
                                    }
                                    else
                                    {
                                        // When the pack is sold out, the button flashes red, and
                                        // server time is fetched if it is not in use.
                                        blockybuttonthings[i].FlashRed();
                                        if (!Game1.timemanager.IsCurrentlyUsingServerTime)
                                        {
                                            Game1.SetNextGameState(GAMESTATE.InternetTimeGetSetUp);
                                            Game1.screenfade.BeginFade(true);
                                            InternetTimeStatus.InternetTimeStatusManager.GoBackToTheGameState = GAMESTATE.IAPStoreSetUp;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }

            // A non-negative X in the first release entry starts the overlay's exit: the blackout
            // begins to fade and the lerp runs from 0 to 1. The TargetValue check makes this start
            // only once.
            if (player.livestats.ShowFreeCardReminder)
            {
                if (textbox != null)
                {
                    if (player.player.touchinput.ReleaseTapArray[0].X >= 0)
                    {
                        if (lerper.TargetValue != 1)
                        {
                            blackout.SetAlpha(false, 0.3f, 1, 0);
                            lerper.SetLerp(true, 0, 1, 3, true);
                        }
                    }
                }
            }

           
        }

        /// <summary>
        /// The buttons and question mark are drawn first. When the reminder overlay exists, the
        /// blackout is drawn after them, then button 0 is drawn again with its flag set, then the
        /// speech box. The box's X is 550 + lerper.Value × 1024, so it moves from 550 at 0 to 1574
        /// at 1.
        /// </summary>
        public void DrawCardViewManager(Vector2 Offset, float Xlerp)
        {
            for (int i = 0; i < blockybuttonthings.Length; i++)
            {
                blockybuttonthings[i].DrawBlockyButtonThing(Offset, false);
            }

            if (TutorialManager.ActiveTutorial != TutorialType.DoFirstCardDraw)
            {
                // The question mark shifts right by 900 × Xlerp.
                questionmark.DrawQuestionMarkButton(new Vector2(Xlerp * 900, 0), 1);
            }

            if (textbox != null)
            {
                blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
                blockybuttonthings[0].DrawBlockyButtonThing(Offset, true);
                textbox.DrawCharacterAndTextManager(new Vector2(550 + lerper.Value * 1024, 550), AssetContainer.pointspritebatch05,false);
            }
            else
            {
                if (shopkeeper != null)
                {
                    shopkeeper.DrawShopKeeperText(Offset);
                }
            }
        }

        /// <summary>
        /// Draws only button 1, the common pack, with its second argument set to true.
        /// </summary>
        public void DrawCardViewTutorialManager(Vector2 Offset, float Xlerp)
        {
            blockybuttonthings[1].DrawBlockyButtonThing(Offset, true);
            
        }

    }

}
