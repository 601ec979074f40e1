/*
 * Lays out the cheaper time-limited offer: three reward tiles, plus signs after the first two
 * tiles, and a FreeSpear panel. Only the spear animates, so UpdateChTimeLimitManager advances just
 * that. DrawChTimeLimitManager draws the tiles, then the plus signs, then the spear.
 */
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;
using System.Collections.Generic;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers.TimeLimited
{
    class ChTimeLimitManager
    {
        List<FreeStuffVersion2> freethings;
        FreeSpear freespear;

        GonkyBar gbar;
        GameObject PlusButton;
        GameObject PlusButton2;
        public ChTimeLimitManager(Player player)
        {
            freethings = new List<FreeStuffVersion2>();
            freethings.Add(new FreeStuffVersion2(RewardType.Q, 1200, 180, 0.7f));
            freethings.Add(new FreeStuffVersion2(RewardType.Pill, 3, 180, 0.7f));
            freethings.Add(new FreeStuffVersion2(RewardType.Coin, 10000, 180, 0.7f));
            
            // Each tile ends at X = 70 + 125 * i and Y = 130 * i - 140, giving (70, -140), (195,
            // -10) and (320, 120), a diagonal run.
            for (int i = 0; i < freethings.Count; i++)
            {
                freethings[i].Location = new Vector2(0, i * 130);
                freethings[i].Location.X = 310;
                freethings[i].Location.X = (int)((70) + (125 * i));
                freethings[i].Location.Y -= 140;
            }

            freespear = new FreeSpear(player);

            gbar = new GonkyBar(true, false, "");

            PlusButton = new GameObject();
            PlusButton.DrawRect = new Rectangle(65, 844, 13, 13);

            PlusButton2 = new GameObject();
            PlusButton2.DrawRect = new Rectangle(65, 844, 13, 13);

            PlusButton.scale = 2f;
            PlusButton2.scale = 2f;

            
            // Each plus sign sits 90 to the right of its tile, at (160, -140) and (285, -10). This
            // is set after the loop so it reads the final tile positions.
            PlusButton.vLocation = freethings[0].Location + new Vector2(90, 0);
            PlusButton2.vLocation = freethings[1].Location + new Vector2(90, 0);

            PlusButton2.SetDrawOriginToCentre();
            PlusButton.SetDrawOriginToCentre();

        }

        public void UpdateChTimeLimitManager(float DeltaTime)
        {
            freespear.UpdateFreeSpear(DeltaTime);
        }

        public void DrawChTimeLimitManager(Vector2 Offset)
        {
            for (int i = 0; i < freethings.Count; i++)
            {
                freethings[i].DrawFreeStuffVersion2(Offset, AssetContainer.pointspritebatch05, true);
            }

            // Both plus signs come from the card sheet, while the tiles and the spear pick their
            // own textures.
            PlusButton.Draw(AssetContainer.pointspritebatch05, AssetContainer.CardSheet, Offset);
            PlusButton2.Draw(AssetContainer.pointspritebatch05, AssetContainer.CardSheet, Offset);

            freespear.DrawFreeSpear(Offset);
        }
    }
}
