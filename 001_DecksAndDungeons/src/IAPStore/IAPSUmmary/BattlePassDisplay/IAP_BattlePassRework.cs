/*
 * Builds a scrollable pass screen with two side-by-side columns of 15 reward entries, a buy button
 * and a reset panel, all driven each frame by BattlePassManager. The manager builds both columns
 * from the player's BPass and scrolls them together through one shared CurrentDragOffset, which
 * SpringDrag moves between Min and 0. Create rebuilds every part from the current pass whenever an
 * entry is claimed, the reset panel fires, or GetPee no longer matches the cached HASPee; the
 * scroll offset is kept across rebuilds. While an IAP_Explained sub-screen is open it is drawn in
 * place of the columns and the reset panel is not updated. A purchase from either path is returned
 * to the caller as a new IAPWaitManager through the ref parameter.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.CardShop;
using DecksAndDungeons.Cards;
using DecksAndDungeons.CardShop.CardReveal;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI.TopBarUI;
using DecksAndDungeons.PlayerDir;
using GalvoVio;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;
using DecksAndDungeons.Utils;

using DecksAndDungeons.PlayerDir.BP;
using DecksAndDungeons.IAPStore.IAPSUmmary.IAP_Expl;
using GalvoVio.Localization;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay
{
    class BattlePassManager
    {
        /// <summary>
        /// Premium sits 190 px right of centre and Frree 190 px left; both read the same
        /// CurrentDragOffset, so they scroll in lockstep.
        /// </summary>
        BattleStrip Premium;
        BattleStrip Frree;
        /// <summary>
        /// Scroll limit taken from the premium column's last entry and passed to SpringDrag with 0
        /// as the other bound; when it is exactly 0, dragging is skipped.
        /// </summary>
        float Min=0;
        Vector2 CurrentDragOffset;
        /// <summary>
        /// Copy of pass.GetPee() taken in Create; a difference from the live value triggers a full
        /// rebuild in the update.
        /// </summary>
        bool HASPee;
        BPass pass;
        ResetPanel resetpanel;
        
        PassBuyButton buybutton;
        IAP_Explained explainedmanager;
        /// <summary>
        /// Set true in the constructor; it makes the buy button open IAP_Explained instead of
        /// starting the purchase directly, and its negation is passed to PassBuyButton.
        /// </summary>
        bool HasSummaryTab;
        public BattlePassManager(Player player)
        {
            HasSummaryTab = true;
            Create(player);
         
            // Start scrolled to the first claimable-or-current entry: premium's if only it has
            // one, free's if only free has one, and the smaller Y if both do. If neither has one,
            // premium's fallback (its last entry) is kept.
            bool Found;
            CurrentDragOffset.Y = Premium.GetFirstClaimableLocation(out Found);
            bool FreeLoadFound;
                float FreesLocation = Frree.GetFirstClaimableLocation(out FreeLoadFound);
            if (!Found || FreeLoadFound)
            {
                if (FreeLoadFound && !Found)
                {
                    CurrentDragOffset.Y = FreesLocation;
                }
                else if (FreeLoadFound & Found)
                {
                    CurrentDragOffset.Y = Math.Min(FreesLocation,CurrentDragOffset.Y);
                }
            }
            // Negating and adding the first entry's Y puts the chosen entry where entry 0 sits:
            // with the entry at Y 700 and entry 0 at 100, the offset is -600, so the entry draws
            // at 100.
            CurrentDragOffset.Y *= -1;
            CurrentDragOffset.Y += Premium.GetZeroLocation();
        }
        /// <summary>
        /// Returns true only when the explained sub-screen was open, closing it so the caller can
        /// treat the exit as handled at this level.
        /// </summary>
        public bool CheckBattlePassSubExit()
        {
            if(explainedmanager != null)
            {
                explainedmanager = null; return true;
            }
            return false;
        }
        /// <summary>
        /// Rebuilds both columns, Min, the buy button and the reset panel from the current pass.
        /// The reset panel is placed at the bottom edge of the free column's last entry.
        /// </summary>
        void Create(Player player)
        {
            pass = player.stats.GetBPass();
            HASPee = pass.GetPee();
            Premium = new BattleStrip(true, player, pass);
            Frree = new BattleStrip(false, player, pass);
            Min = Premium.GetMin();
            buybutton = new PassBuyButton(player.stats.GetBPass(), !HasSummaryTab);
            resetpanel = new ResetPanel(Frree.GetMin(true), player);
        }
        public void UpdateBattlePassManager(Player player, float DeltaTime, Vector2 Offset, ref IAPWaitManager iapwaitmanager)
        {
            // Zeroing Y leaves only the horizontal offset; all vertical placement comes from
            // CurrentDragOffset.
            Offset.Y = 0;
            if(explainedmanager!= null)
            {
                // A true return means the sub-screen is done; a purchase starts an IAP wait, and
                // the sub-screen is dropped either way.
                if (explainedmanager.UpdateIAP_Explained(DeltaTime, player, Offset))
                {
                    if (explainedmanager.WasBuy)
                    {
                        iapwaitmanager = new IAPWaitManager(IAPHolder.GetIAPIDentifier(IAPTYPE.BattlePass01), player);
                       
                    }
                    explainedmanager = null;
                }
            }
            if(HASPee != pass.GetPee())
            {
                Create(player);
            }
            {
                if (Min != 0)
                {
                    CurrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 100, Min, 0, CurrentDragOffset.Y);
                }
            }
           

            // Shared by reference with both columns, so a claim in either one leads to a single
            // rebuild and save after all updates.
            bool Claimed = false;
            Premium.UpdateBattleStrip(player, DeltaTime, Offset + CurrentDragOffset, pass,ref Claimed);
            // The buy button gets the undragged offset, so it stays fixed while the columns
            // scroll.
            if (buybutton.UpdatePassBuyButton(player, DeltaTime, Offset))
            {
                if (HasSummaryTab)
                {
                    explainedmanager = new IAP_Explained(player);
                }
                else
                {
                    iapwaitmanager = new IAPWaitManager(IAPHolder.GetIAPIDentifier(IAPTYPE.BattlePass01), player);
                }
            }
            Frree.UpdateBattleStrip(player, DeltaTime, Offset + CurrentDragOffset, pass, ref Claimed);
            // Skipped in any frame with a sub-screen, including the frame in which the buy button
            // has just opened one.
            if (explainedmanager == null)
            {
                if (resetpanel.UpdateResetPanel(player, DeltaTime, Offset + CurrentDragOffset))
                {
                    // Clears the pass, then rebuilds from the fresh pass before saving, so no part
                    // keeps entries from the old pass.
                    player.stats.ResetBPass();
                    
                    Create(player);
                    player.SaveThisPlayer(false, false);

                }
            }
            if (Claimed)
            {
                Create(player);
                player.SaveThisPlayer(false, false);
            }
            
        }
        /// <summary>
        /// The buy button is drawn in both modes; the columns and reset panel are drawn only when
        /// no sub-screen is open.
        /// </summary>
        public void DrawBattlePassManager(Vector2 OFF)
        {
            OFF.Y = 0;
            if (explainedmanager != null)
            {
                explainedmanager.DrawIAP_Explained(OFF);
            }
            else
            {
                Premium.DrawBattleStrip(OFF, CurrentDragOffset);
                Frree.DrawBattleStrip(OFF, CurrentDragOffset);
                resetpanel.DrawResetPanel(OFF + CurrentDragOffset);
            }
            buybutton.DrawPassBuyButton(OFF);
            
        }

    }
    /// <summary>
    /// One column of 15 entries with a translucent background and a heading, offset left or right
    /// by its premium flag.
    /// </summary>
    class BattleStrip
    {
        GameObject BG;
        Vector2 Location;
        public List<BPEntry> Entries;
        BPassRowHeading bpassrowheader;
        public BattleStrip(bool Premium, Player player, BPass pass)
        {
            BG = new GameObject();
            BG.DrawRect = Game1.WhitePixelRect;
            BG.SetDrawOriginToCentre();
            // The bottom origin anchors the 360×768 background at the column's location. It is
            // drawn without the drag offset, so it stays fixed while the entries move.
            BG.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
            if (Premium)
            {
                BG.SetAllColours(ColourData.Gold);
                Location.X += 190;
            }
            else
            {
                BG.SetAllColours(new Vector3(0.8f,0.2f,0.2f));
                Location.X -= 190;
            }
           
            BG.SetAlpha(0.4f);

            Entries=new List<BPEntry>();
            bpassrowheader = new BPassRowHeading(Premium);
            // Entry i reads pass.GetEntry(i). The heading takes entry 0's location before that
            // entry is pushed 100 px down, which leaves room above the first entry.
            for (int i = 0; i < 15; i++)
            {
                Entries.Add(new BPEntry(pass.GetEntry(i), i, Premium, player, pass));
                if (i == 0)
                {
                    bpassrowheader.LOCATION = Entries[0].Location;
                }
                Entries[i].Location.Y += 100;
            }
            
        }
        public float GetZeroLocation()
        {
            return Entries[0].Location.Y;
        }
        /// <summary>
        /// Returns the Y of the first entry that reports claimable or current. With none, it
        /// returns the last entry's Y and sets Found false.
        /// </summary>
        public float GetFirstClaimableLocation(out bool Found)
        {
            Found = false;
            for(int i = 0; i < Entries.Count; i++)
            {
                if (Entries[i].isClaimableOrCurrent())
                {
                    Found = true;
                    return Entries[i].Location.Y;
                }
            }
            return Entries[Entries.Count-1].Location.Y;
        }
        /// <summary>
        /// With the flag set, returns the bottom edge of the last entry (Y plus half its height).
        /// Otherwise it returns the scroll limit: with the last entry at Y 2000 this is -(2000-300)
        /// = -1700.
        /// </summary>
        public float GetMin(bool GetValueForPanel = false)
        {
            if (GetValueForPanel)
            {
                return Entries[Entries.Count - 1].Location.Y+(Entries[Entries.Count - 1].VScale.Y*.5f);
            }
            return (Entries[Entries.Count - 1].Location.Y - 300)*-1;


            
        }
        /// <summary>
        /// Sets SomethingClaimed when any entry's update returns true but never clears it, so the
        /// flag carries over from the previous column. The return value is whatever the entries
        /// report through Validosas.
        /// </summary>
        public bool UpdateBattleStrip(Player player, float DeltaTIme, Vector2 Offset, BPass bpass, ref bool SomethingClaimed)
        {
            bool Validosas = false;
            Offset += Location;
            for (int i = 0; i < Entries.Count; i++)
            {
                if (Entries[i].UpdateBPEntry(Offset, player, DeltaTIme, ref Validosas, bpass)) {
                    SomethingClaimed = true;
                }
            }
            return Validosas;
        }
        public void DrawBattleStrip(Vector2 Offset, Vector2 DragOffset)
        {
            
            // The background uses only the column offset; the drag offset is added afterwards for
            // the heading and entries.
            Offset += Location;
            BG.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(360, 768));
            Offset += DragOffset;
            bpassrowheader.DrawBPassRowHeading(Offset);
            for (int i = 0; i < Entries.Count; i++)
            {
                Entries[i].DrawBPEntry(Offset);
            }
        }


    }
    /// <summary>
    /// Coloured title bar with the pass icon drawn above a column; its position comes from the
    /// public LOCATION set by BattleStrip.
    /// </summary>
    class BPassRowHeading
    {
        GameObject ICON;
        GameObject BG;
        bool IsPremium;
        SimpleTextHandler simpletext;
        public Vector2 LOCATION;
        public BPassRowHeading(bool _IsPremium)
        {
            BG = new GameObject();
            BG.DrawRect = Game1.WhitePixelRect;
            BG.SetDrawOriginToCentre();
            IsPremium = _IsPremium;
            ICON = new GameObject();
            ICON.DrawRect = IAPSideBar.IAPButton.GetIconRect(IAPPageType.BattlePass);
            ICON.SetDrawOriginToCentre();
            ICON.scale = 2 * Galvovio.ScreenRationReductionMultiplier.Y;
            

            // The free heading formats its localised text with THIN_JOINER and trims it; the
            // premium heading uses a different localised string as-is.
            string LANGUAGE_TEXT= string.Format(GalvoVio.Localization.Localization.GetText(490), Galvovio.THIN_JOINER).Trim();
            if (IsPremium)
            {
                LANGUAGE_TEXT= GalvoVio.Localization.Localization.GetText(248);
            }
            // Outside English, text wider than 50 units is shrunk to fit: a width of 80 gives
            // 50/80 = 0.625 and a text scale of 4.5 × 0.625 = 2.8125.
            float Percentager = 1f;
            if ((PStats.thislanguage != GalvoVio.Localization.Language.English))
            {
                float v = SpringFontUtil.MeasureString(LANGUAGE_TEXT, AssetContainer.springFont).X;
                if (v > 50) {
                    Percentager = 50 / v;
                }
                
            }
            simpletext = new SimpleTextHandler(LANGUAGE_TEXT, true, 0.3f, 4.5f*Percentager);
            
            simpletext.AutoCompleteParagraph();
        }
        public void UpdateBPassRowHeading()
        {
           
        }
        /// <summary>
        /// The background is drawn at (0, 60) from the heading's location. Premium gets a darker
        /// 350-wide rectangle behind a 340-wide fill, which shows as a border; free gets the fill
        /// only.
        /// </summary>
        public void DrawBPassRowHeading(Vector2 Offset)
        {
            Offset += LOCATION;

            LOCATION.Y = 130;
            BG.vLocation = new Vector2(0, 60);
            if (IsPremium)
            {
                BG.SetAllColours(new Microsoft.Xna.Framework.Vector3(0.8f, 0.3f, 0));
                BG.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(350, 60 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            }
           
            if (IsPremium)
            {
                BG.SetAllColours(new Vector3(1, 0.5f, 0));
                BG.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(340, 50 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            }
            else
            {
                BG.SetAllColours(new Vector3(0.7f, 0.22f, 0.22f));
                BG.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(340, 50 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            }

            simpletext.DrawSimpleTextHandler(Offset + BG.vLocation + new Vector2(30, 3 * Galvovio.ScreenRatioUpwardsMultiplier.Y),1, false);
            // Set again on every draw, replacing the screen-ratio scale set in the constructor.
            ICON.scale = 1.5f;
            
            ICON.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,Offset+ BG.vLocation+new Vector2(-130,0));
              
            
        }
    }
}
