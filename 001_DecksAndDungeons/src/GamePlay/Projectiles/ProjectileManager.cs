/*
 * Keeps a pool of projectiles that grows as needed, and reuses an inactive one before creating a
 * new one. LaunchProjectile returns the launched instance to the caller. UpdateProjectileManager
 * and DrawProjectileManager step and draw every pooled projectile, whether active or not.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using GalvoVio;
using System.Collections.Generic;
#endregion


namespace DecksAndDungeons.GamePlay.Projectiles
{
    class ProjectileManager
    {
        #region Variables

        /// <summary>
        /// Entries are never removed. Inactive ones are relaunched instead, so the list grows only
        /// when every entry is active at launch time.
        /// </summary>
        private List<Projectile> projectiles;
        #endregion
        #region Initialisation
        /**Constructor*/
        public ProjectileManager()
		{
            projectiles = new List<Projectile>();
        }
        #endregion

        /// <summary>
        /// Launches a Projectile
        /// Is effected by ProjectileType
        /// </summary>
        /// <param name="TargetTile">Tile to aim at</param>
        public Projectile LaunchProjectile(Vector2 startLocation, Vector2Int TargetTile, ProjectileType projectiletype)
        {

            // The first inactive entry is used. For example, with entries [active, inactive,
            // inactive], index 1 is relaunched and returned.
            for (int i = 0; i < projectiles.Count; i++)
            {
                if (!projectiles[i].Active)
                {
                    projectiles[i].LaunchProjectile( startLocation, TargetTile, ProjectileData.GetProjectileInfo(projectiletype));
                    return projectiles[i];
                }
            }

            // Reached only when the list is empty or all entries are active, so the pool grows by
            // one.
            Projectile _projectile = new Projectile();
            _projectile.LaunchProjectile( startLocation, TargetTile, ProjectileData.GetProjectileInfo(projectiletype));
            projectiles.Add(_projectile);
            return _projectile;
        }

        public void UpdateProjectileManager(float DeltaTime)
        {
            for (int i = 0; i < projectiles.Count; i++)
            {
                projectiles[i].UpdateProjectile(DeltaTime);
            }

        }

        public void DrawProjectileManager()
        {
            for (int i = 0; i < projectiles.Count; i++)
            {
                projectiles[i].DrawProjectile();
            }
        }

    }
}
