/*
 * Builds and draws one row of the daily challenge list. The constructor asks the entry for its
 * claim text and flags, picks a localized title from the challenge kind, and then adds either a
 * reward box (not yet claimed) or a green tick (claimed). A greyed button still reacts to presses,
 * but UpdateDailyEntryPanel reports a claim only when the entry can be claimed. DailyPanel then
 * grants the reward and rebuilds the rows.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.PlayerDir.Dly;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Input;

namespace DecksAndDungeons.DailyEvent
{
    class DailyEntryPanel
    {
        /// <summary>
        /// A nine-slice frame behind the whole row; it is drawn 800 wide.
        /// </summary>
        public GameObjectNineSlice FrameForWholeThing;
        public Vector2 Location;

        GreenTick tick;
        TextButton textbutton;
        string TNAME;
        /// <summary>
        /// Filled by the GetClaimString call in the constructor; it decides whether a press counts
        /// as a claim and whether the button is greyed.
        /// </summary>
        bool CanClaim;
        RewardBox rewardbox;

        bool HasBeenClaimed;
        public DailyEntryPanel(DailyEntry thisentry)
        {
            FrameForWholeThing = new GameObjectNineSlice(new Rectangle(135,0, 21,21), 7, -1);
            FrameForWholeThing.scale = 2;
            // This call sets CanClaim and HasBeenClaimed through out parameters, so it must run
            // before the checks further down.
            textbutton = new TextButton(thisentry.GetClaimString(out CanClaim, out HasBeenClaimed), 150);
            // The default title, kept for any challenge kind the switch below does not list.
            TNAME = GalvoVio.Localization.Localization.GetText(1071);

            switch (thisentry.thischallenge)
            {
                case DailyChallenge.BeatDungeons:
                    TNAME = GalvoVio.Localization.Localization.GetText(1072);
                    break;
                case DailyChallenge.BeatTracker:
                    TNAME = GalvoVio.Localization.Localization.GetText(1073);
                    break;
                case DailyChallenge.CaptureMonsters:
                    TNAME = GalvoVio.Localization.Localization.GetText(1074);
                    break;
                case DailyChallenge.CompleteAll:
                    TNAME = GalvoVio.Localization.Localization.GetText(1075);
                    break;
                case DailyChallenge.DrawCommonCardPack:
                    TNAME = GalvoVio.Localization.Localization.GetText(1076);
                    break;
                case DailyChallenge.KillMonsters:
                    TNAME = GalvoVio.Localization.Localization.GetText(1077);
                    break;
                case DailyChallenge.LootDungeon:
                    TNAME = GalvoVio.Localization.Localization.GetText(1078);
                    break;
                case DailyChallenge.PlayPVP:
                    TNAME = GalvoVio.Localization.Localization.GetText(1082);
                    break;
                case DailyChallenge.RefreshAuctionHouse:
                    TNAME = GalvoVio.Localization.Localization.GetText(1079);
                    break;
                case DailyChallenge.SendTracker:
                    TNAME = GalvoVio.Localization.Localization.GetText(1080);
                    break;
                case DailyChallenge.WinPVP:
                    TNAME = GalvoVio.Localization.Localization.GetText(1081);
                    break;
            }

            // Puts the claim button 300 pixels right of the row's centre; the tick is drawn at the
            // same spot.
            textbutton.vLocation.X = 300;
            // Exactly one of rewardbox and tick is created, and Draw checks each for null.
            if (HasBeenClaimed == false)
            {
                //rewardbox
                rewardbox = new RewardBox(thisentry.thischallenge);
                
            }
            else
            {
                tick = new GreenTick();
            }

            // A row that can't be claimed yet gets its button at 0.6 alpha with white text.
            if(CanClaim == false)
            {
                textbutton.SetLockedAlpha(0.6f);
                textbutton.SetSpecialWhiteText();
            }
        }
        public bool UpdateDailyEntryPanel(Vector2 Offset, Player player, float DeltaTime)
        {
            // The button is hit-tested at Offset + Location, the same place it is drawn when the
            // panel is at rest.
            if(textbutton.UpdateTextButton(player, Offset + Location, DeltaTime) == true)
            {
                if(CanClaim == true)
                {
                    return true;
                }
            }
            return false;
        }
        public void DrawDailyEntryPanel(Vector2 Offset)
        {
            // The frame is 800 wide and 70 high, with the height scaled by the vertical screen
            // ratio.
            FrameForWholeThing.DrawGameObjectNineSlice(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Location + Offset, new Vector2(800, 70 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            textbutton.DrawTextButton(Location + Offset,AssetContainer.pointspritebatch05);

            if(tick != null)
            {
                tick.DrawGreenTick(AssetContainer.pointspritebatch05, Location + Offset + textbutton.vLocation);
            }

            // The title is drawn at scale 3, 380 pixels left of the row centre and 10 pixels up.
            TextFunctions.DrawTextWithDropShadow(TNAME, 3, Offset + Location + new Vector2(-380, -10), Color.White, 1, AssetContainer.springFont, AssetContainer.pointspritebatch05);
            if(rewardbox != null)
            {
                rewardbox.DrawRewardBox(Offset + Location);
            }
        }
    }
}
