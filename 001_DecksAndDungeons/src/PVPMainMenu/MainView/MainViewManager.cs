/*
 * Drives the main PVP menu view. It combines the button column, a tickets and event-timer display,
 * the player's profile panel, a medal and a rank text box. The constructor checks the daily data,
 * reads the player's medal, rank and score, and composes the rank text once. Each update advances
 * the parts and maps a pressed button to the PVPViewState to switch to, with Count meaning "stay".
 * Once a button has been acted on, the Exiting flag stops any further transition. Drawing slides
 * the medal and rank box horizontally with the profile panel's lerp value.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.PlayerDir.PVP;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
namespace DecksAndDungeons.PVPMainMenu.MainView
{
    class MainViewManager
    {
        MainViewButtons mainbuttons;
        bool Exiting;
        DebugStatus debugstatus;
        ProfilePanel profilepanel;

        LerpHandler_Float lerper;
        Vector2 Location;

        SimpleTextBox tbox;

        PVPMedal pvpmedal;

        TicketsDisplay tciets;

        public MainViewManager(Player player)
        {
            // The daily data is checked before any other part is built, ahead of the tickets
            // display and buttons that read the player's PVP data.
            player.dailydata.CheckNewDaily(player);
            debugstatus = new DebugStatus(false);
            tciets = new TicketsDisplay(player);
            mainbuttons = new MainViewButtons(player);

            int Rank = 0;
            int Score = -1;
            string MyName = player.socialmanager.GetUser().GetMyDisplayNameAsString();
            // Rank and Score are filled in by this call and drive the rank text below. The profile
            // panel is given the last displayed rank and score instead.
            MedalType MT = player.pvpstuff.GetMyMedal(out Rank, out Score, false);

            profilepanel = new ProfilePanel(MyName, player.pvpstuff.MyProfileImage, MT, player.pvpstuff.LastDispalayedLeaderboardRank, player.pvpstuff.LastDispalayedScore);

            pvpmedal = new PVPMedal(MT);
            pvpmedal.vLocation = new Vector2(800.0f, 500.0f);
            pvpmedal.scale = 3.0f;
            lerper = new LerpHandler_Float();
            // This lerp is advanced in Update. Drawing uses the profile panel's own lerp value for
            // the slide-in offset.
            lerper.SetLerp(true, 1.0f, 0.0f, 3.0f);
            Location = new Vector2(775.0f,300.0f);

            // Rank text precedence: the general form is the heading, "~", then the formatted rank,
            // for example rank 5 fills 968 with 5. Rank 1 uses its own text, a rank of 0 or below
            // shows the score instead, and the Enlightened medal replaces all of these with a
            // win-count text.
            string RankText = Localization.GetText(1063) +"~" + string.Format(Localization.GetText(968), Rank);
            if (Rank == 1)
            {
                RankText = Localization.GetText(1063) + "~" + Localization.GetText(969);
            }
            if(Rank<=0)
            {
                RankText = Localization.GetText(1063) + "~" + string.Format(Localization.GetText(1064),Score);
            }
            if (MT == MedalType.Enlightened)
            {
                RankText = string.Format(Localization.GetText(970), player.pvpstuff.GetLocalWins(true));

            }

            tbox = new SimpleTextBox(RankText, 400.0f, false, 3.0f,true);
        }
        public PVPViewState UpdateMainViewManager(Player player, float DeltaTime)
        {
            debugstatus.UpdateDebugStatus(player);
            tciets.UpdateTicketsDisplay(player, DeltaTime);
     

            MainPVPModeBTNS What = mainbuttons.UpdateMainViewButtons(player, DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);

            profilepanel.UpdateProfilePanel(DeltaTime, player,Location);

            // Exiting latches after the first press. Later frames return Count even if a button is
            // pressed again, so only one state change is requested.
            if (What != MainPVPModeBTNS.Count && !Exiting)
            {
                Exiting = true;
                switch (What)
                {
                    case MainPVPModeBTNS.FindBattle:
                        return PVPViewState.BattlHunt;
                    case MainPVPModeBTNS.Leaderboards:
                        return PVPViewState.LeaderBoard;
                    case MainPVPModeBTNS.ViewDefence:
                        return PVPViewState.BuildDungeon;
                    case MainPVPModeBTNS.Rewards:
                        return PVPViewState.ViewRewards;
                    case MainPVPModeBTNS.ClaimRewards:
                        return PVPViewState.ClaimRewards;
                    case MainPVPModeBTNS.BattleRecords:
                        return PVPViewState.BattleRecords;
                    case MainPVPModeBTNS.ProfilePicture:
                        return PVPViewState.ProfilePicture;
                    case MainPVPModeBTNS.HallOfHeroes:
                        return PVPViewState.HallOfHeroes;
                    default:
                        return PVPViewState.Count;
                }
            }
            return PVPViewState.Count;
        }
        public void DrawMainViewManager()
        {
            mainbuttons.DrawMainViewButtons();
            tciets.DrawTicketsDisplay();

            profilepanel.DrawProfilePanel(AssetContainer.pointspritebatch, Location,false);
            // The medal is re-anchored 150 units, scaled, below the panel location each frame,
            // then both medal and text box are shifted right by lerp value times 1024. A value of
            // 1 puts them a full 1024-unit screen width away, and 0 puts them in place.
            pvpmedal.vLocation = Location + new Vector2(0.0f,150.0f*Galvovio.UltraWideSreenUpwardsMultiplier);
            pvpmedal.DrawPVPMedal(new Vector2(profilepanel.lerper.Value * 1024.0f, 0.0f));

            tbox.DrawSimpleTextBox(pvpmedal.vLocation + new Vector2(profilepanel.lerper.Value * 1024.0f, 120.0f*Galvovio.UltraWideSreenUpwardsMultiplier));

            debugstatus.DrawDebugStatus();


        }
    }
}
