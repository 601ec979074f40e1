/*
 * Shows one text box naming where the map was saved. The constructor reads
 * DungeditorManager.MapSaveName once, so this screen must be built after that name is set. A later
 * change to the name is not shown.
 */
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving
{
    /// <summary>
    /// The editor's save screen: says where the map went.
    /// </summary>
    class SavingSystemManager
    {
        SimpleTextBox savedto;

        public SavingSystemManager()
        {
            savedto = new SimpleTextBox("Saved to Content/Maps/" + DungeditorManager.MapSaveName, 400, true, 2f);
        }

        public void UpdateSavingSystemManager(Player player, float DeltaTime)
        {
            savedto.UpdateSimpleTextBox(DeltaTime, player);
        }

        public void DrawSavingSystemManager()
        {
            savedto.DrawSimpleTextBox();
        }
    }
}
