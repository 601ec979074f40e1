/*
 * Builds the four-button main menu of the dungeon builder and decides, from the player's army and
 * dungeon state, which button flashes to guide the next step and which are dimmed. Each button has
 * its own entry in a float lerp array. That value both slides the button sideways when drawn and
 * gates input, so a button only responds once its value has settled at zero. The update reports
 * the pressed button's index as a DNGNBUILDBTNTYPE, and LerpOff together with LerpOffComplete lets
 * a caller animate the buttons away and wait for that to finish.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio.Lerp;

namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder
{
    class DungeonBuildMainBTNS
    {

        /// <summary>
        /// The index of each button, 0 to 3, is cast straight to the DNGNBUILDBTNTYPE returned by
        /// the update, so the order here fixes which value each button reports.
        /// </summary>
        public TextButton[] buttons;
        LerpHandler_FloatArray lerparray;

        public DungeonBuildMainBTNS(Player player)
        {
 

            lerparray = new LerpHandler_FloatArray(4, 0.1f, 1, 0, 3);

            buttons = new TextButton[4];

            buttons[0] = new TextButton(GalvoVio.Localization.Localization.GetText(715), 300f);
            buttons[1] = new TextButton(GalvoVio.Localization.Localization.GetText(701), 300f);
            buttons[2] = new TextButton(GalvoVio.Localization.Localization.GetText(716), 300f);
            buttons[3] = new TextButton(GalvoVio.Localization.Localization.GetText(717), 300f);

            for (int a = 0; a < buttons.Length; a++)
            {
                // Stacks the buttons in one column at x 825, with y at 200, 350, 500 and 650 for
                // indices 0 to 3.
                buttons[a].vLocation = new Vector2(825, 200 + (a * 150));


            }
            // With no monsters in the army, the first button flashes and all three others end up
            // dimmed to half alpha by the checks below.
            if (player.pvpstuff.MyArmyHasMonsters() == false)
            {
                buttons[0].IsFlashing = true;
            }
            if (player.pvpstuff.MyArmyHasMonsters() && player.pvpstuff.HasBuiltDungeon() == false)
            {
                buttons[1].IsFlashing = true;
            }
            else if (player.pvpstuff.MyArmyHasMonsters() == false)
            {
                buttons[1].SetLockedAlpha(0.5f);
            }
            if (player.pvpstuff.MyArmyHasMonsters() && player.pvpstuff.HasBuiltDungeon())
            {

                if (player.pvpstuff.temp_Cstate.beat_CanUload == false)
                {
                    buttons[2].IsFlashing = true;
                }
            }
            else if (player.pvpstuff.MyArmyHasMonsters()==false||
                player.pvpstuff.HasBuiltDungeon()==false)
            {

                buttons[2].SetLockedAlpha(0.5f);
            }
            // The fourth button flashes only when the army has monsters, a dungeon is built,
            // beat_CanUload is true and HasBeenUploaded is false; every other combination dims it.
            if (player.pvpstuff.MyArmyHasMonsters() && player.pvpstuff.HasBuiltDungeon() )
            {

                if (player.pvpstuff.temp_Cstate.beat_CanUload)
                {
                    if (player.pvpstuff.temp_Cstate.HasBeenUploaded==false)
                    {
                        if (player.pvpstuff.temp_Cstate.beat_CanUload)
                        {
                            buttons[3].IsFlashing =true;
                        }
                      
                    }
                    else
                    {
                        buttons[3].SetLockedAlpha(0.5f);
                    }
                }
                else
                {
                    buttons[3].SetLockedAlpha(0.5f);
                }
            }
            else
            {
                buttons[3].SetLockedAlpha(0.5f);

            }



        }



        public bool LerpOffComplete()
        {
            return lerparray.IsComplete();
        }
        public void LerpOff(int Selected)
        {
            lerparray.LerpOff(0.05f, Selected, 0.4f, 1f, 3.5f);
        }

        public DNGNBUILDBTNTYPE UpdateDungeonBuildMainBTNS(float DeltaTime, Player player)
        {
            // Count is the "nothing pressed" result; if several buttons report a press in one
            // frame, the highest index wins because later ones overwrite RET.
            DNGNBUILDBTNTYPE RET = DNGNBUILDBTNTYPE.Count;
            lerparray.UpdateArrayLerpers(DeltaTime);

            for (int a = 0; a < buttons.Length; a++)
            {
                // The exact comparison with zero means a button ignores input until its lerp has
                // fully reached rest, so buttons that are sliding cannot be pressed.
                if (lerparray.arrayoflerpers[a].Value == 0)
                {
                    if (buttons[a].UpdateTextButton(player, Vector2.Zero, DeltaTime, 0))
                    {
                        RET = (DNGNBUILDBTNTYPE)a;
                    }
                }
            }
            return RET;

        }
        public void DrawDungeonBuildMainBTNS()
        {
            for (int a = 0; a < buttons.Length; a++)
            {

                // A lerp value of 1 draws the button 1024 units right of its place, and 0 draws it
                // in place.
                buttons[a].DrawTextButton(new Vector2(lerparray.arrayoflerpers[a].Value * 1024, 0), 1f);
            }

        }
    }
}
