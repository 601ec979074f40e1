/*
 * Keeps a list of short-lived particles that are added through CreateParticles, stepped each frame
 * by UpdateParticleManager and drawn in two passes. Text particles drift upward at a fixed speed,
 * while plain ones leave in a random direction and are pulled down over time. PreCharacterDraw
 * draws only the ground types and DrawParticleManager draws everything else, so each particle is
 * drawn by exactly one of them, with the characters drawn in between.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.Particles
{
    /// <summary>
    /// The battle's particles in world space. A particle with text rises and fades; the others
    /// burst out from where they are made and fall. Each waits out its delay before it shows.
    /// Fire and impact effects rising from the ground are drawn before the characters, the rest
    /// over them.
    /// </summary>
    class ParticleManager
    {
        /// <summary>
        /// State of one particle. Delay counts down first, then Life runs from MaxLife down to
        /// zero.
        /// </summary>
        class Particle
        {
            public ParticleType type;
            public Vector2 Location;
            public Vector2 Velocity;
            public string Text;
            public float Delay;
            public float Rotation;
            public float Life;
            public float MaxLife;
            public Color Colour;
        }

        /// <summary>
        /// A particle is removed only once its Life runs out in UpdateParticleManager, and list
        /// order is also draw order.
        /// </summary>
        List<Particle> particles = new List<Particle>();
        /// <summary>
        /// One shared GameObject is reused to draw every burst particle at that particle's own
        /// location.
        /// </summary>
        GameObject drawer = new GameObject();

        /// <summary>
        /// Makes Count particles at the same point with the same settings. A null Text is treated
        /// as empty, and any non-empty text makes the particle a rising text rather than a burst.
        /// </summary>
        public void CreateParticles(ParticleType type, int Count, Vector2 Location, string Text = "", float Delay = 0f, float Rotation = 0f)
        {
            for (int i = 0; i < Count; i++)
            {
                Particle particle = new Particle();
                particle.type = type;
                particle.Location = Location;
                particle.Text = Text ?? "";
                particle.Delay = Delay;
                particle.Rotation = Rotation;
                particle.Colour = GetColour(type);
                if (particle.Text.Length > 0)
                {
                    // Several texts made together stack upward rather than on top of each other.
                    particle.Location.Y -= i * 8f;
                    // Negative Y is upward here. At 20 units a second for 1.2 seconds a text rises
                    // about 24 units, and the third text made together (i = 2) already starts 16
                    // units above the first.
                    particle.Velocity = new Vector2(0f, -20f);
                    particle.MaxLife = 1.2f;
                }
                else
                {
                    // Each burst particle gets a random direction around the full circle, a speed
                    // of 20 to 60 units a second and a life of 0.5 to 0.8 seconds.
                    float angle = (float)(Game1.Rnd.NextDouble() * Math.PI * 2);
                    float speed = 20f + (float)Game1.Rnd.NextDouble() * 40f;
                    particle.Velocity = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)) * speed;
                    particle.MaxLife = 0.5f + (float)Game1.Rnd.NextDouble() * 0.3f;
                }
                // Life starts full, so the particle is fully opaque when it first shows.
                particle.Life = particle.MaxLife;
                particles.Add(particle);
            }
        }

        public void UpdateParticleManager(float DeltaTime)
        {
            // The list is walked backwards so that RemoveAt does not shift particles still waiting
            // to be visited.
            for (int i = particles.Count - 1; i >= 0; i--)
            {
                Particle particle = particles[i];
                // A delayed particle neither moves nor ages. Life starts counting only after Delay
                // reaches zero or below, and the leftover time from that last step is not carried
                // over.
                if (particle.Delay > 0)
                {
                    particle.Delay -= DeltaTime;
                    continue;
                }
                particle.Life -= DeltaTime;
                if (particle.Life <= 0)
                {
                    particles.RemoveAt(i);
                    continue;
                }
                // Only burst particles feel gravity, at 60 units a second added downward each
                // second. One thrown straight up at 40 comes to a stop after about two-thirds of a
                // second.
                if (particle.Text.Length == 0)
                {
                    particle.Velocity.Y += 60f * DeltaTime;
                }
                particle.Location += particle.Velocity * DeltaTime;
            }
        }

        /// <summary>
        /// Draws only the ground-rising types, which sit beneath the characters.
        /// </summary>
        public void PreCharacterDraw()
        {
            for (int i = 0; i < particles.Count; i++)
            {
                if (IsFromTheGround(particles[i].type))
                {
                    DrawParticle(particles[i]);
                }
            }
        }

        /// <summary>
        /// While a pop-up is open only the burst particles are drawn; their texts would show
        /// through it.
        /// </summary>
        public void DrawParticleManager(bool PopUpIsActive = false)
        {
            for (int i = 0; i < particles.Count; i++)
            {
                // Ground types are skipped here because PreCharacterDraw has already drawn them.
                if (IsFromTheGround(particles[i].type))
                    continue;
                if (PopUpIsActive && particles[i].Text.Length > 0)
                    continue;
                DrawParticle(particles[i]);
            }
        }

        void DrawParticle(Particle particle)
        {
            // Particles still waiting out their delay are not shown.
            if (particle.Delay > 0)
                return;
            // Opacity stays at 1 for the first half of a particle's life and then falls linearly.
            // With MaxLife 1.2 and Life 0.3 the alpha is 0.5.
            float Alpha = MathHelper.Clamp(particle.Life / particle.MaxLife * 2f, 0f, 1f);
            if (particle.Text.Length > 0)
            {
                // Text is drawn in screen space, so its world location is converted first.
                TextFunctions.DrawJustifiedText(particle.Text, Galvovio.WorldOriginandScale.Z * 0.1f, RenderMath.TranslateWorldSpaceToScreenSpace(particle.Location), particle.Colour, Alpha, AssetContainer.CleanFont, AssetContainer.pointspritebatch, true, false);
            }
            else
            {
                // Burst particles are drawn at their world location as the white-pixel rectangle
                // from the sprite sheet, tinted with the particle's colour.
                drawer.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, particle.Location, 2f, particle.Rotation, Game1.WhitePixelRect, Alpha, particle.Colour);
            }
        }

        /// <summary>
        /// These four types are the only ones drawn before the characters.
        /// </summary>
        static bool IsFromTheGround(ParticleType type)
        {
            switch (type)
            {
                case ParticleType.FireFromGround:
                case ParticleType.RootsFromGroundEffect:
                case ParticleType.PurpleFromGroundImpactEffect:
                case ParticleType.WaterSplashFromGroundEffect:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Groups effect types by colour. Any type not listed is white, so rarity-named impacts
        /// such as GreenSwordAttackEffect are drawn white here.
        /// </summary>
        static Color GetColour(ParticleType type)
        {
            switch (type)
            {
                case ParticleType.FireBits:
                case ParticleType.Explosion_Main:
                case ParticleType.ExplosonDelayed:
                case ParticleType.SmallFireExplodeEffect:
                case ParticleType.FireFromGround:
                case ParticleType.RedExplosionImpactEffect:
                    return Color.Orange;
                case ParticleType.HealthPlus:
                case ParticleType.BigHealthPlus:
                case ParticleType.HealthValue:
                case ParticleType.PoisonCure:
                case ParticleType.MouldSpore:
                    return Color.LightGreen;
                case ParticleType.Energy:
                case ParticleType.EnergyValue:
                case ParticleType.Coins:
                case ParticleType.CoinV:
                case ParticleType.ShinyBlingBling:
                    return Color.Gold;
                case ParticleType.XP:
                case ParticleType.XPParticle:
                case ParticleType.BlockedAttack:
                case ParticleType.Absorb:
                    return Color.LightBlue;
                case ParticleType.TookDamage:
                case ParticleType.NewWound:
                case ParticleType.Wounded:
                    return Color.Red;
                case ParticleType.Poisoined:
                case ParticleType.Weaken:
                    return Color.MediumPurple;
            }
            return Color.White;
        }
    }
}
