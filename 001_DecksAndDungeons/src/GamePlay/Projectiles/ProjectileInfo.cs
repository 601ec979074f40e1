/*
 * Bundles the draw and motion settings for one projectile type: source rectangle, path kind, frame
 * count, rotation speed, animation delay and speed multiplier. The texture always comes from
 * AssetContainer.DungeonSheet.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace DecksAndDungeons.GamePlay.Projectiles
{
    class ProjectileInfo
    {
        public Rectangle DrawRect;
        public PathType pathtype;  

        public int Frames;
        public Texture2D DrawTex;
        public float RotationSpeed;


        /// <summary>
        /// Set to 1.4 only for ArkScale paths. Other paths leave it at the float default of zero.
        /// </summary>
        private float MaxScale;

        public bool WillRotateToFace; 
        public float AnimationDelay;
        public float SpeedMultiplier;

        public ProjectileInfo(Rectangle _DrawRect, PathType _pathtype, int _Frames = 0, float _RotationSpeed = 0, float _AnimationDelay = 0, float _SpeedMultiplier = 1)
        {

            AnimationDelay = _AnimationDelay;
            SpeedMultiplier = _SpeedMultiplier;


            DrawTex = AssetContainer.DungeonSheet;
            DrawRect = _DrawRect;
            pathtype = _pathtype;
            Frames = _Frames;
            RotationSpeed = _RotationSpeed;
            pathtype = _pathtype;
            if(pathtype == PathType.ArkScale)            
                MaxScale = 1.4f;            
        }
    }
}
