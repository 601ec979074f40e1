/*
 * Draws the monolith with white and red flash overlays and, once triggered, a rune effect.
 * StartFlash brings the white overlay up and starts a two-second countdown. When the white reaches
 * full alpha, the red is set full and the white fades back out. The update returns true when the
 * countdown ends. Every draw records the monolith's position for the sky effects.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.TowerIntro.ToweEruption.Monolith
{
    class MonolithRenderer : GalvoVio.GameObject
    {
        GameObject Whiteflash;
        GameObject RedFlash;
        
        float Delay;

        Home_Collection.Storm.RuneManager runes;
        /// <summary>
        /// Static, so the sky objects read it without a reference. It is the zero vector until the
        /// first draw.
        /// </summary>
        internal static Vector2 LastRenderLocation;
        public MonolithRenderer()
        {
            DrawRect = new Rectangle(308, 332, 54, 95);
            DrawOrigin = new Vector2();
            Whiteflash = new GameObject();
            Whiteflash.DrawRect = new Rectangle(356, 253, 50, 81);
            RedFlash = new GameObject();
            RedFlash.DrawRect = new Rectangle(407, 253, 50, 81);
            vLocation = GamePlay.TileMath.GetTileToWorldSpace(new Vector2Int(11, 4));
            Whiteflash.SetAlpha(0);
            RedFlash.SetAlpha(0);
        }

        public bool UpdateMonolithRenderer(float DeltaTime)
        {
            if (runes != null)
            {
                runes.UpdateRuneManager(DeltaTime);
            }
            Whiteflash.UpdateColours(DeltaTime);
            // Relies on fAlpha landing exactly on 1.
            if(Whiteflash.fAlpha == 1)
            {
                RedFlash.SetAlpha(1);
                Whiteflash.SetAlpha(false, 0.2f, 1, 0);
            }
            
            RedFlash.UpdateColours(DeltaTime);

            // Delay is zero until StartFlash, so this returns true once, on the update where the
            // two seconds run out.
            if(Delay > 0)
            {
                Delay -= DeltaTime;
                if(Delay <= 0)
                {
                    return true;
                }
            }
            return false;
        }

        public void StartFlash()
        {
            // Calling this again replaces the rune manager and restarts the countdown.
            runes = new Home_Collection.Storm.RuneManager(0, true, true);
            Delay = 2;
            Whiteflash.SetAlpha(false, 0.1f, 0, 1);
            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.FireMonolith, -0.4f);
        }

        public void DrawMonolithRenderer()
        {
            DrawOrigin = new Vector2(27, 70);
            WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonBG2);
            LastRenderLocation = vLocation;
            Whiteflash.vLocation = vLocation;
            Whiteflash.DrawOrigin = new Vector2(25, 56);
            Whiteflash.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonBG2);
            RedFlash.vLocation = vLocation;
            RedFlash.DrawOrigin = new Vector2(25, 56);
            RedFlash.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonBG2);

            if (runes != null)
            {
                runes.DrawRuneManager();
            }
        }

    }
}
