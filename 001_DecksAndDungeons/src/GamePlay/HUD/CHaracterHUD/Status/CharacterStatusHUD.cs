/*
 * Builds and draws a unit's status display: a translucent frame, an animated health bar, a
 * turns-until-move counter, a pulsing highlight and icons for block, absorb and frozen states.
 * Each frame the caller passes a CharacterStatus to UpdateCharacterStatusHUD, which sets the
 * health bar's target and switches each icon's bActive flag; the draw methods then read those
 * flags. DrawCharacterStatusHUD draws beside a tile in zoom-scaled screen space and reads
 * TurnsTilMove from the AI controller. DrawHealthBar and DrawStatuses instead draw a pixel-scaled
 * layout at a given screen point, and DrawHealthBar shows the counter only after
 * DrawCharacterStatusHUD has stored a count.
 */
using DecksAndDungeons.GamePlay.Characters.AI;
using DecksAndDungeons.GamePlay.Characters.Hero;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;


namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Status
{
    class CharacterStatusHUD
    {
        public HealthBar healthbar;
        MoveCounter movecounter;
        GameObjectNineSlice frame;

        GameObject Red;
        GameObject Exclaim;

        GameObject Block;
        GameObject FrozenOrTrapped;
        int BlockValue;
        GameObject Absorb;
        int SpriteHeight;

        bool IsPet;
        bool PinkHealthBar;
        /// <summary>
        /// -1 means no count has been read yet; DrawHealthBar only draws the move counter once this
        /// is above -1, which happens only after DrawCharacterStatusHUD is given an AI controller.
        /// </summary>
        int TurnsTilMove = -1;
        /// <summary>
        /// IsPlayerTeamUnit picks the second frame sprite, and IsPet turns the pulse highlight
        /// blue.
        /// </summary>
        public CharacterStatusHUD(bool IsPlayerTeamUnit, int _SpriteHeight, bool _IsPet, bool _PinkHealthBar, bool DrawShortBar)
        {
            PinkHealthBar = _PinkHealthBar;
            IsPet = _IsPet;
            SpriteHeight = _SpriteHeight;
            
            healthbar = new HealthBar(PinkHealthBar, DrawShortBar);
            frame = new GameObjectNineSlice(new Rectangle(0, 650, 21, 21), 7);
            if (IsPlayerTeamUnit)
            {
                frame = new GameObjectNineSlice(new Rectangle(22, 650, 21, 21), 7);
            }
            movecounter = new MoveCounter();
            Red = new GameObject();
            // Red is a single white pixel, so its colour comes wholly from SetAllColours and its
            // size from the scale set before each draw.
            Red.DrawRect = Game1.WhitePixelRect;
            Red.SetDrawOriginToCentre();
            Red.SetAllColours(0.5f, 0.2f, 0f);
            Red.SetAlpha(0.5f);
            if (IsPet)
            {
                Red.SetAllColours(0.2f, 0.2f, 0.9f);
            }

            Exclaim = new GameObject();
            Exclaim.DrawRect = new Rectangle(12, 86, 4, 14);
            Exclaim.SetDrawOriginToCentre();

            Block = new GameObject();
            Block.DrawRect = new Rectangle(18, 87, 9, 10);
            Block.SetDrawOriginToCentre();
            Block.bActive = false;

            Absorb = new GameObject();
            Absorb.DrawRect = new Rectangle(28, 87, 9, 10);
            Absorb.SetDrawOriginToCentre();
            Absorb.bActive = false;

            FrozenOrTrapped = new GameObject(Block);
            FrozenOrTrapped.DrawRect = new Rectangle(38, 87, 9, 10);
            FrozenOrTrapped.SetDrawOriginToCentre();
        }

        public void ForceHealth(int NewHealth, int Maxhealth)
        {
            healthbar.ForceHealth(NewHealth, Maxhealth);
        }
        /// <summary>
        /// Must run before the draw methods each frame, since they rely on the bActive flags set
        /// here rather than re-testing the status values.
        /// </summary>
        public void UpdateCharacterStatusHUD(float DeltaTime, CharacterStatus characterstatus)
        {
            healthbar.UpdateHealthBar(DeltaTime, characterstatus.Health, characterstatus.MaxHealth);

            Block.bActive = characterstatus.BlockValue > 0;
            BlockValue = characterstatus.BlockValue;

            Absorb.bActive = characterstatus.Absorb > 0;
            // The frozen icon also shows when FrozenFromIceStatus is set with a turn count of 0,
            // in which case DrawStatuses prints "0" under it.
            FrozenOrTrapped.bActive = characterstatus.FrozenForThisManyTurns > 0 || characterstatus.FrozenFromIceStatus;

        }

        /// <summary>
        /// Packs only the active icons left to right, 11 pixels apart, with each value printed 14
        /// pixels below. For example, with Block inactive and the other two active, Absorb draws at
        /// UICenter and the frozen icon at UICenter.X + 11. UICenter is a struct parameter, so
        /// advancing it does not move the caller's vector.
        /// </summary>
        public void DrawStatuses(SpriteBatch spritebatchForStatus, Vector2 UICenter, CharacterStatus characterstatus)
        {
            float Offset = 11;
            Vector2 TextOffest = new Vector2(1f, 14f);
            if (Block.bActive)
            {
                Block.scale = RenderMath.GetPixelSizeBestMatch(1);
                Block.vLocation = Vector2.Zero;
                Block.Draw(spritebatchForStatus, AssetContainer.SpriteSheet, UICenter);
                TextFunctions.DrawJustifiedText(characterstatus.BlockValue.ToString(), RenderMath.GetPixelSizeBestMatch(1), UICenter + TextOffest, Color.White, 1f, AssetContainer.springFont, spritebatchForStatus, false, false);
                UICenter.X += Offset;
            }
            if (Absorb.bActive)
            {
                Absorb.scale = RenderMath.GetPixelSizeBestMatch(1);
                Absorb.vLocation = Vector2.Zero;
                Absorb.Draw(spritebatchForStatus, AssetContainer.SpriteSheet, UICenter);
                TextFunctions.DrawJustifiedText(characterstatus.Absorb.ToString(), RenderMath.GetPixelSizeBestMatch(1), UICenter + TextOffest, Color.White, 1f, AssetContainer.springFont, spritebatchForStatus, false, false);
                UICenter.X += Offset;
            }
            if (FrozenOrTrapped.bActive)
            {
                FrozenOrTrapped.scale = RenderMath.GetPixelSizeBestMatch(1);
                FrozenOrTrapped.vLocation = Vector2.Zero;
                FrozenOrTrapped.Draw(spritebatchForStatus, AssetContainer.SpriteSheet, UICenter);
                TextFunctions.DrawJustifiedText(characterstatus.FrozenForThisManyTurns.ToString(), RenderMath.GetPixelSizeBestMatch(1), UICenter + TextOffest, Color.White, 1f, AssetContainer.springFont, spritebatchForStatus, false, false);
                UICenter.X += Offset;
            }
        }

        /// <summary>
        /// Enemy bars sit 8 pixels below Location instead of 12; both start 33 pixels to the left,
        /// and the counter goes 28 pixels down.
        /// </summary>
        public void DrawHealthBar(SpriteBatch spritebatchForStatus, Vector2 Location, bool IsEnemy, bool IsThisUnitsTurn)
        {
            float Offset = 12;
            if (IsEnemy)
            {
                Offset = 8;
            }

            healthbar.DrawHealthBarNoText(Location + new Vector2(-33, Offset), spritebatchForStatus);
            if (TurnsTilMove > -1)
            {
                movecounter.DrawPCMoveCounter(Location + new Vector2(-33, 28), TurnsTilMove, spritebatchForStatus, IsThisUnitsTurn);
            }
        }

        public void DrawCharacterStatusHUD(Vector2 TileCentre, EnemyAI aicontroller, SpriteBatch spritebatchForStatus, bool IsTakingTurn)
        {
            // HPPosition keeps the unshifted tile centre for the pulse highlight, while ff below
            // is pushed down for the frame, bar, counter and icons.
            Vector2 HPPosition = RenderMath.TranslateWorldSpaceToScreenSpace(TileCentre);
            TileCentre = RenderMath.TranslateWorldSpaceToScreenSpace(TileCentre);

            Vector2 ff = TileCentre;
            // Shifts down by a quarter tile, scaled by world zoom (Z) and the vertical screen
            // ratio.
            ff.Y += Galvovio.WorldOriginandScale.Z * TileMath.TileSize * 0.25f * Galvovio.ScreenRatioUpwardsMultiplier.Y;


            frame.scale = Galvovio.WorldOriginandScale.Z;
            frame.fAlpha = 0.3f;
            frame.DrawGameObjectNineSlice(spritebatchForStatus, AssetContainer.SpriteSheet, ff, new Vector2(32f, 16f) * Galvovio.ScreenRatioUpwardsMultiplier * Galvovio.WorldOriginandScale.Z);
            if (aicontroller != null)
            {
                // Stored so that later DrawHealthBar calls can show the same count.
                TurnsTilMove = aicontroller.GetTurnsUntilMove(true);

                // A count of 0 pulses the highlight. Its size grows with WarningPulse, and its
                // alpha is (0.3 + (1 − pulse) × 0.7), multiplied by a fade-in below 0.1. At pulse
                // 0.05 that is 0.965 × 0.5 ≈ 0.48; at 0.5 it is 0.65.
                if (TurnsTilMove == 0)
                {
                    Red.scale = TileMath.TileSize * Galvovio.WorldOriginandScale.Z * HUDManager.WarningPulse * 1.2f;

                    float Alphatoopulse = 1f;
                    if (HUDManager.WarningPulse < .1f)
                    {
                        Alphatoopulse = HUDManager.WarningPulse * 10f;
                    }
                    Red.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, HPPosition, (0.3f + ((1f - HUDManager.WarningPulse) * .7f)) * Alphatoopulse);
                }
                movecounter.DrawMoveCounter(ff, TurnsTilMove, spritebatchForStatus);
            }
            else if (IsPet && IsTakingTurn)
            {
                // Pets have no AI controller, so they get the same pulse only while taking their
                // turn, and no counter.
                Red.scale = TileMath.TileSize * Galvovio.WorldOriginandScale.Z * HUDManager.WarningPulse * 1.2f;

                float Alphatoopulse = 1f;
                if (HUDManager.WarningPulse < .1f)
                {
                    Alphatoopulse = HUDManager.WarningPulse * 10f;
                }
                Red.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, HPPosition, (0.3f + ((1f - HUDManager.WarningPulse) * .7f)) * Alphatoopulse);
            }


            healthbar.DrawHealthBar(ff, spritebatchForStatus);

            if (Block.bActive)
            {
                // Here each icon has a fixed slot at half the frame's scale (x = −8, 6 and 12
                // times the scale), so slots stay put when other icons are hidden, unlike in
                // DrawStatuses.
                Block.scale = frame.scale * .5f;
                Block.vLocation = new Vector2(-8 * frame.scale, -4 * frame.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y);
                Block.Draw(spritebatchForStatus, AssetContainer.SpriteSheet, ff);

            }

            if (Absorb.bActive)
            {
                Absorb.scale = frame.scale * .5f;
                Absorb.vLocation = new Vector2(6 * frame.scale, -4 * frame.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y);
                Absorb.Draw(spritebatchForStatus, AssetContainer.SpriteSheet, ff);

            }
            if (FrozenOrTrapped.bActive)
            {
                FrozenOrTrapped.scale = frame.scale * .5f;
                FrozenOrTrapped.vLocation = new Vector2(12 * frame.scale, -4 * frame.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y);
                FrozenOrTrapped.Draw(spritebatchForStatus, AssetContainer.SpriteSheet, ff);
            }
        }
    }

}
