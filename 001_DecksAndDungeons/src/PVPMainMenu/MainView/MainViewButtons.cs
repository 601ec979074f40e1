/*
 * Builds the column of eight text buttons for the main PVP menu and reports which one was pressed.
 * The buttons are stored by MainPVPModeBTNS value, and that enum is also the return type, with
 * Count meaning "none". The constructor checks tickets, claimable rewards and whether an army was
 * uploaded this event. It uses the results to disable Find Battle, dim buttons, or create a red
 * light marker beside Claim Rewards. That marker also decides whether a Claim Rewards press is
 * reported.
 */
using GalvoVio;
using Localization = GalvoVio.Localization;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;

namespace DecksAndDungeons.PVPMainMenu.MainView
{

    class MainViewButtons
    {
        TextButton[] buttons;

        RedLight redlight;

        public MainViewButtons(Player player)
        {
            // Each enum value used below must map to a distinct index from 0 to 7, because the
            // layout loop reads all eight slots.
            buttons = new TextButton[8];

            buttons[(int)MainPVPModeBTNS.FindBattle] = new TextButton(Localization.Localization.GetText(950), 250f);
            buttons[(int)MainPVPModeBTNS.Leaderboards] = new TextButton(Localization.Localization.GetText(951), 250f);
            buttons[(int)MainPVPModeBTNS.ViewDefence] = new TextButton(Localization.Localization.GetText(967), 250f);
            buttons[(int)MainPVPModeBTNS.Rewards] = new TextButton(Localization.Localization.GetText(952), 250f);
            buttons[(int)MainPVPModeBTNS.BattleRecords] = new TextButton(Localization.Localization.GetText(953), 250f);
            buttons[(int)MainPVPModeBTNS.ClaimRewards] = new TextButton(Localization.Localization.GetText(954), 250f);

            buttons[(int)MainPVPModeBTNS.ProfilePicture] = new TextButton(Localization.Localization.GetText(986), 250f);

            
            buttons[(int)MainPVPModeBTNS.HallOfHeroes] = new TextButton(Localization.Localization.GetText(1171) , 250.0f);


            for (int i = 0; i < buttons.Length; i++)
            {
                // The buttons stack from Y = 160 in steps of 80, in enum order. For example, slot
                // 3 sits at Y = 400.
                buttons[i].vLocation = new Vector2(200.0f, 160 + (80 * i));
            }

            int R = 0;
            // R receives a value from the ticket check but is not read afterwards; only the yes/no
            // result matters here.
            if(!player.pvpstuff.HasPVPTickets(true, player, ref R))
            {
                buttons[(int)MainPVPModeBTNS.FindBattle].Disable(true);
            }

            bool Useless;
            int ShouldBeZero;
            // The red light exists only when an event reward can be claimed. Its presence is
            // tested both when reporting presses and when drawing.
            if(player.pvpstuff.CanClaimAnEventEvent(out Useless,out ShouldBeZero))
            {
                redlight = new RedLight(true);
            }
            else
            {
                // These buttons are only dimmed; Update still reports presses on the View Defence
                // button.
                buttons[(int)MainPVPModeBTNS.ClaimRewards].SetLockedAlpha(0.5f);
            }

            if(!player.pvpstuff.GetHasUploadedArmyThisEvent())
            {
                buttons[(int)MainPVPModeBTNS.ViewDefence].SetLockedAlpha(0.5f);
            }

        }
        public MainPVPModeBTNS UpdateMainViewButtons(Player player, float DeltaTime)
        {
            // Count serves as "no button pressed". If several buttons report a press in one frame,
            // the highest index wins.
            MainPVPModeBTNS ret = MainPVPModeBTNS.Count;

            for(int i = 0; i < buttons.Length; i++)
            {
                if(buttons[i].UpdateTextButton(player, Vector2.Zero, DeltaTime))
                {
                    ret = (MainPVPModeBTNS)i;
                    // A Claim Rewards press is dropped when no red light was created, that is,
                    // when nothing could be claimed at construction time.
                    if(ret == MainPVPModeBTNS.ClaimRewards)
                    {
                        if(redlight==null)
                        {
                            ret = MainPVPModeBTNS.Count;
                        }
                    }
                }
            }

            return ret;
        }
        public void DrawMainViewButtons()
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].DrawTextButton(Vector2.Zero, 1.0f);
                // The red light is drawn 120 units left of the Claim Rewards button, after that
                // button is drawn.
                if (redlight != null)
                {
                    if (i == (int)MainPVPModeBTNS.ClaimRewards)
                    {
                        redlight.DrawRedLight(buttons[i].vLocation + new Vector2(-120.0f, 0.0f));
                    }
                }

            }

        }
    }

}
