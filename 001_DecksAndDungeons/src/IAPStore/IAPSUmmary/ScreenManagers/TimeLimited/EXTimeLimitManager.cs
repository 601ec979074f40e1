/*
 * Lays out the expensive time-limited offer: a column of three reward tiles beside a
 * GiantQantoniumFrame, a TLPortraitFrame and a MonsterSkinns panel. UpdateEX advances the three
 * panels. DrawEXT draws the tiles first and then the panels, in the same order they update.
 */
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using Microsoft.Xna.Framework;
using GalvoVio;
using System.Collections.Generic;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers.TimeLimited
{
    class EXTimeLimitManager
    {
        List<FreeStuffVersion2> freethings;
        GiantQantoniumFrame giantquantonium;
        MonsterSkinns monsterskins;
        TLPortraitFrame portraits;

        public EXTimeLimitManager()
        {
            freethings = new List<FreeStuffVersion2>();
            freethings.Add(new FreeStuffVersion2(RewardType.Pill, 15, 180, 0.55f));
            freethings.Add(new FreeStuffVersion2(RewardType.Merc, 75, 180, 0.55f));
            freethings.Add(new FreeStuffVersion2(RewardType.Coin, 50000, 180, 0.55f));

            // The tiles share X 310 and step down 130 each, so Y is -140, -10 and 120.
            for (int i = 0; i < freethings.Count; i++)
            {
                freethings[i].Location = new Vector2(0, i * 130);
                freethings[i].Location.X = 310;
                freethings[i].Location.Y -= 140;
            }

            giantquantonium = new GiantQantoniumFrame();
            monsterskins = new MonsterSkinns();
            portraits = new TLPortraitFrame();
        }

        public void UpdateEX(float DeltaTime)
        {
            // giantquantonium and monsterskins are null-checked in both methods, so either can be
            // left out; portraits is used directly and must always be set.
            if (giantquantonium != null)
            {
                giantquantonium.UpdateGiantQantoniumFrame(DeltaTime);
            }

            portraits.UpdatePortraitFrame(DeltaTime);

            if (monsterskins != null)
            {
                monsterskins.UpdateMonsterSkinns(DeltaTime);
            }
        }

        public void DrawEXT(Vector2 Offset)
        {
            for (int i = 0; i < freethings.Count; i++)
            {
                freethings[i].DrawFreeStuffVersion2(Offset, AssetContainer.pointspritebatch05, true);
            }

            if (giantquantonium != null)
            {
                giantquantonium.DrawGiantQantoniumFrame(Offset);
            }

            portraits.DrawPortraitFrame(Offset);

            if (monsterskins != null)
            {
                monsterskins.DrawMonsterSkinns(Offset);
            }
        }
    }
}
