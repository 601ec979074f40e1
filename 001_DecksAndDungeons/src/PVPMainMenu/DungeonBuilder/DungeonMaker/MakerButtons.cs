/*
 * Shows the room counter and the Randomize and Confirm buttons for the dungeon maker, and reports
 * presses through out flags. After any press, both buttons ignore input until 0.2 seconds have
 * passed.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder.DungeonMaker
{
    class MakerButtons
    {
        GenericUI.TextButton Ranomize;
        SimpleTextBox tbox;
        GenericUI.TextButton Confrim;
       

        float Delay;
        public MakerButtons(int ThisRoom, int TotalRooms)
        {
            Ranomize = new GenericUI.TextButton( Localization.GetText(718), 200);
            // The counter is one-based: ThisRoom 0 of 3 rooms shows 1/3.
            tbox = new GenericUI.SimpleTextBox(Localization.GetText(719)  +" " + (ThisRoom + 1) + "/" + TotalRooms, 800, true, 3, true);

            // The last room gets a different confirm label.
            if (ThisRoom == TotalRooms - 1)
            {
                Confrim =new  GenericUI.TextButton(Localization.GetText(720), 200);
            }
            else
            {
                Confrim = new GenericUI.TextButton(Localization.GetText(721), 200);
            }

            // Starting above 0.2 lets the buttons respond on the first frame.
            Delay = 0.5f;

            Ranomize.vLocation = new Vector2(900, 600);
            Confrim.vLocation = new Vector2(900, 700);

        }
        public void UpdateMakerButtons(Player player,float DeltaTime, out bool Randomize,out bool Confirm)
        {
            Randomize = false;
            Confirm = false;

            tbox.UpdateSimpleTextBox(DeltaTime,player);

            if (Delay > 0.2f)
            {


                // Both buttons are checked in the same frame, so both flags can be true;
                // DungeonMakerManager checks Randomize first.
                if(Confrim.UpdateTextButton(player, Vector2.Zero,DeltaTime))
                {
                    Delay = 0;
                    Confirm = true;
                }

                if (Ranomize.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                {
                    Delay = 0;
                    Randomize = true;
                }


            }
            else
                Delay += DeltaTime;
        }
        public void DrawMakerButtons(Vector2 Offset)
        {

            tbox.DrawSimpleTextBox(Offset+new Vector2(512,100));
            Confrim.DrawTextButton(Offset);
            Ranomize.DrawTextButton(Offset);
        }

    }
}
