/*
 * Builds one row of sprites for the event monster list player.even.skn. Each entry gets a base
 * renderer at scale 2.5, a skin-2 renderer at scale 4 shifted by (50, 50), and a green tick. A
 * monster not yet defeated is blacked out. A skin that is not owned is blacked out and half-faded,
 * loses its tick and clears HasAll. Update animates every pair, and Draw draws each pair followed
 * by its tick below the skin sprite.
 */
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using GalvoVio;

namespace DecksAndDungeons.EventSkin.SkinsDisplay
{
    class SkinDisplayManager
    {
        List<SimpleEnemyRenderer> enemyrenderers;

        List<SimpleEnemyRenderer> enemySkinrenderers;

        List<GreenTick> ticks;

        public bool HasAll;

        public SkinDisplayManager(Player player)
        {
            enemySkinrenderers = new List<SimpleEnemyRenderer>();
            enemyrenderers = new List<SimpleEnemyRenderer>();
            ticks = new List<GreenTick>();
            HasAll = true;
            // An empty list triggers CheckEvent once. If the list is still empty, nothing is built
            // and HasAll stays true.
            if (player.even.skn.Count == 0)
            {
                player.even.CheckEvent(player);
            }
            for (int z = 0; z < player.even.skn.Count; z++)
            {
                ticks.Add(new GreenTick());
                ticks[z].bActive = true;
                enemyrenderers.Add(new SimpleEnemyRenderer((Characters.CharacterType)player.even.skn[z], WillAnimate: true ,Skin:0, LookingUp: false));
                enemySkinrenderers.Add(new SimpleEnemyRenderer((Characters.CharacterType)player.even.skn[z], WillAnimate: true, Skin: 2, LookingUp: false));

                // Each skn value is used directly as an index into HasDefeatedThisMonster and
                // PetSkins, so it must be in range for both.
                if (player.petmonsters.HasDefeatedThisMonster[player.even.skn[z]] == false)
                {
                    enemyrenderers[z].SetAllColours(0, 0, 0);
                    enemySkinrenderers[z].SetAllColours(0, 0, 0);
                    enemySkinrenderers[z].SetAlpha(0.5f);

                }
                if (player.petmonsters.PetSkins[player.even.skn[z]].HasThisSkin( 2) == false)
                {
                    HasAll = false;
                    ticks[z].bActive = false;
                    enemySkinrenderers[z].SetAllColours(0, 0, 0);
                    enemySkinrenderers[z].SetAlpha(0.5f);
                }
                enemyrenderers[z].scale = 2.5f;

                enemySkinrenderers[z].scale = 4f;





             // X is z * 200 + 480 and Y is 330. For example, z = 2 gives a base sprite at (880,
             // 330) and its skin sprite at (930, 380).
             enemyrenderers[z].vLocation = new Vector2(z * 200, 330);

                enemyrenderers[z].vLocation.X += 480; ;

    
            enemySkinrenderers[z].vLocation = enemyrenderers[z].vLocation + new Vector2(50, 50);

       }
        }

        public void UpdateSkinDisplayManager(float DeltaTime)
        {
            // All three lists are filled together in the constructor, so using the skin list's
            // count is valid for all of them.
            for (int z = 0; z < enemySkinrenderers.Count; z++)
            {
                enemySkinrenderers[z].UpdateSimpleEnemyRenderer(DeltaTime);
                enemyrenderers[z].UpdateSimpleEnemyRenderer(DeltaTime);
            }
        }

        public void  DrawSkinDisplayManager()
        {
            for (int z = 0; z < enemySkinrenderers.Count; z++)
            {
                enemyrenderers[z].DrawSimpleEnemyRenderer(Vector2.Zero, AssetContainer.pointspritebatch05);
                enemySkinrenderers[z].DrawSimpleEnemyRenderer(Vector2.Zero, AssetContainer.pointspritebatch05);
               if (ticks[z].bActive == true)
                {
                    // The tick's downward offset of 90 is scaled by
                    // ScreenRatioUpwardsMultiplier.Y, matching the tap bounds used by the
                    // renderers.
                    ticks[z].DrawGreenTick(AssetContainer.pointspritebatch05, enemySkinrenderers[z].vLocation + new Vector2(0, 90 *Galvovio.ScreenRatioUpwardsMultiplier.Y));
                }
            }
        }
    }
}
