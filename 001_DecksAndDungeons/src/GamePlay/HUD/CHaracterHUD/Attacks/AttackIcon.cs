/*
 * Marks one tile near a character with a tinted square whose position is always the character's
 * tile plus Offset, and answers tap, blocking and trap queries for that same tile. SetIconType has
 * to run first, since it sets the sprite and colour, activates the icon and creates the oscillator
 * that UpdateAttackIcon advances. SetAsCross or SetAsAOESkull can then add a second sprite,
 * Target, which DrawAttackIcon draws on one of the shared point batches before the icon itself.
 * Taps and draws both resolve the tile as the character's tile plus Offset, so a tile outside the
 * play area is neither tappable nor drawn.
 */
using DecksAndDungeons.Cards;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio.Buttons;
using DecksAndDungeons;
using GalvoVio.Objects;
namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks
{
    class AttackIcon : GalvoVio.GameObject
    {
        /// <summary>
        /// Tile offset from the character; every query and draw adds this to the character's
        /// current tile.
        /// </summary>
        public Vector2Int Offset;
        DualSinOscillator dualsin;
        int Damage = 0;
       Texture2D drawWithThis;
        float SpinSpeed;
        public bool ISCross;
        /// <summary>
        /// Highlight drawn over the icon when a controller has it selected; built once in the
        /// constructor from a 32x32 rect and centred so its centre matches the icon's.
        /// </summary>
        GameObject ControllerTarget;
        int AttackSet = 0;
        public AttackIcon()
        {
            this.ControllerTarget = new GalvoVio.GameObject();
            this.ControllerTarget.DrawRect = new Rectangle(669, 719, 32, 32);
            this.ControllerTarget.SetDrawOriginToCentre();

        }
        /// <summary>
        /// Configures the icon for a card and marks it active. The default tint is (0.8, 0.2, 0.2);
        /// CurePoison gives (0.2, 0.8, 0.2), HealthUp (0.8, 0.2, 0.8) and Energy (0.8, 0.6, 0.1).
        /// The three checks test one value, so at most one override applies.
        /// </summary>
        public void SetIconType(CardClass cardclass,  Vector2Int _Offset,  CardInfo cardinfo)
        {
            drawWithThis = AssetContainer.CardSheet;
            this.Damage = cardinfo.Damage;

            this.DrawRect = cardinfo.CardIconRect;
            // What DrawAttackIcon finally draws is the white-pixel rect from the sprite sheet,
            // stretched by scale 30 about its centre.
            this.DrawRect = Game1.WhitePixelRect;
            this.drawWithThis = AssetContainer.SpriteSheet;
            this.scale = 30.0f;
            this.SetDrawOriginToCentre();
            this.bActive = true;
            this.Offset = new GalvoVio.Vector2Int(_Offset);
            // Each call draws fresh random values between 0.2 and 0.7, so two icons set up the
            // same way still get different oscillators.
            this.dualsin = new DualSinOscillator(MathStuff.getRandomFloat(0.2f,0.7f), MathStuff.getRandomFloat(0.2f, 0.7f), 3, 3);
            float col1=0.8f;
            float col2 = 0.2f;
            SetAllColours(col1,col2,col2);
            this.SetAlpha(0.7f);
            if(cardclass== CardClass.CurePoison)
            {
                SetAllColours(col2, col1, col2);
            }

            if (cardclass == CardClass.HealthUp)
            {
                SetAllColours(col1, col2, col1);
            }
            if (cardclass == CardClass.Energy)
            {
                SetAllColours(col1, 0.6f, 0.1f);
            }
        }
     
        /// <summary>
        /// True only when the icon is active, is not a cross, the tap is not null, and the covered
        /// tile is inside the play area and matches the tap. Example: a character at (4,5) with
        /// Offset (-1,0) accepts a tap that CompareMatches pairs with (3,5).
        /// </summary>
        public bool CheckAttackTaps(Vector2Int TapLocation,  Vector2Int CharacterLocation)
        {
            if (this.bActive && this.ISCross==false && !ReferenceEquals(TapLocation, null))
            {
                if (TileMath.ThisIsInThePlayArea(CharacterLocation + this.Offset))
                {
                    if (TapLocation.CompareMatches(CharacterLocation + this.Offset))
                    {
                       return true;
                    }
                   
                }
            }

            return false;
        }

        /// <summary>
        /// Asks CurrentMapStatus whether the covered tile, CurrentlyOnThisTile plus Offset, is
        /// blocked, passing the flags true, false, false.
        /// </summary>
        public bool CheckIsOverlappingSomething( Vector2Int CurrentlyOnThisTile)
        {
            if(CurrentMapStatus.IsThisBlocked(CurrentlyOnThisTile + this.Offset, true, false, false))
            {
                return true;

            }
            return false;

        }
        /// <summary>
        /// Uses the same tile as CheckIsOverlappingSomething, but asks CurrentMapStatus about a
        /// trap instead.
        /// </summary>
        public bool CheckHasTrap(Vector2Int CurrentlyOnThisTile)
        {
            if (CurrentMapStatus.CheckHasTrap(CurrentlyOnThisTile + this.Offset))
            {
                return true;

            }
            return false;

        }
        /// <summary>
        /// While active, advances the oscillator at 0.8 of DeltaTime and turns the icon by
        /// SpinSpeed per unit of time. dualsin exists only after SetIconType.
        /// </summary>
        public void UpdateAttackIcon(float DeltaTime)
        {
            if (this.bActive)
            {
                this.dualsin.UpdateDualSinOscillator(DeltaTime * 0.8f);
                this.Rotation += this.SpinSpeed * DeltaTime;
            }

        }
        /// <summary>
        /// Turns the icon into a cross. Target gets a white 14x15 sprite at scale 1.5, and ISCross
        /// sends DrawAttackIcon to the cross branch and makes CheckAttackTaps refuse taps.
        /// </summary>
        public void SetAsCross()
        {
            IsTarget = false;
            this.ISCross = true;
          
            this.Target = new GalvoVio.GameObject();

            this.Target.DrawRect = new Rectangle(  29,120,14,15);
           this.Target.scale = 1.5f;
           this.Target.SetAllColours(1.0f, 1.0f, 1.0f);
            Target.SetDrawOriginToCentre();

        }
        /// <summary>
        /// SetAsCross and SetAsAOESkull each set IsTarget and ISCross as a pair, so after either
        /// call at most one is true. Target exists only once one of them has run.
        /// </summary>
        bool IsTarget;
        private GalvoVio.GameObject Target;
        /// <summary>
        /// Turns the icon into a skull marker tinted (1, 0, 0). AttackSet is stored one lower than
        /// passed but not below zero: 2 becomes 1, 0 and 1 both become 0, and a negative value
        /// stays as given.
        /// </summary>
        public void SetAsAOESkull(int _AttackSet=0)
        {
            this.ISCross = false;
            this.IsTarget = true;
            this.AttackSet =_AttackSet;
            this.Target = new GalvoVio.GameObject();

            this.Target.DrawRect = new Rectangle(32, 191, 19, 19);
            this.Target.scale = 1.5f;
            this.Target.SetAllColours(1.0f,0,0);
            Target.SetDrawOriginToCentre();
            if (this.AttackSet > 0)
            {
                this.AttackSet--;
            }
           
        }

        /// <summary>
        /// Draws nothing unless the icon is active and its tile is in the play area and is not a
        /// wall or hole. Skull and cross icons first draw Target on a point batch, using the
        /// lower-numbered batch when DrawAttacksOnLowerSpriteBacth is set. The icon then goes on
        /// spritebatch, followed by the highlight if ControllerSeected is true.
        /// </summary>
        public  void DrawAttackIcon(GalvoVio.Vector2Int TileLocation, float MasterAlphaMult, Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch, int ALPHACYCLE, bool DrawAttacksOnLowerSpriteBacth,bool ControllerSeected)
        {
            if (this.bActive)
            {
                if (TileMath.ThisIsInThePlayArea(TileLocation + this.Offset))
                {
if(this.IsTarget)
                    {
                    }
                    else
                    {
                        MasterAlphaMult *= 1.0f;
                    }
                    // World position of the covered tile; Target and ControllerTarget reuse it so
                    // every layer is placed at the same point.
                    this.vLocation = TileMath.GetTileToWorldSpace(TileLocation + this.Offset);
                    RenderMath.TranslateWorldSpaceToScreenSpace(this.vLocation);
                if(CurrentMapStatus.IsWallOrHole(TileLocation + this.Offset)==false)
                    {
                    if (IsTarget)
                    {
                        this.Target.Rotation = GameFlags.TargetRotation;
                        this.Target.vLocation = this.vLocation;
                        this.Target.scale = 1;
                         this.Target.SetAlpha(1);
                        this.Target.SetAlpha(1);
                        // The skull is drawn twice with scales that always add up to 1.5. With
                        // sinlerp at 0.25, one copy is 1.5 x 0.25 = 0.375 and the other is 1.125,
                        // so as the value moves one copy shrinks while the other grows.
                        this.Target.scale = 1.5f * GameFlags.sinlerp.CurrentValue;
                        SpriteBatch drawBath = AssetContainer.pointBlendBatch04;
                        if (DrawAttacksOnLowerSpriteBacth)
                        {
                            drawBath = AssetContainer.pointBlendBatch02;
                        }
                        this.Target.WorldOffsetDraw(drawBath, AssetContainer.SpriteSheet, this.fAlpha * MasterAlphaMult);
                        this.Target.scale = 1.5f * (1 - GameFlags.sinlerp.CurrentValue);
                        this.Target.WorldOffsetDraw(drawBath, AssetContainer.SpriteSheet, this.fAlpha * MasterAlphaMult);
                    }
                    else if (this.ISCross)
                    {
                        // A cross is drawn once, upright and at scale 1.
                        this.Target.Rotation = 0;
                        this.Target.vLocation = this.vLocation;
                        this.Target.scale = 1;

                        SpriteBatch drawBath = AssetContainer.pointspritebatch05;
                        if (DrawAttacksOnLowerSpriteBacth)
                        {
                            drawBath = AssetContainer.pointspritebatch03;
                        }
                        this.Target.WorldOffsetDraw(drawBath, AssetContainer.SpriteSheet, this.fAlpha * MasterAlphaMult);
                      
                        this.Target.scale = 2.0f * GameFlags.sinlerp.CurrentValue;

                        this.Target.scale = 2.0f * (1-GameFlags.sinlerp.CurrentValue);
                                                                                  
                    }
                    // The icon itself uses the caller's spritebatch and the texture chosen in
                    // SetIconType.
                    base.WorldOffsetDraw(spritebatch, this.drawWithThis, this.fAlpha * MasterAlphaMult);

                    // The selection highlight uses the Interiors sheet and always draws at a fixed
                    // alpha of 0.5, whatever MasterAlphaMult is.
                    if (ControllerSeected)
                    {
                        this.ControllerTarget.fAlpha = 0.5f;
                        this.ControllerTarget.vLocation = this.vLocation;
                        this.ControllerTarget.WorldOffsetDraw(spritebatch, AssetContainer.Interiors, 0.5f);
                    }
                    }
                }
               
                     

            }
        }
      

    }
}
