/*
 * Builds, updates and draws one reward row of the battle pass screen, for either the free or the
 * premium track at a given tier index. The constructor reads the pass state once (active index,
 * GetPee, the pair's claim flags, CanGet) and freezes it into flags. Those flags pick the label,
 * whether a button exists, the dimming and the overlays. Each frame the owner calls UpdateBPEntry
 * to test the claim button and DrawBPEntry to render it. A successful claim gives the reward but
 * changes none of this row's flags, so the row keeps its old look until it is rebuilt.
 */
using System;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSideBar;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;
using DecksAndDungeons.Utils;
using GalvoVio;
using GalvoVio.Objects;
using SpringIAP;
using Microsoft.Xna.Framework;
using System.Text;
using DecksAndDungeons.PlayerDir.BP;
using Localization = GalvoVio.Localization;
namespace DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay
{
    class BPEntry
    {
        private GameObject BG;
        TextButton button;
        public Vector2 VScale;
        public Vector2 Location;
        private Q_Shard qshard;
        private SimpleTextBox smalltext;
        private ProgressStrip progressstrip;
        bool LockedPremium;
        bool Prem;
        bool NotActive;
        bool Claimed;
        bool NotReadyToClaim;
        private bool Premium;
        private int Index;
        RewardPair Ref_pair;
        GameObject Tick;
        FreeStuffVersion2 freestuffrenderer;
        private GameObject PadLock;
        public BPEntry(RewardPair pair, int _Index, bool _Premium, Player player, BPass bpass)
        {
            Ref_pair = pair;
            Index = _Index;
            Premium = _Premium;
            VScale = new Vector2(350, 200);

            BG = new GameObject();
            BG.DrawRect = Game1.WhitePixelRect;
            BG.SetDrawOriginToCentre();
            BG.SetAllColours(ColourData.Gold);
            float b = 1f;
            if (!Premium)
            {
                BG.SetAllColours(new Vector3(0.6f, 0.2f, 0.2f));
            }
            // Tiers above the active index are NotActive, and their button is removed further
            // down, so they show no button and cannot be claimed.
            if (bpass.GetActiveIndex() < Index)
            {
                NotActive = true;
                BG.SetAllColours(new Vector3(BG.fRed * b, BG.fGreen * b, BG.fBlue * b));
            }
            BG.SetAlpha(0.2f);
            // Vertical position grows with Index. With Ry = 1 and Index 2, BASEVALUE is 0 and Y =
            // 200 + 2 * 208 = 616; the later step adds 30 * (2 + 2) = 120, giving 736.
            float BASEVALUE = 40f * Galvovio.ScreenRatioUpwardsMultiplier.Y - 40f;
            Location.Y = 200 + BASEVALUE + Index * (VScale.Y + 8);
            Location.X = 0;
            PadLock = new GameObject();
            PadLock.DrawRect = new Rectangle(78, 811, 20, 29);
            PadLock.SetDrawOriginToCentre();
            string Txt = Localization.Localization.GetText(471);
            Prem = Premium;
            // The checks run in order, so an unbought premium row is LockedPremium and is never
            // marked Claimed, even if its pair has CLaimeP set.
            if (Premium && !bpass.GetPee())
            {
                Txt = Localization.Localization.GetText(472) + " " + SpringIAPManager.Instance.GetCostString(AssetContainer.springFont, IAPHolder.GetIAPIDentifier(IAPTYPE.BattlePass01));
                LockedPremium = true;
            }else if (Premium && pair.CLaimeP)
            {
                Claimed = true;
                Txt = Localization.Localization.GetText(473);
            }else if(!Premium && pair.ClaimedF)
            {
                Claimed = true;
                Txt = Localization.Localization.GetText(473);
            }
            NotReadyToClaim = false;
            // The locked label also carries the store price, so it gets a 200-wide button at x 50
            // instead of a 150-wide one at x 75.
            if (LockedPremium)
            {
                button = new TextButton(Txt, 200f);
                button.vLocation = new Vector2(50f, 60f);
            }
            else
            {
                button = new TextButton(Txt, 150f);
                button.vLocation = new Vector2(75f, 60f);
            }
            // Premium rows read pair.p and free rows read pair.f; UpdateBPEntry makes the same
            // choice when it gives the reward.
            RewardPackage pac = pair.p;
            if (!Premium)
            {
                pac = pair.f;
            }
            freestuffrenderer = new FreeStuffVersion2(pac.rewardtype, pac.Total.GetUnvallidatedValue(), 130f, 0.8f);
            qshard = new Q_Shard(pac.rewardtype, 3f, true);
            qshard.vLocation.X -= 100;

            string strnger;
            // Only free rows get a progress strip, built from the pass's text and percentage for
            // this tier.
            if (!Premium)
            {
                bool Active = bpass.GetActiveIndex() == Index;
                progressstrip = new ProgressStrip(30f * Galvovio.ScreenRatioUpwardsMultiplier.Y, Active, bpass.GetString(Index, Active), bpass.GetPercentage(Index));
            }

            Location.Y += 30 * (Index + 2) * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            // Text 204 is formatted with the count and type name for every row, so
            // GetRewardTypeToString must know this reward type. Free rows then replace that text
            // with the pass's tier string.
            strnger = string.Format(Localization.Localization.GetText(204), pac.Total.GetUnvallidatedValue(), RewardPackage.GetRewardTypeToString(pac.rewardtype));
            if (!Premium)
            {
                bool Active = bpass.GetActiveIndex() == Index;
                strnger = bpass.GetString(Index, Active);
            }
            smalltext = new SimpleTextBox(strnger, 220f, false, 3f * Galvovio.ScreenRationReductionMultiplier.Y);
            smalltext.Location.X += 50;

            // NotActive removes the button before the claim checks run. Only an existing,
            // unclaimed button that CanGet rejects is dimmed and marked NotReadyToClaim.
            if (NotActive)
            {
                button = null;
            }
            else if (!bpass.CanGet(Index, Premium) && !Claimed)
            {
                button.SetLockedAlpha(0.5f);
                NotReadyToClaim = true;
            }
            // Claimed rows get a tick and a dimmed button, and they also count as NotReadyToClaim.
            if(Claimed)
            {
                Tick = new GameObject();
                Tick.scale = 3f;
                Tick.DrawRect = new Rectangle(112, 192, 23, 18);
                Tick.SetDrawOriginToCentre();
                button.SetLockedAlpha(0.5f);
                NotReadyToClaim = true;
            }
        }
        /// <summary>
        /// True for a row that has a button and is neither claimed nor locked premium. This
        /// includes an active row that is dimmed because it is not yet earned.
        /// </summary>
        public bool isClaimableOrCurrent()
        {
            if(button != null)
            {
                if (Claimed == false)
                {
                    if (!LockedPremium)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true only when the button was pressed, the row was ready and bpass.Claim
        /// accepted, after the chosen package has been given with bpass.Seed. Every other path
        /// returns false.
        /// </summary>
        public bool UpdateBPEntry(Vector2 Offset, Player player, float DeltaTime, ref bool PressedIAP, BPass bpass)
        {
            bool AdvancePair = false;
            if (button != null && !Claimed && !LockedPremium)
            {
                if (button.UpdateTextButton(player, Location + Offset, DeltaTime, 0f))
                {
                    if (Claimed == false)
                    {
                        if (LockedPremium)
                        {
                            PressedIAP = true;
                            return false;
                        }
                        else
                        {
                            // A press on a dimmed row does nothing.
                            if(NotReadyToClaim == true)
                            {

                            }
                            else if(bpass.Claim(Premium, Index))
                            {
                                
                                RewardPackage pac = Ref_pair.f;
                                if (Premium)
                                {
                                    pac = Ref_pair.p;
                                }
                                pac.Give(player, bpass.Seed);
                                AdvancePair = true;
                            }
                        }
                    }

                }
            }
            return AdvancePair;
        }
        public void DrawBPEntry(Vector2 Offset)
        {
            // Reset every frame because the claimed overlay at the end leaves the alpha at 0.6.
            BG.fAlpha = 1f;
            BG.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Location + Offset, VScale);
            // Free rows draw the reward art 30 units further left than premium rows (-120 against
            // -90).
            float Additional = -120;
            if (Premium)
            {
                Additional = -90;
            }
            freestuffrenderer.DrawFreeStuffVersion2(Location + Offset   + new Vector2(Additional, 0), AssetContainer.pointspritebatch, true);
            if (!Premium)
            {
                smalltext.DrawSimpleTextBox(Location + Offset + new Vector2(0f, -30f), 10f);
            }
            if (LockedPremium)
            {
                PadLock.scale = 2f;
                PadLock.Draw(AssetContainer.pointspritebatch, AssetContainer.CardSheet, Location + Offset + new Vector2(80f, 0));
            }
            else if(button != null)
            {
                button.DrawTextButton(Location + Offset, AssetContainer.pointspritebatch);
            }
            if(progressstrip != null)
            {
                // VScale.Y * -0.5 places the strip at the row's top edge, -100 for the 200-tall
                // row.
                progressstrip.DrawProgressStrip(Location + Offset + new Vector2(0f, VScale.Y * -0.5f));
            }
            // Claimed rows finish with a 0.6-alpha copy of the background over everything drawn so
            // far, with the tick drawn on top.
            if (Tick != null)
            {
                BG.fAlpha = 0.6f;
                BG.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Location + Offset, VScale);
                Tick.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Location + Offset);
            }
        }
    }
}
