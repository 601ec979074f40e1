using System.Collections.Generic;

using Microsoft.Xna.Framework;

using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Loading
{
    /// <summary>
    /// The editor's first screen: a button per map in Content/Maps, and one for a new map.
    /// </summary>
    class LoadingSystemManager
    {
        ScreenHeading screenheading;
        TextButton newmap;
        List<TextButton> maps;

        public LoadingSystemManager()
        {
            screenheading = new ScreenHeading("Load Map", 256, false);
            newmap = new TextButton("New Map", 190);
            newmap.vLocation = new Vector2(150, 160);

            maps = new List<TextButton>();
            for (int i = 0; i < Loader.FileNames.Count; i++)
            {
                maps.Add(new TextButton(Loader.FileNames[i], 300));
                maps[i].vLocation = new Vector2(512, 160 + (i * 45));
            }
        }

        /// <summary>
        /// Picking a map names it in DungeditorManager.MapSaveName and sets WantsToLoadStyle; New
        /// Map names a new one (the first MapN not taken) and sets WantsToLeave.
        /// </summary>
        public void UpdateLoadingSystemManager(Player player, float DeltaTime, out bool WantsToLeave, out bool WantsToLoadStyle)
        {
            WantsToLeave = false;
            WantsToLoadStyle = false;

            for (int i = 0; i < maps.Count; i++)
            {
                if (maps[i].UpdateTextButton(player, Vector2.Zero, DeltaTime))
                {
                    DungeditorManager.MapSaveName = Loader.FileNames[i];
                    WantsToLoadStyle = true;
                    return;
                }
            }

            if (newmap.UpdateTextButton(player, Vector2.Zero, DeltaTime))
            {
                int n = 0;
                while (Loader.FileNames.Contains("Map" + n))
                {
                    n++;
                }
                DungeditorManager.MapSaveName = "Map" + n;
                WantsToLeave = true;
            }
        }

        public void DrawLoadingSystemManager()
        {
            screenheading.DrawScreenHeading(new Vector2(150, 80), 1);
            newmap.DrawTextButton(Vector2.Zero);
            for (int i = 0; i < maps.Count; i++)
            {
                maps[i].DrawTextButton(Vector2.Zero);
            }
        }
    }
}
