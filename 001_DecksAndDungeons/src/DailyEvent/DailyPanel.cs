/*
 * Holds the framed list of daily challenge rows and slides it vertically. Make rebuilds the rows
 * from the player's entries. Claims are handled only when the slide value is 0; each claim grants
 * currency, marks the entry claimed, rebuilds the rows and saves. Exit starts the slide;
 * DailyEventMenu also reads lerper to place its close button.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;
using System.Collections.Generic;

namespace DecksAndDungeons.DailyEvent
{
    class DailyPanel
    {
        GameObjectNineSlice gobjet;
        public LerpHandler_Float lerper;
        List<DailyEntryPanel> dailies;
        Vector2 Location;
        ScreenHeading screen;
        public DailyPanel(Player player)
        {
            gobjet = new GameObjectNineSlice(new Rectangle(145, 650, 21, 21), 7, -1);
            gobjet.scale = 2;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3, false);
            // The panel centre; rows are placed relative to it.
            Location = new Vector2(512, 384);
            Make(player);

            screen = new ScreenHeading(GalvoVio.Localization.Localization.GetText(1069), 256, false);
        }
        public void Exit()
        {
            lerper.SetLerp(false, 0, 1, 3, true);
        }
        void Make(Player player)
        {
            dailies = new List<DailyEntryPanel>();
            // Runs CheckClaimAll before the rows read the entries, so the entries' claim state is
            // up to date when the rows are built.
            player.dailydata.CheckClaimAll();

            for (int i = 0; i < player.dailydata.dailyentries.Count; i++)
            {
                dailies.Add(new DailyEntryPanel(player.dailydata.dailyentries[i]));
                // Rows sit 150 pixels apart, starting 200 above the centre: Y values -200, -50,
                // 100, 250 for the first four.
                dailies[i].Location.Y = i * 150;
                dailies[i].Location.Y -= 200;
            }
        }
        public void UpdateDailyPanel(float DeltaTime, Player player)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            // Input is ignored while the panel is sliding in or out.
            if (lerper.Value == 0)
            {
                for (int i = 0; i < dailies.Count; i++)
                {
                    // The offset (512, 384) equals Location. While Value is 0 the slide offset is
                    // zero, so hit tests match the drawn rows.
                    if (dailies[i].UpdateDailyEntryPanel(new Vector2(512, 384), player, DeltaTime) == true)
                    {
                        // The reward depends on the row's position, not its challenge: the first
                        // three rows give 2000 through Givegc, and the rest give 25 through
                        // Givepc.
                        if (i < 3)
                        {
                            player.stats.Givegc(2000);
                            player.dailydata.dailyentries[i].Claimed = true;
                            // Rebuilding shows the claimed row with a tick in place of its reward
                            // box.
                            Make(player);
                        }
                        else
                        {
                            player.stats.Givepc(25);

                            player.dailydata.dailyentries[i].Claimed = true;
                            Make(player);
                        }

                        // Saves after every successful claim.
                        player.SaveThisPlayer();
                    }
                }
            }



        }




        public void DrawDailyPanel(string TimeToNext)
        {
            // A Value of 1 moves the whole panel 768 pixels down, and 0 puts it in place.
            Vector2 LerpLocation = new Vector2(0, lerper.Value * 768);


            gobjet.DrawGameObjectNineSlice(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, LerpLocation + Location, new Vector2(900, 700));

            screen.DrawScreenHeading(Location + LerpLocation + new Vector2(-256, -300), AssetContainer.pointspritebatch05);

            TextFunctions.DrawJustifiedText(TimeToNext, 3, Location + LerpLocation + new Vector2(80, -300), Color.Gold, 1, AssetContainer.springFont, AssetContainer.pointspritebatch05);

            for (int i = 0; i < dailies.Count; i++)
            {
                dailies[i].DrawDailyEntryPanel(LerpLocation + Location);

            }
        }
    }
}
