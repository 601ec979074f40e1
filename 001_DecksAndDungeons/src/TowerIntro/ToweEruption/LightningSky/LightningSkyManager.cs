/*
 * Runs the red lightning-sky build-up: a dark overlay, two growing circles, tinted overlays, 600
 * rays, 300 white streaks, rising particles, a lens flare and runes. A two-second wait ends with a
 * thunder sound, after which time runs at double speed. About 1.15 real seconds later the update
 * requests a white flash once and returns true. The draw re-centres everything on the monolith's
 * last drawn position each frame. The runes are ticked through UpdateRunesSkyManager, separately
 * from the main update.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using DecksAndDungeons.TitleScreen;
using GalvoVio;
using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.TowerIntro.ToweEruption.LightningSky
{
    class LightningSkyManager
    {
        GenericUI.BlackOut blackne;
        Home_Collection.Storm.RuneManager runemanager;
        GenericUI.BlackOut blackout;
        GenericUI.BlackOut blackout2;

        float LocalTimer;

        public bool HasStartedLastFlash;

        List<LightningPiece> lightningpieces;
        float SPEED;
        
        Vector2 VSCALE;
        GalvoVio.GameObject Cicle;
        GalvoVio.GameObject Cicle2;
        float Circle2Timer;

        float PMU;

        List<BigWhite> bigwhites;

        Effects.LensFlare.LensFlareManager lensflares;

        Effects.LensFlare.Flare myflare;
        public LightningSkyManager()
        {
            blackne = new GenericUI.BlackOut(768);
            blackne.SetAlpha(false, 1, 0, 0.4f);
            FlareTimer = 2;
            CenterPoint = GamePlay.TileMath.GetTileToWorldSpace(new Vector2Int(11, 4));
            blackout = new GenericUI.BlackOut(768);
            blackout.SetAllColours(new Vector3(0.5f, 0, 0));
            blackout.SetAlpha(false, 0.5f, 0, 1);

            blackout2 = new GenericUI.BlackOut(768);
            blackout2.SetAllColours(new Vector3(0.5f, 0, 0));
            blackout2.SetAlpha(false, 0.5f, 0, 0.4f);

            lightningpieces = new List<LightningPiece>();

            // A fixed seed, so the rays' starting rotations repeat from run to run.
            Random rnd = new Random(85);

            for (int i = 0; i < 100 * 6; i++)
            {
                lightningpieces.Add(new LightningPiece(i, rnd));
            }
            SPEED = 1;

            Cicle = new GalvoVio.GameObject();
            Cicle.DrawRect = new Rectangle(227, 203, 128, 128);
            Cicle.SetDrawOriginToCentre();
            Cicle.fAlpha = 0.5f;
            Cicle.SetAllColours(0, 0, 0);
            Cicle.scale = 0;
            Cicle.vLocation = CenterPoint;

            // The second circle is copied from the first and recoloured white. It stays at scale 0
            // until Circle2Timer passes 1.4.
            Cicle2 = new GalvoVio.GameObject(Cicle);
            Cicle2.SetAllColours(1, 1, 1);

            bigwhites = new List<BigWhite>();
            for (int i = 0; i < 300; i++)
            {
                bigwhites.Add(new BigWhite(i));
            }

            myflare = new Effects.LensFlare.Flare("FLARE", new Vector3(0.8f, 0.6f, 0), 1, 1);
            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ChimeOne);

            runemanager = new Home_Collection.Storm.RuneManager(0, true, false);
        }

        public void UpdateRunesSkyManager(float DeltaTime)
        {
            runemanager.UpdateRuneManager(DeltaTime);
        }

        float FlareTimer;
        Vector2 CenterPoint;
        public bool UpdateLightningSkyManager(float DeltaTime, out bool StartWhiteFlash)
        {
            blackne.UpdateColours(DeltaTime);

            StartWhiteFlash = false;
            // The first two seconds only count down in real time. The thunder plays once, on the
            // update where the timer crosses zero.
            if(FlareTimer > 0)
            {
                FlareTimer -= DeltaTime;
                if(FlareTimer <= 0)
                {
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.BackwardsThunder);
                }
            }
            else
            {
                // Everything below runs in doubled time. The 2.3 threshold on LocalTimer is
                // therefore about 1.15 real seconds, and the 1.4 threshold for the white circle
                // about 0.7.
                DeltaTime *= 2;
                // PMU climbs from 0 to 1 in half a real second, is clamped at 1, and is passed to
                // the particle draw.
                if (PMU < 1)
                {
                    PMU += DeltaTime;
                    if (PMU > 1)
                    {
                        PMU = 1;
                    }
                }
                Circle2Timer += DeltaTime;
                if (Circle2Timer >= 1.4f)
                {
                    Cicle2.scale += DeltaTime * 12;
                }

                DecksAndDungeons.TitleScreen.TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime*3, true);

                // SPEED starts at 1, grows with elapsed time, and scales the time passed to each
                // ray.
                SPEED += DeltaTime * 1;
                blackout.UpdateColours(DeltaTime);
                blackout2.UpdateColours(DeltaTime);

                for (int i = 0; i < lightningpieces.Count; i++)
                {
                    lightningpieces[i].UpdateLightningPiece(DeltaTime * SPEED);
                }

                Cicle.scale += DeltaTime * 2;

                LocalTimer += DeltaTime;
                // Fires once, because HasStartedLastFlash stops later updates from reporting
                // again. This update returns before the white streaks are ticked.
                if (LocalTimer > 2.3f && !HasStartedLastFlash)
                {
                    StartWhiteFlash = true;

                    HasStartedLastFlash = true;
                    return true;
                }
                for (int i = 0; i < bigwhites.Count; i++)
                {
                    bigwhites[i].UpdateBigWhite(DeltaTime);
                }
            }
            return false;
        }

        public void DrawLightningSkyManager()
        {
            // Reads the monolith's position from its last draw, so MonolithRenderer should be
            // drawn before this each frame.
            CenterPoint = DecksAndDungeons.TowerIntro.ToweEruption.Monolith.MonolithRenderer.LastRenderLocation + new Vector2(0, 0 - (65 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            Cicle.vLocation = CenterPoint;
            blackne.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch03);
            Cicle.WorldOffsetDraw(AssetContainer.pointspritebatch03, AssetContainer.DungeonBG2);
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointBlendBatch04);
            Cicle2.WorldOffsetDraw(AssetContainer.pointspritebatch03, AssetContainer.DungeonBG2);
            blackout2.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch03);

            for (int i = 0; i < lightningpieces.Count; i++)
            {
                lightningpieces[i].DrawLightningPiece();
            }

            for (int i = 0; i < bigwhites.Count; i++)
            {
                bigwhites[i].DrawBigWhite();
            }

            DecksAndDungeons.TitleScreen.TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointBlendBatch04, PMU);

            // The flare is placed in screen space, converted from the world-space centre.
            myflare.CentreLocation = RenderMath.TranslateWorldSpaceToScreenSpace(CenterPoint);
            myflare.DrawFlare();

            runemanager.DrawRuneManager();
        }
    }
}
