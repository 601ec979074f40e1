/*
 * Shows one text box describing the monster picked in the tracker selector. Passing
 * CharacterType.Count shows the default text 806 with no monster name.
 */
namespace DecksAndDungeons.Tracker.TrackerScreenUI
{
    using DecksAndDungeons.Characters;
    using DecksAndDungeons.GenericUI;
    using DecksAndDungeons.PlayerDir;
    using Microsoft.Xna.Framework;
    using GalvoVio;
    using GalvoVio.Localization;

    class SelectedMonsterPanel
    {
        SimpleTextBox simplebox;
        public SelectedMonsterPanel(CharacterType charactertype)
        {
            string StringThingy = Localization.GetText(806);

            // Any other type has its enemy display name formatted into text 807.
            if (charactertype != CharacterType.Count)
            {
                StringThingy = string.Format(string.Format(Localization.GetText(807), EnemyData.GetEnemyDisplayName(charactertype)));
            }

            simplebox = new SimpleTextBox(StringThingy, 256, true, 3.0f, true);
            simplebox.Location = new Vector2(886 , 250);

        }

        public void UpdateSelectedMonsterPanel(float DeltaTime, Player player)
        {
            simplebox.UpdateSimpleTextBox(DeltaTime, player);
        }

        public void DrawSelectedMonsterPanel(Vector2 Offset)
        {
            simplebox.DrawSimpleTextBox(Offset);
        }
    }
}
