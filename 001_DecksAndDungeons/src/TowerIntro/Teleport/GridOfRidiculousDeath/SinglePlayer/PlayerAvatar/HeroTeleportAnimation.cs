/*
 * Plays the hero's seven-frame teleport strip from the Tower sheet. It runs forwards when leaving,
 * and backwards after a half-second wait when arriving. The owner calls
 * UpdateHeroTeleportAnimation each frame until it returns true, and passes the hero's position to
 * DrawHeroTeleportAnimation. The update steps Frame and moves DrawRect.X; the draw only renders
 * frames 0 to 6.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.Audio;



namespace DecksAndDungeons.TowerIntro.Teleport.GridOfRidiculousDeath.SinglePlayer.PlayerAvatar
{
    class HeroTeleportAnimation : GalvoVio.GameObject
    {
        /// <summary>
        /// Source rectangle of frame 0. Frames sit side by side with a one-pixel gap, so frame n
        /// starts at X = 25 * n.
        /// </summary>
        Rectangle ForwardBaseRect;
        int TotaleFramesInForwardsAnimation;

        float FrameTimer;

        public int Frame;
        public int FrameIncrem;

        float StartDelay;
        float EndDelay;

        public HeroTeleportAnimation(bool TeleportAway, float Delay = 0)
        {
            ForwardBaseRect = new Rectangle(0, 301, 24, 84);
            DrawRect = ForwardBaseRect;
            TotaleFramesInForwardsAnimation = 7;
            SetDrawOriginToCentre();
            DrawOrigin.Y -= 30;
            scale = 2;
            SetDrawOriginToPoint(DrawOriginPosition.Bottom);

            StartDelay = 0;
            if (TeleportAway)
            {
                FrameIncrem = 1;
            }
            else
            {
                FrameIncrem = -1;
                StartDelay = 0.5f;
                // Arrival starts on the last frame, 6, whose source X is 25 * 6 = 150.
                Frame = TotaleFramesInForwardsAnimation - 1;
                DrawRect.X = ForwardBaseRect.X + ((ForwardBaseRect.Width + 1) * Frame);
                
            }
        }

        



        public bool UpdateHeroTeleportAnimation(float DeltaTime)
        {
            // An update that counts the start delay down does not animate; frame steps begin on
            // the following call.
            if (StartDelay > 0)
            {
                StartDelay -= DeltaTime;
            }
            else
            {


                if (Frame < TotaleFramesInForwardsAnimation && Frame >= 0)
                {
                    FrameTimer += DeltaTime;
                    // Each frame lasts just over 0.033 s. The timer resets to zero rather than
                    // carrying the surplus over.
                    if (FrameTimer > 0.033f)
                    {
                        FrameTimer = 0;
                        Frame += FrameIncrem;
                        // In reverse, the first step (6 to 5) plays the return sound, and stepping
                        // past frame 0 to -1 plays the start sound.
                        if (FrameIncrem < 0)
                        {
                            if (Frame == TotaleFramesInForwardsAnimation - 2)
                            {
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.Teleport_Return);
                            }
                            else if (Frame < 0)
                            {
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.TeleportStart);
                            }
                        }
                        else
                        {
                            // Going forwards, frame 1 plays the start sound and frame 4 plays the
                            // go sound.
                            if (Frame == 1)
                            {
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.TeleportStart);
                            }
                            else if (Frame == TotaleFramesInForwardsAnimation - 3)
                            {
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.Teleport_Go);
                            }
                        }
                        // This also runs when the frame has just left the 0..6 range (7 or -1);
                        // the draw skips those frames.
                        DrawRect.X = ForwardBaseRect.X + ((ForwardBaseRect.Width + 1) * Frame);
                    }
                }
                // Forward play finishes only after the frame passes 6 and a further second has
                // built up in EndDelay. Reverse play finishes on the same update that steps to -1.
                if (FrameIncrem > 0)
                {
                    if (Frame >= TotaleFramesInForwardsAnimation)
                    {
                        EndDelay += DeltaTime;
                        if (EndDelay > 1)
                        {
                            return true;
                        }
                    }
                }
                else if (Frame < 0)
                {
                    if (FrameIncrem < 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false only while the start delay is still counting down, and true from then on,
        /// including after the animation ends.
        /// </summary>
        public bool BlockCharacterDraw()
        {
            if (StartDelay > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Draws nothing during the start delay or once the frame is outside 0..6, so no sprite
        /// shows during the wait after forward play.
        /// </summary>
        public void DrawHeroTeleportAnimation(Vector2 Locations)
        {
            if (StartDelay > 0)
            {
                return;
            }
            vLocation = Locations;
            if (Frame < TotaleFramesInForwardsAnimation && Frame >= 0)
            {
                WorldOffsetDraw(AssetContainer.pointspritebatch05, AssetContainer.Tower);
            }
        }
    }
}
