/*
 * Builds one ProjectileInfo per projectile type on first request and caches it. Types that map to
 * an item in the switch reuse that item's sprite and an arcing path. Every other type gets the
 * same thin, straight-flying shot sprite, set to turn toward its heading. The cache is static and
 * filled lazily, so each type always returns the same instance.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.Items;

namespace DecksAndDungeons.GamePlay.Projectiles
{
    /// <summary>
    /// How each projectile flies and looks, built on first use. Thrown things (bombs, traps,
    /// torches, poison) arc and spin and look like what they leave on the floor; shots (arrows,
    /// spears, the blunderbuss) fly straight, faster, turned to face where they go.
    /// </summary>
    class ProjectileData
    {
        /// <summary>
        /// Indexed by ProjectileType; a null entry is a type that has not been asked for yet.
        /// </summary>
        static ProjectileInfo[] projectileinfo;

        internal static ProjectileInfo GetProjectileInfo(ProjectileType projectiletype)
        {
            // One slot for each ProjectileType value from 0 to MonsterSlide.
            if (projectileinfo == null) projectileinfo = new ProjectileInfo[(int)ProjectileType.MonsterSlide + 1];
            if (projectileinfo[(int)projectiletype] == null)
            {
                // ItemType.Count marks a type that is not a thrown item, and it stays so for any
                // type the switch does not list.
                ItemType thrown = ItemType.Count;
                switch (projectiletype)
                {
                    case ProjectileType.Bomb:
                    // Several projectile types share one item look: Bomb and CommonBomb both use
                    // the Bomb item, and all five torch types use the Fire item.
                    case ProjectileType.CommonBomb: thrown = ItemType.Bomb; break;
                    case ProjectileType.NormalBomb: thrown = ItemType.NormalBomb; break;
                    case ProjectileType.RareBomb: thrown = ItemType.RareBomb; break;
                    case ProjectileType.EpicBomb: thrown = ItemType.EpicBomb; break;
                    case ProjectileType.LegendaryBomb: thrown = ItemType.LegendaryBomb; break;
                    case ProjectileType.CommonTrap: thrown = ItemType.CommonTrap; break;
                    case ProjectileType.NormalTrap: thrown = ItemType.NormalTrap; break;
                    case ProjectileType.RareTrap: thrown = ItemType.RareTrap; break;
                    case ProjectileType.EpicTrap: thrown = ItemType.EpicTrap; break;
                    case ProjectileType.LegendaryTrap: thrown = ItemType.LegendaryTrap; break;
                    case ProjectileType.FlamingTorch:
                    case ProjectileType.NormalTorch:
                    case ProjectileType.RareTorch:
                    case ProjectileType.EpicTorch:
                    case ProjectileType.LegendaryTorch: thrown = ItemType.Fire; break;
                    case ProjectileType.PosionBlob: thrown = ItemType.PoisonPuddle; break;
                }

                ProjectileInfo info;
                if (thrown != ItemType.Count)
                {
                    // Thrown types take their sprite rectangle from the item data, so a thrown
                    // bomb looks like the bomb item lying on the floor.
                    info = new ProjectileInfo(ItemData.GetItemInfo(thrown).baseRectangle, PathType.ArkScale, 0, 8f);
                }
                else
                {
                    // Every non-thrown type uses this one 12 by 4 sprite on a straight path.
                    info = new ProjectileInfo(new Rectangle(589, 172, 12, 4), PathType.Linear, 0, 0f, 0f, 1.5f);
                    info.WillRotateToFace = true;
                }
                // The same object is stored and returned on every call, so a caller that changes
                // the info changes it for all later uses of that type.
                projectileinfo[(int)projectiletype] = info;
            }
            return projectileinfo[(int)projectiletype];
        }
    }
}
