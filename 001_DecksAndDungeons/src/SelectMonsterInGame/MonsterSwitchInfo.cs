/*
 * Shows a localized text box at (250, 200) and forwards update and draw to it. The box is moved 30
 * units right when the device has a notch on its left side.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.SelectMonsterInGame
{
    class MonsterSwitchInfo
    {
        SimpleTextBox textbox;

        public MonsterSwitchInfo()
        {
            textbox = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(989), 450, true, 3);
            textbox.Location = new Vector2(250, 200);
            // Only a left-side notch shifts it; a right notch leaves X at 250.
            if (GameFlags.HasNotch && !GameFlags.IsNotchRight)
            {
                textbox.Location.X += 30;
            }
        }

        public void UpdateMonsterSwitchInfo(float DeltaTime, Player player)
        {
            textbox.UpdateSimpleTextBox(DeltaTime, player);

        }

        public void DrawMonsterSwitchInfo(Vector2 Offset)
        {
            textbox.DrawSimpleTextBox(Offset);
        }

    }
}
