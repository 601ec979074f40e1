/*
 * Shows a confirm button with the chosen pet's icon 100 units above it. The panel sits 700 units
 * lower until a pet is chosen, then slides up. Update returns true only once the slide has
 * finished and the button reports a press. Selected holds the pet index to switch to.
 */
using DecksAndDungeons.PVPMainMenu.DungeonBuilder.ArmyPicker;
using Microsoft.Xna.Framework;
using System;

namespace DecksAndDungeons.SelectMonsterInGame
{
    class NextMonsterSummary
    {
        GenericUI.TextButton textbutton;
        GalvoVio.LerpHandler_Float lerper;
        ArmyMonsterIcon monicon;

        public int Selected;

        public NextMonsterSummary()
        {
            textbutton = new GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(988), 250);
            textbutton.vLocation = new Vector2(265, 650);

            lerper = new GalvoVio.LerpHandler_Float();
            // Starts held at 1, so the panel stays 700 units down and the button is ignored until
            // SwitchMonster runs.
            lerper.SetLerp(true, 1, 1, 3, false);
        }

        public void SwitchMonster(int Index, Player player)
        {
            Selected = Index;
            lerper.SetLerp(true, 1, 0, 3, true);
            monicon = new ArmyMonsterIcon(player.petmonsters.pets[Index].monster, player.petmonsters.pets[Index].Skin, -1, 2, true, -1);
        }

        public bool UpdateNextMonsterSummary(Player player, float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // Because of the &&, the button is not updated at all while the panel is still
            // sliding.
            return lerper.Value == 0 && textbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime);
        }

        public void DrawNextMonsterSummary(Vector2 Offset)
        {
            Offset.Y += lerper.Value * 700;

            if (monicon != null)
            {
                monicon.DrawArmyMonsterIcon(textbutton.vLocation + Offset + new Vector2(0, -100));

            }

            textbutton.DrawTextButton(Offset);
        }

        
    }
}
