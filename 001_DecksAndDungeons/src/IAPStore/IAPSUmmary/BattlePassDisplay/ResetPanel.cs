/*
 * Builds a framed notice about the battle pass's end state, with an optional button. The
 * constructor reads BPass.GetStatus once, chooses a gold message, and decides whether to create
 * the button. UpdateResetPanel only reports a press, and the caller decides what follows.
 * DrawResetPanel renders the frame, the text and any button.
 */
using System;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.BP;
using GalvoVio;
using Microsoft.Xna.Framework;
using Localization = GalvoVio.Localization;
namespace DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay
{
    class ResetPanel
    {
        GameObjectNineSlice Frameee;
        public Vector2 Vscale;
        public Vector2 Location;
        TextButton tbutton;
        SimpleTextHandler text;
        TextButton btn;
        public ResetPanel(float YLoc, Player player)
        {
            Frameee = new GameObjectNineSlice(new Rectangle(145, 650, 21, 21), 7);
            Frameee.scale = 3f;
            Vscale = new Vector2(600f, 200f * Galvovio.UltraWideSreenUpwardsMultiplier);
            // Places the centre half the panel height plus a 20-times-Ry gap below YLoc. With YLoc
            // 1000 and both multipliers 1, that is 1000 + 100 + 20 = 1120.
            Location.Y = YLoc + Vscale.Y * 0.5f;
            Location.Y += 20 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            BPass bpass = player.stats.GetBPass();
            bpass.GetStatus(out bool MainCompleted, out bool MainClaimed, out bool PeePeeCall, out bool PeePeeClaim);
            string ST = "";
            // When the main track is completed: MainClaimed without PeePeeClaim gives text 475,
            // and no PeePeeCall also gives 475. PeePeeCall with MainClaimed false gives 477 and
            // the button, as does PeePeeCall with both claims set.
            if(MainCompleted == true)
            {
                ST = "";
                if(PeePeeClaim == false && MainClaimed == true)
                {
                    ST = Localization.Localization.GetText(475);
                }
                else if(!PeePeeCall)
                {
                    ST = Localization.Localization.GetText(475);
                }
                else if (PeePeeCall && !MainClaimed)
                {
                    ST = Localization.Localization.GetText(477);
                    btn = new TextButton(Localization.Localization.GetText(922), 150f);
                }
                else if (PeePeeCall && PeePeeClaim && MainClaimed)
                {
                    ST = Localization.Localization.GetText(477);
                    btn = new TextButton(Localization.Localization.GetText(922), 150f);
                }
                else
                {
                    // The four branches above cover every combination of the three flags, so this
                    // throw is reached only if those conditions are edited.
                    throw new Exception("CANNOT GET HERE");
                }
            }
            else if (MainClaimed == false)
            {
                ST = Localization.Localization.GetText(478);
            }
            else
            {
                ST = Localization.Localization.GetText(479);
            }
            if(btn != null)
            {
                // The button sits 60 units below the panel centre and the text 50 above it, both
                // scaled by the ultrawide multiplier.
                btn.vLocation.Y = 60f * Galvovio.UltraWideSreenUpwardsMultiplier;
            }
            text = new SimpleTextHandler(ST, true, 0.6f, 3f);
            text.paragraph.linemaker.SetAllColours(ColourData.Gold);
            text.AutoCompleteParagraph();
            text.Location.Y = -50 * Galvovio.UltraWideSreenUpwardsMultiplier;
        }
        /// <summary>
        /// Returns true on the frame the button reports a press; a panel without a button always
        /// returns false.
        /// </summary>
        public bool UpdateResetPanel(Player player, float DeltaTime, Vector2 Offset)
        {
            if (btn != null)
            {
                if (btn.UpdateTextButton(player, Offset + Location, DeltaTime)==true)
                {
                    return true;
                }
            }
            return false;
        }
        public void DrawResetPanel(Vector2 Offset)
        {
            Frameee.DrawGameObjectNineSlice(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + Location, Vscale);
            text.DrawSimpleTextHandler(Offset + Location, 1f, AssetContainer.pointspritebatch);
            if (btn!= null)
            {
                btn.DrawTextButton(Offset + Location, AssetContainer.pointspritebatch);
            }
        }

    }
}
