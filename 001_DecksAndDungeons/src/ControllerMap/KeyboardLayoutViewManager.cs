/*
 * Builds one DescriptionString for each key the player has bound and lays them out in two columns.
 * The label comes from KeyBindingsManager, using the binding's index as the action. Update and
 * draw just walk the list, shifting every entry up by 50 pixels when drawn.
 */
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using System.Collections.Generic;

namespace DecksAndDungeons.ControllerMap
{
    class KeyboardLayoutViewManager
    {
        List<DescriptionString> descandkey;


        public KeyboardLayoutViewManager(Player player)
        {
            descandkey = new List<DescriptionString>();
            
            int x = 0;
            // The index i is both the slot in KeyUsed and the KeyboardActions value, so the array
            // order must follow the enum order.
            for(int i = 0;i < player.userkeybindings.KeyUsed.Length; i++)
            {
                descandkey.Add(new DescriptionString(player.userkeybindings.KeyUsed[i], KeyBindingsManager.GetKeyboardActionsToString((PlayerDir.InputBinding.KeyboardActions)i)));
                // Since x rises with i, entries 0–6 go in the left column at X 256 and the rest in
                // the right column at X 768, where the rows start again. For example, i = 9 gives
                // X 768 and row 2, with Y = 250·R + 2·50·U.
                if (x < 7)
                {
                    descandkey[x].vLocation = new Vector2(256, 250 * Galvovio.ScreenRationReductionMultiplier.Y + (x * (50 * Galvovio.ScreenRatioUpwardsMultiplier.Y)));
                    x++;
                }
                else
                {
                    descandkey[x].vLocation = new Vector2(768, 250 * Galvovio.ScreenRationReductionMultiplier.Y + ((x - 7) * (50 * Galvovio.ScreenRatioUpwardsMultiplier.Y)));
                    x++;
                }
            }


        }

        public void UpdateKeyboardLayoutViewManager(Player player,float DeltaTime)
        {
            for(int i = 0;i < descandkey.Count; i++)
            {
                descandkey[i].UpdateDescriptionString();
            }
        }
        public void DrawKeyboardLayoutViewManager(Vector2 Offset, SpriteBatch spritebatch)
        {
            for (int i = 0; i < descandkey.Count; i++)
            {
                // Every entry is drawn 50 pixels higher than its stored position, plus the
                // caller's slide offset.
                descandkey[i].DrawDescriptionString( new Vector2(0,-50) + Offset,spritebatch);
            }
        }
    }
}
