/*
 * Drives the find-a-battle screen, which either shows the no-tickets screen or starts an opponent
 * search through a RetrievalScreen and waits for its result. When a match is found, a one-time
 * setup adds a Start button and the opponent's profile panel, calls UsePPVP, records the battle
 * through AddDNF and saves the player. A failed or refused search gets a close button instead.
 * Tapping the profile panel opens a view of the opponent's army, which pauses the Start button
 * until the view closes. Pressing Start sets PVP mode and requests the gameplay setup state with a
 * fade, and Update returns true when the player leaves through a close button.
 */
using GalvoVio;
using DecksAndDungeons;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.PVPMainMenu.FindBattle
{
    class BattleFinderManager
    {
        DecksAndDungeons.PVPMainMenu.FindBattle.Retrieving.RetrievalScreen waitscreen;
        TextButton StartBattle;
        LerpHandler_Float lerper;
       /// <summary>
       /// This is fixed in the constructor and chooses which of the two screens Update and Draw use
       /// for the whole life of the object.
       /// </summary>
       public bool HasNoTickets;
        PVPMainMenu.ProgressPanel.ProfilePanel profilepanel;
        NoTickets.NoTicketsManager noticketsmanager;
        ViewArmy.ArmyViewManager OpponentArmyViewer;
        bool IsReadyToFight;
        GenericUI.CloseButton closebutton;
        public BattleFinderManager(Player player)
        {
            // HELPER is passed by ref only to satisfy HasPVPTickets; its value is not read
            // afterwards.
            int HELPER = 0;

            HasNoTickets = false;
            if (player.pvpstuff.HasPVPTickets(false,player, ref HELPER))
            {
                IsReadyToFight = false;
                // Constructing the RetrievalScreen already sends the opponent request, so the
                // search begins as soon as this object exists.
                waitscreen = new DecksAndDungeons.PVPMainMenu.FindBattle.Retrieving.RetrievalScreen(player);
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 1, 0, 3, false);
            }
            else
            {
                HasNoTickets = true;
                noticketsmanager = new NoTickets.NoTicketsManager(player);

            }

        }




        public bool UpdateBattleFinderManager(Player player, float DeltaTime)
        {
            if (HasNoTickets)
            {

                if (noticketsmanager.UpdateNoTicketsManager(DeltaTime, player))
                {
                    return true;
                }
            }
            else
            {
                waitscreen.UpdateRetrievalScreen(DeltaTime, player);
                // IsWaiting is also false when the request was refused up front, so this branch
                // covers both a finished search and one that never started.
                if (!waitscreen.IsWaiting)
                {
                    if (waitscreen.WasSuucess)
                    {
                        // StartBattle doubles as a run-once guard: the counter, record and save
                        // below happen only on the first frame after a successful search.
                        if (StartBattle==null)
                        {
                            player.pvpstuff.LocalBattles++;
                            StartBattle = new TextButton(GalvoVio.Localization.Localization.GetText(731), 200f);
                            StartBattle.vLocation = new Vector2(512, 600);


                            PVPMainMenu.ProgressPanel.MedalType medal = PVPMainMenu.ProgressPanel.MedalType.Count;
                            medal = player.pvpstuff.OpponentCState.GetBestGuessForMedal();



                            profilepanel =
                        new PVPMainMenu.ProgressPanel.ProfilePanel(player.pvpstuff.OpponentCState.Name,
                            player.pvpstuff.OpponentCState.ProfileImage,
                            medal,player.pvpstuff.OpponentCState.RankForThisOpponent,player.pvpstuff.OpponentCState.ScoreForThisOpponent, -1, -1);

                            profilepanel.Location = new Vector2(512, 200);

                            // These run, and the player is saved, as soon as the opponent is
                            // found, before Start is pressed rather than when the battle begins.
                            player.pvpstuff.UsePPVP();
                            player.pvpstuff.battlerecords.AddDNF(player.pvpstuff.OpponentCState, player.pvpstuff.IsRevengeBattle);
                            player.SaveThisPlayer(false, false);

                        }


                    }
                    else if (closebutton==null)
                    {
                        // A failed or refused search shows only a close button, and it is created
                        // once.
                        closebutton = new CloseButton();
                    }
                }
                if (closebutton != null)
                {
                    if (closebutton.UpdateCloseButton(Vector2.Zero,player))
                    {
                        return true;
                    }
                }
                // While the army viewer is open it takes all input; the profile panel, the Start
                // button and its slide lerp are not updated.
                if (OpponentArmyViewer!=null)
                {


                    if (OpponentArmyViewer.UpdateArmyViewManager(player,DeltaTime))
                    {
                        OpponentArmyViewer = null;
                    }
                }
                else  if (StartBattle!=null)
                {
                    // A true result from the profile panel opens the opponent's army viewer
                    // instead of handling Start in this frame.
                    if (profilepanel.UpdateProfilePanel(DeltaTime,player,Vector2.Zero))
                    {

                        OpponentArmyViewer = new ViewArmy.ArmyViewManager(player, true);
                    }
                    else
                    {
                        lerper.UpdateLerpHandler(DeltaTime);
                        if (StartBattle.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0) )
                        {
                            // This guards against a second press during the fade: once gameplay
                            // setup is already the next state, further presses do nothing.
                            if (Game1.GetNextGameState()!= GAMESTATE.GamePlaySetUp)
                            {
                                PlayerDir.PlayerLiveStats.GameMode = PlayerDir.GameType.PVP;
                                Game1.screenfade.BeginFade(true);
                                Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
                                // The PVP battle is always set to this fixed dungeon.
                                GameFlags.SelectedDungeon = DungeonTiles.DungeonName._01_TheImpossibleTower;

                            }




                        }
                    }

                }
            
            }
            return false;
        }
        public void DrawBattleFinderManager()
        {
            if (HasNoTickets)
            {


                noticketsmanager.DrawNoTicketsManager();

            }
            else
            {
                if (OpponentArmyViewer != null)
                {
                    OpponentArmyViewer.DrawArmyViewManager();
                    profilepanel.DrawProfilePanel(AssetContainer.pointspritebatch, Vector2.Zero, false);
                    if (StartBattle != null)
                    {
                        // Two offsets add here: the Start button's own slide, plus the viewer's
                        // lerp. A viewer value of 0 shifts the button and wait screen 1024 units
                        // left, and a value of 1 leaves them in place.
                        StartBattle.DrawTextButton(new Vector2(lerper.Value * 1024, 0) + new Vector2((1f - OpponentArmyViewer.lerper.Value) * -1024, 0), 1f);

                    }
                    waitscreen.DrawRetrievalScreen(new Vector2((1f - OpponentArmyViewer.lerper.Value) * -1024, 0));
                }
                else
                {
                    waitscreen.DrawRetrievalScreen(Vector2.Zero);
                    if (StartBattle != null)
                    {
                        StartBattle.DrawTextButton(new Vector2(lerper.Value * 1024, 0), 1f);
                        // Draw resets the panel position every frame, overriding the spot set when
                        // the panel was created; the viewer branch above draws the panel without
                        // touching its location.
                        profilepanel.Location = new Vector2(705, 150);

                        profilepanel.DrawProfilePanel(AssetContainer.pointspritebatch03, Vector2.Zero, false);
                    }


                }
                if (closebutton != null)
                {
                    closebutton.DrawCloseButton(Vector2.Zero, 1, AssetContainer.pointspritebatch03);

                }
            }


        }
    }
}
