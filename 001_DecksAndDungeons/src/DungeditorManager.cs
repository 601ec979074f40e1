/*
 * Top level of the dungeon editor: owns the fog, the painting screen and the load and save
 * screens, and switches between them with a state value. Each frame the fog updates and draws
 * before whichever screen is active. From the load screen, leaving opens a fresh painting screen,
 * while choosing to load opens one that reads the map named by MapSaveName.
 */
using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad;
using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Loading;
using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving;
using DecksAndDungeons.Fog;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using GalvoVio;
using GalvoVio.Input;

namespace DecksAndDungeons
{
    class DungeditorManager
    {
        DungeonEditorState dungeoneditorstate;

        DrawDungeonManager drawdungeonmanager;

        FogManager fogmanager;

        LoadingSystemManager loadingsystemmanager;
        SavingSystemManager savesystemmanager;

        /// <summary>
        /// Shared with DrawDungeonManager, which reads it for its heading and for the Content/Maps
        /// path when loading.
        /// </summary>
        internal static string MapSaveName;

        internal static int DungeonStyle;
        internal static int DungeonSubStyle;

        public DungeditorManager(ContentManager Content)
        {
            Loader.GetAllFiles(Content);

            // The state is set to DrawRoom and then to Load, so construction ends on the load
            // screen. The painting manager built here is replaced whichever way the load screen
            // exits.
            dungeoneditorstate = DungeonEditorState.DrawRoom;
            fogmanager = new FogManager(false);
            drawdungeonmanager = new DrawDungeonManager(false);

            dungeoneditorstate = DungeonEditorState.Load;
            loadingsystemmanager = new LoadingSystemManager();
        }

        public void UpdateDungeditor(Player player, float DeltaTime)
        {
            fogmanager.UpdateFogManager(DeltaTime);

            switch (dungeoneditorstate)
            {
                case DungeonEditorState.DrawRoom:
                    drawdungeonmanager.UpdateDrawDungeonManager(player, DeltaTime);
                    break;

                case DungeonEditorState.Load:
                    // WantsToLeave is checked first, so it wins if both flags are set.
                    loadingsystemmanager.UpdateLoadingSystemManager(player, DeltaTime, out bool WantsToLeave, out bool WantsToLoadStyle);
                    if (WantsToLeave == true)
                    {
                        dungeoneditorstate = DungeonEditorState.DrawRoom;
                        drawdungeonmanager = new DrawDungeonManager(false);
                    }
                    else if (WantsToLoadStyle == true)
                    {
                        dungeoneditorstate = DungeonEditorState.DrawRoom;
                        // Passing true makes the new painting manager load the map named by
                        // MapSaveName.
                        drawdungeonmanager = new DrawDungeonManager(true);
                    }
                    break;

                case DungeonEditorState.Save:
                    savesystemmanager.UpdateSavingSystemManager(player, DeltaTime);
                    break;
            }
        }

        public void DrawDungeditor()
        {
            fogmanager.DrawFogManager();

            switch (dungeoneditorstate)
            {
                case DungeonEditorState.DrawRoom:
                    drawdungeonmanager.DrawDrawDungeonManager();
                    break;

                case DungeonEditorState.Load:
                    loadingsystemmanager.DrawLoadingSystemManager();
                    break;

                case DungeonEditorState.Save:
                    savesystemmanager.DrawSavingSystemManager();
                    break;
            }
        }
    }
}
