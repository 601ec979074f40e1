/*
 * Builds the PVP end-of-event reward screen. RewardDisplay makes one card per medal type: two
 * reward items picked by medal type, the medal image and a text block naming the medal and its
 * requirements. RewardList lays one card per medal type out in a row that can be dragged sideways.
 * When viewing the current event it shows every card and highlights the player's medal. When
 * claiming it waits for the old leaderboard from the server, then shows only the earned card with
 * a claim button that grants currency. RewardsManager picks what fills the screen each frame, a
 * no-server message, a GotStuff result or the list, and hides the close button while a claim is
 * pending. After constructing the list, SetUpLocalWins_CurrentBoard must run before the first
 * update or draw, because it sets the selected medal and heading text.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using System;
using System.Linq;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;
using Localization = GalvoVio.Localization;

namespace DecksAndDungeons.PVPMainMenu.Rewards
{
    class RewardDisplay
    {
        FreeStuffVersion2 free,freetwo;
        GenericUI.GreenTick tick;

        DecksAndDungeons.PVPMainMenu.ProgressPanel.PVPMedal medal;

        private GameObjectNineSlice Frame;
        public Vector2 Location;
        public Vector2 MAinFrameScle;


        GenericUI.SimpleTextHandler Para;
        /// <summary>
        /// Every card the list creates passes false for IsTop10, so the Enlightened card shows the
        /// 200 Q and 100 Dust pair.
        /// </summary>
        public RewardDisplay(DecksAndDungeons.PVPMainMenu.ProgressPanel.MedalType medaltype, bool CurrentlyOnThisRank, bool IsTop10)
        {
            MAinFrameScle = new Vector2(190, 400* Galvovio.UltraWideSreenDownardsMultiplier);
            //FREE STUFF 1
            float Advert_Gap_lefttTORIGHT=150;
            // Number written after text 981 in the card's paragraph; it is only text here, and the
            // currency granted on a claim comes from RewardList's switch.
            int Pils=0;
            float Gaps_UD = 0.5f;
            // Each case fills free with a Q amount and freetwo with a Pill or Dust amount; the
            // draw methods use both fields.
            switch (medaltype)
            {

                case ProgressPanel.MedalType.Bronze:
                    //25Q
                    free = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 25, Advert_Gap_lefttTORIGHT, Gaps_UD);
                    //1 Pill
                    freetwo = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Pill, 1, Advert_Gap_lefttTORIGHT, Gaps_UD);
                    Pils = 1;
                    break;
                case ProgressPanel.MedalType.Silver:
                    //50 Q
                    free = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 50, Advert_Gap_lefttTORIGHT, Gaps_UD);
                    //10 Dust
                    freetwo = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Dust, 10, Advert_Gap_lefttTORIGHT, Gaps_UD);
                    Pils =10;
                    break;
                case ProgressPanel.MedalType.Gold:
                    //100 Q
                    free = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 100, Advert_Gap_lefttTORIGHT, Gaps_UD);
                    //20 Dust
                    freetwo = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Dust, 20, Advert_Gap_lefttTORIGHT, Gaps_UD);
                    Pils = 20;
                    break;
                case ProgressPanel.MedalType.Platinum:
                    //150 Q
                    free = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 150, Advert_Gap_lefttTORIGHT, Gaps_UD);
                    //50 Dust
                    freetwo = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Dust, 50, Advert_Gap_lefttTORIGHT, Gaps_UD);
                    Pils = 25;
                    break;
                case ProgressPanel.MedalType.Enlightened:
                    Pils=30;
                    if (IsTop10 == true)
                    {
                        //300 Q
                        free = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 300, Advert_Gap_lefttTORIGHT, Gaps_UD);
                        //200 Dust
                        freetwo = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Dust, 200, Advert_Gap_lefttTORIGHT, Gaps_UD);
                    }
                    else
                    {
                        //200Q
                        free = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 200, Advert_Gap_lefttTORIGHT, Gaps_UD);
                        //100 Dust
                        freetwo = new FreeStuffVersion2(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Dust, 100, Advert_Gap_lefttTORIGHT, Gaps_UD);
                    }

                    break;
                default:
                    break;
            }


            //SHow the medal
            string paratext = ProgressPanel.PVPMedal.GetMedalTypeToStrin(medaltype);
            // Builds a "~"-joined string: medal name, then text 981 with Pils, then for Gold,
            // Platinum and Enlightened a line from format text 956 filled with 500, 100 or 10.
            paratext += "~" + GalvoVio.Localization.Localization.GetText(981) + " " + Pils;

            if (medaltype == ProgressPanel.MedalType.Enlightened)
                paratext += "~" + string.Format(Localization.Localization.GetText(956), 10);
            else if (medaltype == ProgressPanel.MedalType.Platinum)
                paratext += "~" + string.Format(Localization.Localization.GetText(956), 100);
            else if (medaltype == ProgressPanel.MedalType.Gold)
                paratext += "~" + string.Format(Localization.Localization.GetText(956), 500);
            //Give
            free.Location.X = -45;
            // The second item mirrors the first about the card centre, giving X -45 and 45, both
            // at Y 125 relative to the card's draw offset.
            freetwo.Location.X = free.Location.X *-1;
            free.Location.Y = 125;
            freetwo.Location.Y = free.Location.Y;

            // Nine-slice frame cut from a 21x21 area of the sprite sheet; the 7 is passed straight
            // to the nine-slice constructor.
            Frame = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7);
            Frame.scale = 2;
            medal = new ProgressPanel.PVPMedal(medaltype);
            medal.scale = 3*Galvovio.ScreenRationReductionMultiplier.Y;
            medal.vLocation.Y = 5 * Galvovio.ScreenRatioUpwardsMultiplier.Y* Galvovio.UltraWideSreenDownardsMultiplier;
            // The paragraph is completed at once so the whole text shows without typing out, and
            // it sits above the card centre at -130 scaled.
            Para = new GenericUI.SimpleTextHandler(paratext, true, 0.19f, 3 * Galvovio.UltraWideSreenDownardsMultiplier);
            Para.AutoCompleteParagraph();
            Para.Location.Y = -130 * Galvovio.ScreenRatioUpwardsMultiplier.Y*Galvovio.UltraWideSreenDownardsMultiplier;
        }
        public void UpdateRewardDisplay()
        {

        }
        /// <summary>
        /// Scales the whole frame size by the screen's Y ratio and the ultra-wide factor, so width
        /// and height shrink or grow together.
        /// </summary>
        public void DrawRewardDisplay(Vector2 Offset)
        {
            Offset += Location;
            Frame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset,
                MAinFrameScle * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier);

            medal.DrawPVPMedal(Offset);
            free.DrawFreeStuffVersion2(Offset, AssetContainer.pointspritebatch, false);
            freetwo.DrawFreeStuffVersion2(Offset, AssetContainer.pointspritebatch, false);

            Para.DrawSimpleTextHandler(Offset, 1, false);
        }
        /// <summary>
        /// RewardList draws cards with this variant: width follows the screen's X ratio, and height
        /// follows the Y ratio times the ultra-wide factor.
        /// </summary>
        public void DrawRewardDisplayCORRECT(Vector2 Offset)
        {
            Offset += Location;
            Frame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset,
                MAinFrameScle * Galvovio.ScreenRatioUpwardsMultiplier* new Vector2(1, Galvovio.UltraWideSreenDownardsMultiplier));

            medal.DrawPVPMedal(Offset);
            free.DrawFreeStuffVersion2(Offset, AssetContainer.pointspritebatch, false);
            freetwo.DrawFreeStuffVersion2(Offset, AssetContainer.pointspritebatch, false);

            Para.DrawSimpleTextHandler(Offset, 1, false);
        }
    }




    class RewardList
    {
        /// <summary>
        /// One card per medal type, indexed by the medal type's integer value, so SelectedMedal
        /// doubles as an index here.
        /// </summary>
        RewardDisplay[] rewards;

        Vector2 DragOffset;
        /// <summary>
        /// Lowest horizontal drag offset; the highest is 120, which is also where DragOffset
        /// starts.
        /// </summary>
        float MinDrag;

        /// <summary>
        /// -1 means no medal to highlight; otherwise it is the integer value of the player's medal
        /// type.
        /// </summary>
        int SelectedMedal;

        string TXT;

        GameObject GoldenEdge, SelectedFrame;


        private DecksAndDungeons.GenericUI.TextButton claim;
        /// <summary>
        /// True when claiming a finished event, false when viewing the current one; it chooses
        /// between the two branches of the update and draw.
        /// </summary>
        bool IsClaimingRewards;


        public bool IsWaiting;
        /// <summary>
        /// Set once a server result shows the player scored in the old event; it makes the claim
        /// button usable and blocks the close button.
        /// </summary>
        public bool BlockExitForceClaim;
        int LocalVictories;


        ProgressPanel.MedalType medal;
        public RewardList(Player player,bool IsCurrentEvent, bool DidServerCall)
        {
            // Claim mode is the opposite of viewing the current event; the claim button is built
            // only in that mode, so every use of claim sits behind IsClaimingRewards.
            IsClaimingRewards = !IsCurrentEvent;
            rewards = new RewardDisplay[(int)ProgressPanel.MedalType.Count];
            for (int i = 0; i < (int)ProgressPanel.MedalType.Count; i++)
                rewards[i] = new RewardDisplay((ProgressPanel.MedalType) i, false, false);
            
            float iphoneoffset = 0;
            // On a device with a notch that is not on the right side, the row of cards is pushed
            // right by the notch width.
            if (GameFlags.HasNotch && !GameFlags.IsNotchRight)
                iphoneoffset = GameFlags.NotchWidth;

            //Work out scoller extents
            for (int i = 0; i < rewards.Length; i++)
            {
                // Cards are 220 units apart along X at Y 450, so card i starts at iphoneoffset +
                // 220 * i.
                rewards[i].Location.X = iphoneoffset + (i * 220);
                rewards[i].Location.Y = 450;
                rewards[i].MAinFrameScle.X = 190;
            }
            // Lets the row scroll until the last card reaches X 512; with no notch and five cards
            // the last card is at 880, giving MinDrag -880 + 512 = -368.
            MinDrag = rewards[rewards.Length - 1].Location.X * -1;
            MinDrag += 512;
            DragOffset.X = 120;

            //Get this medaltype
            SelectedMedal = -1;
            //Selectd frame
            SelectedFrame = new GameObject();
            SelectedFrame.DrawRect = new Rectangle(262, 775, 87, 149);
            SelectedFrame.SetDrawOriginToCentre();
            SelectedFrame.SetAllColours(0.2f, 0.7f, 0.9f);
            //Gold offset
            GoldenEdge = new GameObject();
            GoldenEdge.DrawRect = Game1.WhitePixelRect;
            GoldenEdge.SetDrawOriginToCentre();
            GoldenEdge.SetAllColours(ColourData.Gold);

            // Claim mode starts in the waiting state until the old leaderboard arrives.
            if (IsCurrentEvent == false)
            {
                claim = new GenericUI.TextButton(Localization.Localization.GetText(471), 200);
                claim.vLocation = new Vector2(700, 700);
                IsWaiting = true;
            }
        }
        /// <summary>
        /// Chooses the heading text and the selected medal from the player's local win count: this
        /// event's wins when viewing, last event's wins when claiming, and only the last-event
        /// count is kept in LocalVictories.
        /// </summary>
        public void SetUpLocalWins_CurrentBoard(Player player, bool IsCurrentEvent)
        {
            int wins = player.pvpstuff.GetLocalWins(true);
            bool WentInEvent;
            //Get this boards wins
            if (IsCurrentEvent == false)
            {
                wins=player.pvpstuff.GetLocalWinsLastEvent(out WentInEvent);
                LocalVictories = wins;
            }


            TXT = Localization.Localization.GetText(957);
            if(IsCurrentEvent==false)
                TXT = Localization.Localization.GetText(958);
            //Didnt play
            if (wins <= 0)
            {
                SelectedMedal = -1;
                return ;
            }


            TXT = Localization.Localization.GetText(981) + ":" +" " + wins;

            int rnk, scr;
            // The last argument asks for last event's medal when claiming and the current medal
            // when viewing.
            medal = player.pvpstuff.GetMyMedal(out rnk, out scr, !IsCurrentEvent);
            SelectedMedal = (int)medal;
        }

        int RetrievedRnk, RetrievedScr;
        bool Claimed = false;

        GenericUI.SimpleTextHandler simpletext_NotFound;
        /// <summary>
        /// Returns true only on the frame a claim is granted, after storing a new GotStuff through
        /// the ref argument; all other frames return false.
        /// </summary>
        public bool UpdateRewardList(Player player, float DeltaTime, ref GotStuff gotstuff)
        {
            const float DragSpd = 100;
             // Only the X part of the drag is used, between MinDrag and 120.
             DragOffset.X += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive,
                 player.player.touchinput.DragVectorThisFrame.X,
                 DragSpd, MinDrag, 120, DragOffset.X, true);

            if (IsClaimingRewards)
            {
                if (IsWaiting == true)
                {
                    //Server side stuff
                    IsWaiting = !player.livestats.GotLeaderBoadForOldBoard ||  player.pvpstuff.GetLeaderboardresult == DataBinding.GameData.DecksServerResponseType.Type_None;
                    if (IsWaiting == false)//Got result
                    {
                        // A NotFoundInBoard response is handled like Success, so a player outside
                        // the board can still claim; any other response leaves BlockExitForceClaim
                        // false and no claim is possible.
                        if (player.livestats.GotLeaderBoadForOldBoard==true && (
                            player.pvpstuff.GetLeaderboardresult == DataBinding.GameData.DecksServerResponseType.Success
                            || player.pvpstuff.GetLeaderboardresult == DataBinding.GameData.DecksServerResponseType.NotFoundInBoard))
                        {
                            if (medal != ProgressPanel.MedalType.Count)
                            {
                                System.Console.WriteLine("Got server response in renderere");
                                simpletext_NotFound = new GenericUI.SimpleTextHandler(Localization.Localization.GetText(963), false, 0.4f, NO_PVP_SEVER_SCALE);
                                simpletext_NotFound.Location = new Vector2(550, 380);
                                simpletext_NotFound.AutoCompleteParagraph();
                                var lastevent = player.pvpstuff.GetLastEvent();
                                if (player.pvpstuff.GetLeaderboardresult == DataBinding.GameData.DecksServerResponseType.NotFoundInBoard)
                                    lastevent.Rank = NOT_IN_TOP_100_BOARD;
                                
                                // Claiming needs either a server score above 0 or some local wins;
                                // otherwise only the not-found text is shown.
                                if (lastevent.Score > 0 || lastevent.localwins.GetUnvallidatedValue() > 0)
                                {
                                    RetrievedRnk = lastevent.Rank;
                                    RetrievedScr = lastevent.Score;
                                    BlockExitForceClaim = true;
                                    //do Rewards junk
                                    //Get medal from leaderboard
                                    int rnk, scr;
                                    // Recomputes the medal from last event's leaderboard result,
                                    // which can replace the medal chosen in
                                    // SetUpLocalWins_CurrentBoard.
                                    medal = player.pvpstuff.GetMyMedal(out rnk, out scr,true);
                                    SelectedMedal = (int) medal;
                                }
                            }
                        }
                    }
                }

                // The button is updated only after a result arrives and a claim is allowed,
                // because the && stops evaluation early.
                if (IsWaiting == false && BlockExitForceClaim==true
                    && claim.UpdateTextButton(player, Vector2.Zero, DeltaTime) == true)
                {
                    // Claimed blocks a second grant even if the button fires again before the
                    // screen changes.
                    if (Claimed == false)
                    {
                        Claimed = true;
                        //GIve rewards here
                        player.pvpstuff.RemovePreviousEvents();
                        // The amounts match the cards the constructor builds for each medal index;
                        // an index with no case grants nothing but still saves and returns true.
                        switch (SelectedMedal)
                        {
                            case 0://Bronze
                                player.stats.Givepc(25);
                                player.stats.GivePills(1);
                                break;
                            case 1:
                                player.stats.Givepc(50);
                                player.stats.GQDst(10);
                                break;
                            case 2://Gold
                                player.stats.Givepc(100);
                                player.stats.GQDst(20);
                                break;
                            case 3://plat
                                player.stats.Givepc(150);
                                player.stats.GQDst(50);
                                break;
                            case 4://Enlihgjen
                                player.stats.Givepc(200);
                                player.stats.GQDst(100);
                                break;
                            case 5://Top 10
                                player.stats.Givepc(300);
                                player.stats.GQDst(200);
                                break;

                        }
                        //Claim
                        gotstuff = new GotStuff(false);
                        player.SaveThisPlayer(false);
                        return true;
                    }
                }
                if (simpletext_NotFound != null)
                    simpletext_NotFound.UpdateSimpleTextHandler(DeltaTime);
            }

            return false;
        }


        /// <summary>
        /// The not-found text uses the same scale as the main text.
        /// </summary>
        const float MAIN_TEXT_SCALE = 3;
        const float NO_PVP_SEVER_SCALE = MAIN_TEXT_SCALE;
        const int NOT_IN_TOP_100_BOARD = 9999;

        public void DrawRewardList()
        {
            //Draw
            if (IsClaimingRewards)
            {
                // Either no medal was set or the medal is Unranked, so there is no card to show.
                if (SelectedMedal == -1 || SelectedMedal == (int)ProgressPanel.MedalType.Unranked)//No claim 
                {
                    if (IsWaiting == true)
                    {

                        TextFunctions.DrawTextWithDropShadow( 
                            Localization.Localization.GetText(962), 3
                            , new Vector2(512, 380),
                          Color.Goldenrod, 
                          1,
                          AssetContainer.springFont, AssetContainer.pointspritebatch, false);
                    }
                    else
                    {
                        TextFunctions.DrawJustifiedText(Localization.Localization.GetText(959), 3
                           , new Vector2(512, 380),
                           Color.Goldenrod,
                           1,
                           AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

                        TextFunctions.DrawJustifiedText(Localization.Localization.GetText(960), 3
                            , new Vector2(512, 425),
                             Color.Goldenrod,
                             1,
                             AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
                    }
                }
                else
                {

                    // In claim mode the earned card is pinned at X 312 with zero drag, so dragging
                    // cannot move it.
                    rewards[SelectedMedal].Location.X =
                      312
                        ;

                    DragOffset.X = 0;
                    Vector2 DraggOffset = new Vector2(0, -20);
                    // The gold edge is a white pixel stretched to the highlight frame's scaled
                    // size plus 6, so it shows as a thin border behind the frame: 87 * 2.4 + 6 =
                    // 214.8 wide.
                    GoldenEdge.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, DraggOffset + DragOffset + rewards[SelectedMedal].Location,
                        new Vector2((SelectedFrame.DrawRect.Width * 2.4f) + 6, ((SelectedFrame.DrawRect.Height * 3.2f) + 6) * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier));
                    SelectedFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, DraggOffset + DragOffset + rewards[SelectedMedal].Location,
                        new Vector2(2.4f, 3.2f * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier));
                
                    TextFunctions.DrawJustifiedText( Localization.Localization.GetText(966), 3
                        , DragOffset + rewards[SelectedMedal].Location + 
                         new Vector2(0, -225 * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier),

                        Color.White, 0.8f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

                    rewards[SelectedMedal].DrawRewardDisplayCORRECT(DragOffset);
                 
                    const float xpos = 500;
                    TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(981) + ": " + LocalVictories, 3
                  , new Vector2(xpos, 200),
                  Color.Goldenrod,
                  1,
                  AssetContainer.springFont, AssetContainer.pointspritebatch, false);


                    //Draw extras
                    //drawrank and score
                    if (IsWaiting)
                    {
                        // Drawn only while the flashing alpha is above 0.5, so the waiting text
                        // blinks.
                        if (GalvoVio.Objects.FlashingAlpha.Medium.fAlpha > 0.5f)
                            TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(962), 3
                       , new Vector2(xpos, 380),
                       Color.Goldenrod,
                       1,
                       AssetContainer.springFont, AssetContainer.pointspritebatch, false);
                    }
                    else if (BlockExitForceClaim == false)
                    {
                        if (simpletext_NotFound != null)
                        {
                            simpletext_NotFound.DrawSimpleTextHandler(Vector2.Zero, 1, AssetContainer.pointspritebatch);
                        }
                    }
                    else
                    {
                        string outstr = RetrievedRnk.ToString();
                        // A rank of -1 is shown as text 974 instead of the number.
                        if (RetrievedRnk == -1)
                            outstr = Localization.Localization.GetText(974);
                        TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(964) + RetrievedScr
                              , 3
                  , new Vector2(xpos, 340),
                  Color.Goldenrod,
                  1,
                  AssetContainer.springFont, AssetContainer.pointspritebatch, false);

                        TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(965)  + outstr
                            , 3
                   , new Vector2(xpos, 385),
                   Color.Goldenrod,
                   1,
                   AssetContainer.springFont, AssetContainer.pointspritebatch, false);


                        claim.DrawTextButton(Vector2.Zero, 1);
                    }
                }
            }
            else
            {
                // View mode highlights the player's medal behind its card and lets the whole row
                // scroll with the drag offset.
                if (SelectedMedal > -1 && SelectedMedal != (int)ProgressPanel.MedalType.Unranked)
                {
                    Vector2 DraggOffset = new Vector2(0, -20);
                    GoldenEdge.Draw(AssetContainer.pointspritebatch, 
                        AssetContainer.SpriteSheet, DraggOffset + DragOffset + rewards[SelectedMedal].Location,
                        new Vector2((SelectedFrame.DrawRect.Width * 2.4f) + 6, ((SelectedFrame.DrawRect.Height * 3.2f) + 6) * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier));
                    SelectedFrame.Draw(AssetContainer.pointspritebatch, 
                        AssetContainer.SpriteSheet, 
                        DraggOffset + DragOffset + rewards[SelectedMedal].Location,
                        new Vector2(2.4f, 3.2f * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier));
               
                    TextFunctions.DrawJustifiedText(
                        Localization.Localization.GetText(966), 3
                        , DragOffset + rewards[SelectedMedal].Location +
                         new Vector2(0, -225 * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier),

                        Color.White, 0.8f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
                }



                TextFunctions.DrawJustifiedText(TXT, 3
                      , new Vector2(612, 80),
                      Color.Goldenrod,
                      1,
                      AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
                //Draw with offset, if no wins, show no medal
                for (int i = 0; i < rewards.Length; i++)
                {
                    rewards[i].DrawRewardDisplayCORRECT(DragOffset);
                }
            }
        }


    }
    /// <summary>
    /// Holds no state; its update and draw methods do nothing.
    /// </summary>
    class RewardRetriever
    {
        public RewardRetriever() { }

        public void UpdateRewardRetriever()
        {

        }
        public void DrawRewardRetriever()
        {

        }
    }

    class RewardsManager
    {
        private DecksAndDungeons.GenericUI.CloseButton close;
        bool Exiting;

        //DebugStatus
        DebugStatus debugstatus;

        NoServerMessage noservermanager;
        //Reward stuff
        RewardList rewardslist;
        /// <summary>
        /// Set only when the device clock call reports server time; it is then passed to the list
        /// constructor.
        /// </summary>
        bool IsDoingPull;
        bool _IsClaimRewards;
        bool AllowClose;

        GotStuff gotstuff;

        /// <summary>
        /// Filled by CanClaimAnEventEvent and used as the event ID for the old-leaderboard request
        /// and the debug status.
        /// </summary>
        int EventUIDToBeClaimed;
        string DEBUGNFO;

        public RewardsManager(Player player, bool IsClaimRewards)
        {
            _IsClaimRewards = IsClaimRewards;
            //Get From Server
            if (IsClaimRewards == true)
            {
                // Claim mode needs server time; without it only the no-server message is shown.
                System.Console.WriteLine("Enetered Rewards screen for claim");
                bool GotServerTime;
                Game1.timemanager.GetDateTimeNow(out GotServerTime);
                if(GotServerTime==false) 
                {
                    noservermanager = new NoServerMessage();
                }
                else
                {
                    IsDoingPull = true;
                    //Check if can claim
                    bool IsLocalEvent;
                    player.pvpstuff.CanClaimAnEventEvent(out IsLocalEvent, out EventUIDToBeClaimed);
            

                    bool IsCurrentServerEvent = false, IsOldServerEvent=false, IsLocalEvent2;
                    //Didnt go in last match maybe
                    if (player.pvpstuff.GetLocalWinsLastEvent(out IsLocalEvent2) <= 0 || IsLocalEvent2)
                    {
                        gotstuff = new GotStuff(true);
                        player.pvpstuff.RemovePreviousEvents();
                        System.Console.WriteLine("Player didnt enter event  - skipping server call");
                    }
                    else
                    {
                        //Get old Leaderboard as well from server
                        System.Console.WriteLine("Getting old leaderboard from server ID:"+EventUIDToBeClaimed);
                    DecksAndDungeons.Server.SeverQueue.ServerRequestManager.PVP_GetLeaderBoards(false, player,
                        out IsCurrentServerEvent, out IsOldServerEvent, EventUIDToBeClaimed);
                    // Clearing this flag keeps RewardList waiting until the old-board response
                    // arrives.
                    player.livestats.GotLeaderBoadForOldBoard = false;


                    // If the request reports either flag, the no-server message takes over the
                    // screen.
                    if (IsCurrentServerEvent || IsOldServerEvent)
                            noservermanager = new NoServerMessage();
                    }
                }
            }

            //Set up list
            rewardslist = new RewardList(player, !IsClaimRewards, IsDoingPull);
            rewardslist.SetUpLocalWins_CurrentBoard(player, !IsClaimRewards);

            //Close button
            close = new DecksAndDungeons.GenericUI.CloseButton();


            debugstatus = new DebugStatus(IsClaimRewards, EventUIDToBeClaimed);

        }
        /// <summary>
        /// Returns true once, on the frame the close button is pressed while closing is allowed.
        /// </summary>
        public bool UpdateRewardsManager(float DeltaTime, Player player)
        {
            debugstatus.UpdateDebugStatus(player);

            // Closing is allowed again each frame; only the list branch can block it, while a
            // claim is pending.
            AllowClose = true;
            
            // Only one part updates per frame, in priority order: no-server message, then
            // GotStuff, then the list.
            if (noservermanager != null)
            {
                noservermanager.UpdateNoServerMessage(DeltaTime);
            }
            else if(gotstuff!=null)
            {
                gotstuff.UpdateGotStuff(player, DeltaTime);
            }
            else if (!rewardslist.UpdateRewardList(player, DeltaTime, ref gotstuff))
            {
                AllowClose = !rewardslist.BlockExitForceClaim;
            }

            // Exiting stops a second true from being returned if the button keeps firing.
            if (AllowClose && close.UpdateCloseButton(Vector2.Zero, player)  && Exiting == false)
            {
                Exiting = true;
                return true;
            }

            return false;
        }
        public void DrawRewardsManager()
        {
            if(noservermanager!=null)
            {
                noservermanager.DrawNoServerMessage();
            }
            else if (gotstuff != null && gotstuff.HasUpdated==true)
            {
                gotstuff.DrawGotStuff();
            }
            else
            {
                rewardslist.DrawRewardList();
            }

            // Uses the AllowClose value from the last update, so the button is hidden while a
            // claim is pending.
            if(AllowClose)
            close.DrawCloseButton(Vector2.Zero, 1);


            debugstatus.DrawDebugStatus();
        }
    }
}
