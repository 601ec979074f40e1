/*
 * Shows the area an attack sweeps as one translucent sprite pinned to the attacker's tile.
 * SetUpAttackSweepHUD picks the sprite rect and pivot from the attack shape and Range, sets a
 * rotation from the facing, and activates the HUD. DrawAttackSweepHUD then draws it in world space
 * at the attacker's tile, and DrawAttackSweepHUDUX draws the same setup at a given position.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Cards;
using static GalvoVio.Buttons.DirectionPressed;
using GalvoVio.Buttons;

namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks
{
    class AttackSweepHUD : GalvoVio.GameObject
    {
        /// <summary>
        /// Starts inactive, so DrawAttackSweepHUD draws nothing until SetUpAttackSweepHUD has run.
        /// </summary>
        public AttackSweepHUD()
        {

            this.bActive=false;
        }

        public void SetUpAttackSweepHUD(RangeType AttackShape, DirectionPressed facingthisway, int Range, bool DirectAOE, int Index)
        {
           
            this.bActive = true;
            bool DoDirectAOEAttack = false;

            // A direct AOE cross is drawn as a single facing column instead of the cross sprite,
            // and its direction comes from Index further down.
            if(DirectAOE && AttackShape==RangeType.CrossMidHole)
            {
                AttackShape = RangeType.FacingColumn;
                DoDirectAOEAttack = true;
            }
            switch (AttackShape)
            {
                case RangeType.FrontAndSides3Point:
                    this.DrawRect = new Rectangle(0, 378, 96, 64);
                    // Pivot at (48,48): centred across the 96-wide rect and 16 pixels above the
                    // bottom of its 64-pixel height.
                    this.DrawOrigin = new Vector2(48, 48);
                    break;
                case RangeType.CrossMidHole:
                    this.DrawRect = new Rectangle(97, 313, 96, 96);
                    this.SetDrawOriginToCentre();
                    break;
                case RangeType.DiagonalCross:
                    this.DrawRect = new Rectangle(193, 313, 96, 96);
                    this.SetDrawOriginToCentre();
                    break;
                case RangeType.FacingColumn:
                    this.DrawRect = new Rectangle(0, 443, 32, 64);
                    // Column height follows Range: 128 for 4, 96 for 3, and 64 for any other
                    // value, which is 32 more per step.
                    if (Range == 3)
                    {
                        this.DrawRect= new Rectangle(32, 443, 32, 96);
                    }
                    else if (Range == 4)
                    {
                        this.DrawRect = new Rectangle(64, 443, 32, 128);
                    }
                    // The pivot sits 16 pixels below the top centre, so the sprite hangs from that
                    // point and rotates about it.
                    this.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
                    this.DrawOrigin.Y += 16;
                    break;
                case RangeType.Triangle:
                    this.DrawRect = new Rectangle(289, 345, 96, 64);
                    // Triangle rects are 160x96 for Range 3 and 224x128 for Range 4; any other
                    // Range keeps 96x64.
                    if(Range == 3)
                    {
                        this.DrawRect= new Rectangle(385, 313, 160, 96);
                    }
                    else if (Range == 4)
                    {
                        this.DrawRect= new Rectangle(545, 281, 224, 128);
                    }
                    this.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
                    this.DrawOrigin.Y += 16;
                    break;
                // Any other RangeType throws, so callers may only pass the four shapes handled
                // here.
                default: throw new Exception("ihf");
            }

            if (DoDirectAOEAttack)
            {
                // Index replaces the facing passed in: 0 gives Down, 1 Right, 2 Up, and any other
                // value Left.
                if (Index == 0)
                {
                    facingthisway = Down;
                }
                else if (Index == 1)
                {
                    facingthisway = Right;
                }
                else if (Index == 2)
                {
                    facingthisway = Up;
                }
                else 
                {
                    facingthisway = Left;
                }

            }

            // The sprites point up, so Up is 0 degrees and every unlisted direction keeps the
            // existing rotation: Right is +90 degrees, Left -90, Down 180.
            switch (facingthisway)
            {
                case DirectionPressed.Right:
                    this.Rotation = MathHelper.Pi / 2;
                    break;
                case DirectionPressed.Left:
                    this.Rotation = -MathHelper.Pi / 2;
                    break;
                case DirectionPressed.Down:
                    this.Rotation = MathHelper.Pi;
                    break;
                case DirectionPressed.Up:
                    this.Rotation = 0;
                    break;
                default: break;

            }

        }

        public  void DrawAttackSweepHUD( Vector2Int AttackerLocation, float MasterAlphaMult, Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch, bool ISMaxAlpha)
        {
            if (this.bActive)
            {
                // Alpha is 0.3 when ISMaxAlpha is set and 0.1 otherwise, then multiplied by
                // MasterAlphaMult; for example 0.3 with 0.5 gives 0.15.
                this.fAlpha = 0.3f;
                if (!ISMaxAlpha)
                {
                    this.fAlpha = 0.1f;
                }
                this.vLocation = TileMath.GetTileToWorldSpace(AttackerLocation);
            
            base.WorldOffsetDraw(spritebatch, AssetContainer.SpriteSheet, this.fAlpha * MasterAlphaMult);

            }
        }
        /// <summary>
        /// Draws at Location with plain Draw rather than WorldOffsetDraw. It does not check bActive
        /// and reuses whatever fAlpha holds, which DrawAttackSweepHUD last set to 0.3 or 0.1.
        /// </summary>
        public  void DrawAttackSweepHUDUX(Vector2 Location, float MasterAlphaMult, Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch)
        {
            this.Draw(spritebatch, AssetContainer.SpriteSheet, Location, this.fAlpha * MasterAlphaMult);
        }
    }
}
