/*
 * Builds and runs a scrollable table of the player's recent PVP battles under a heading, next to
 * the player's profile panel. The constructor fills a row list with one heading row and one row
 * per stored battle entry, stacks the rows vertically and works out how far the table may scroll.
 * Each update applies springy vertical dragging and, when a row reports a press, starts the move
 * to the battle preview screen. Drawing shifts the heading, the profile and every row by the same
 * drag offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System.Collections.Generic;
using Localization = GalvoVio.Localization;

namespace DecksAndDungeons.PVPMainMenu.PVPProgress
{
    class BattleResultTable
    {

        /// <summary>
        /// Index 0 is always the heading row built with no entry; indices from 1 on wrap battle
        /// entries.
        /// </summary>
        List<PVPRecords.PVP_BattleRecordRender> battlereseults;

        /// <summary>
        /// Lowest vertical drag offset allowed, either zero or negative; the highest is fixed at 0
        /// in the update.
        /// </summary>
        float MINY;
        Vector2 DragOffset;

        GenericUI.ScreenHeading screen;

        ProgressPanel.ProfilePanel yourprofile;

        public BattleResultTable(Player player)
        {
            int rnk, scr;
            // The rank and score that GetMyMedal writes out are not used; the panel shows the last
            // displayed rank and score instead.
            yourprofile = new ProgressPanel.ProfilePanel(player.socialmanager.GetUser().GetMyDisplayNameAsString(),
                                             player.pvpstuff.MyProfileImage,
                                             player.pvpstuff.GetMyMedal(out rnk, out scr, false),
                                             player.pvpstuff.LastDispalayedLeaderboardRank,
                                             player.pvpstuff.LastDispalayedScore,-1,-1);
            // Completing the lerp straight away makes the panel show its final values on the first
            // frame.
            yourprofile.Location = new Vector2(700, 100);
            //Immdeitae details
            yourprofile.ForceompleteLerp();

            //Add battlerrecords
            battlereseults = new List<PVPRecords.PVP_BattleRecordRender>();
            //Headings
            battlereseults.Add(new PVPRecords.PVP_BattleRecordRender(true, null));

                // Walks the stored entries from last to first, so the last stored entry becomes
                // the first row under the heading.
                for (int i = player.pvpstuff.battlerecords.battleentries.Count-1; i >-1; i--)
                {
                    battlereseults.Add(new PVPRecords.PVP_BattleRecordRender(false, 
                        player.pvpstuff.battlerecords.battleentries[i]));                    
                }
                // Rows sit 40 units apart starting at Y 200, scaled by the screen multipliers;
                // with both multipliers at 1, row 3 lands at 320.
                for (int i = 0; i < battlereseults.Count; i++)
                    battlereseults[i].Location.Y = 200 + (i * 40*Galvovio.ScreenRatioUpwardsMultiplier.Y
                         * Galvovio.UltraWideSreenDownardsMultiplier);





            if (battlereseults.Count > 0)
            {
                // With multipliers at 1 and 20 rows the last row sits at 960, so MINY becomes
                // -(960 - 700) = -260; with 10 rows the last row is at 560 and MINY stays 0, so
                // there is nothing to scroll.
                MINY = battlereseults[battlereseults.Count - 1].Location.Y;
                if (MINY > 700)
                {
                    MINY -= 700;
                    MINY *= -1;
                }
                else
                    MINY = 0;

            }
            screen = new GenericUI.ScreenHeading(Localization.Localization.GetText(967), 360);//"Your Recent Battles"
        }
        public void UpdateBattleResultTable(float DeltaTime, Player player)
        {
            const float DragSpd = 100;
            // Only the Y part of the drag is used, with MINY and 0 as the limits passed to the
            // spring helper.
            DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive,
                player.player.touchinput.DragVectorThisFrame.Y,
                DragSpd, MINY, 0, DragOffset.Y, true);

            // Holds the index of the last row whose update returned true this frame, or -1 if none
            // did.
            int preview = -1;
            for(int i=0;i< battlereseults.Count;i++)
            {
                if(battlereseults[i].UpdatePVP_BattleRecordRender(player, DragOffset)==true)
                {
                    preview = i;
                }
            }
            // Requiring an index above 0 skips the heading row, and the state check stops the fade
            // from restarting on later frames while the switch is pending; the chosen entry's
            // enemy state is handed to the preview manager.
            if(preview>0 && Game1.GetNextGameState()!=GAMESTATE.PVPPreviewSetUp)
            {
                Game1.screenfade.BeginFade(true);
                Game1.SetNextGameState(GAMESTATE.PVPPreviewSetUp);
                PVPPreview.PVPPreviewManager.previewthis =  
                    battlereseults[preview].thisentry.enemycstate;
            }
        }
        public void DrawBattleResultTable()
        {
            //Draw heading
            screen.DrawScreenHeading(new Vector2(192,80)+DragOffset, 1);
            //Your profile
            yourprofile.DrawProfilePanel(AssetContainer.pointspritebatch03, DragOffset, false);

            foreach(var entry in battlereseults)
            {
                entry.DrawThisThing(DragOffset);
            }
        }
    }
}
