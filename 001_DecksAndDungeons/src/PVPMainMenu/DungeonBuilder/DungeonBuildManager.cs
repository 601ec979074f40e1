/*
 * Runs the dungeon builder as a small state machine whose states are the main button menu, army
 * picking, room building and uploading, each handled by its own child manager. Every child is
 * created fresh when its state is entered. When army picking or room building reports it is done,
 * or when an upload fails, a new main menu is built so that its flashing and dimmed buttons
 * reflect the changed player data. The close button exists only in the main state. Pressing it
 * either returns true to the caller or, if the player has not uploaded an army, fades straight to
 * level select setup.
 */
using DecksAndDungeons;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder
{
    class DungeonBuildManager
    {

        /// <summary>
        /// Only the child manager that matches this state is updated and drawn; the others may be
        /// null or left over from an earlier visit.
        /// </summary>
        DungeonBuildState state;
        DecksAndDungeons.PVPMainMenu.DungeonBuilder.DNGMN.DNGMainManager dngmanager;
        DecksAndDungeons.PVPMainMenu.DungeonBuilder.ArmyPicker.ArmyPickerManager armypicker;
        DecksAndDungeons.PVPMainMenu.DungeonBuilder.DungeonMaker.DungeonMakerManager dungeonmaker;
        DecksAndDungeons.PVPMainMenu.DungeonBuilder.UploadDungeon.UploadManager uploadmanager;
        CloseButton close;
        /// <summary>
        /// Once this is set, Update does nothing and returns false, so the screen stays frozen
        /// while a fade or the caller takes over.
        /// </summary>
        bool Exiting;


        public DungeonBuildManager(Player player)
        {
            state = DungeonBuildState.Main;
            dngmanager = new DecksAndDungeons.PVPMainMenu.DungeonBuilder.DNGMN.DNGMainManager(player);


            // GoStraightToUpload is a one-shot flag: clearing it here means only this entry skips
            // the main menu and opens the upload screen directly.
            if (player.livestats.GoStraightToUpload)
            {
                player.livestats.GoStraightToUpload = false;
                state = DungeonBuildState.Upload;
                uploadmanager = new DecksAndDungeons.PVPMainMenu.DungeonBuilder.UploadDungeon.UploadManager(player, false);
            }


            close = new CloseButton();

        }


        public bool UpdateDungeonBuildManager(float DeltaTime, Player player)
        {
            if (Exiting == false)
            {
                if (state == DungeonBuildState.Main)
                {
                    if (close != null)
                    {
                        if (close.UpdateCloseButton(Vector2.Zero, player))
                        {
                            // Exiting is set before either branch, so the rest of this frame still
                            // runs but every later frame is skipped.
                            Exiting = true;
                            if (!player.pvpstuff.HasUploadedAnArmy)
                            {
                                Game1.screenfade.BeginFade(true);
                                Game1.SetNextGameState(GAMESTATE.LevelSelectSetUp);

                            }
                            else
                            {
                                return true;
                            }
                        }
                    }

                    // Values not listed in the switch, such as the Count returned when nothing was
                    // pressed, leave the state unchanged.
                    DNGNBUILDBTNTYPE type = dngmanager.UpdateDNGMainManager(DeltaTime, player);
                    switch (type)
                    {

                        case DNGNBUILDBTNTYPE.PickArmy:
                            armypicker = new ArmyPicker.ArmyPickerManager(player);
                            state = DungeonBuildState.PickArmy;
                            break;

                        case DNGNBUILDBTNTYPE.SelectDungeons:
                            dungeonmaker = new DungeonMaker.DungeonMakerManager(player);
                            state = DungeonBuildState.BuildRooms;
                            break;
                        case DNGNBUILDBTNTYPE.UploadThis:
                            state = DungeonBuildState.Upload;
                            uploadmanager = new UploadDungeon.UploadManager(player, false);
                            break;




                    }
                }
                // This is a plain if rather than an else if, so a child created by the switch
                // above gets its first update in the same frame.
                if (state == DungeonBuildState.PickArmy)
                {
                    if (armypicker.UpdateArmyPickerManager(player, DeltaTime))
                    {
                        state = DungeonBuildState.Main;
                        dngmanager = new DecksAndDungeons.PVPMainMenu.DungeonBuilder.DNGMN.DNGMainManager(player);
                    }
                }
                else if (state == DungeonBuildState.BuildRooms)
                {
                    if (dungeonmaker.UpdateDungeonMakerManager(DeltaTime, player))
                    {
                        state = DungeonBuildState.Main;
                        dngmanager = new DecksAndDungeons.PVPMainMenu.DungeonBuilder.DNGMN.DNGMainManager(player);

                    }

                }
                else if (state == DungeonBuildState.Upload)
                {
                    if (uploadmanager.UpdateUploadManager(DeltaTime, player))
                    {

                        // On success the state stays Upload and only the next game state and a
                        // fade are requested; on failure the main menu is rebuilt and shown again.
                        if (uploadmanager.WasSuucess)
                        {
                            Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
                            Game1.screenfade.BeginFade(true);
                        }
                        else
                        {
                            state = DungeonBuildState.Main;
                            dngmanager = new DecksAndDungeons.PVPMainMenu.DungeonBuilder.DNGMN.DNGMainManager(player);

                        }

                    }
                }
            }
            // True is returned only from the close-button path, and only when the player already
            // has an uploaded army.
            return false;

        }
        public void DrawDungeonBuildManager()
        {
            switch (state)
            {
                case DungeonBuildState.Main:

                    // The close button is drawn only in the main state, matching the only state
                    // where it is updated.
                    if (close != null)
                    {
                        close.DrawCloseButton(Vector2.Zero, 1);
                    }
                    dngmanager.DrawDNGMainManager();

                    break;

                case DungeonBuildState.PickArmy:
                    armypicker.DrawArmyPickerManager();
                    break;
                case DungeonBuildState.BuildRooms:
                    dungeonmaker.DrawDungeonMakerManager();
                    break;
                case DungeonBuildState.Upload:
                    uploadmanager.DrawUploadManager();
                    break;
            }



        }
    }
}
