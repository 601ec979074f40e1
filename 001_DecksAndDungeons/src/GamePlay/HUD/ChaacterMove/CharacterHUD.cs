/*
 * Draws and updates the overlays shown around one unit on the dungeon grid. These are movement
 * arrows, attack targeting, a status and health panel, a marker arrow for pets, and, for enemies,
 * a warning skull that can fade against an elemental status icon. CharacterHUD owns an
 * ArrowCollection, a CharacterStatusHUD and an AttackHUD. It uses ShowingArrows to choose between
 * drawing the move arrows and the attack HUD: SwitchToMove turns the arrows on for player units,
 * and SetUpFromCard turns them off. Drawing happens in two passes. DrawCharacterHUD draws at full
 * alpha, and PostCharacterDrawCharacterHUD draws at 0.4 alpha on a separate sprite batch and also
 * handles the pet arrow and the enemy skull.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Buttons = GalvoVio.Buttons;
using DecksAndDungeons.GamePlay.StatusEffect;
namespace DecksAndDungeons.GamePlay.HUD.ChaacterMove
{
    class CharacterHUD
    {
        /// <summary>
        /// Holds the four move arrows; which of them appear is decided per tile when drawing.
        /// </summary>
        ArrowCollection arrowcollection;
        public CHaracterHUD.Status.CharacterStatusHUD characterstatusHUD;
        public CHaracterHUD.Attacks.AttackHUD attackHUD; 

        /// <summary>
        /// True draws the move arrows and false draws the attack HUD. Only player-team units ever
        /// set this to true.
        /// </summary>
        bool ShowingArrows;
        /// <summary>
        /// Created only for pets and left null for every other unit, so the turn and draw methods
        /// check it before use.
        /// </summary>
        CHaracterHUD.Status.PetArrow petarrow;
        /// <summary>
        /// Created only for units that are not on the player team.
        /// </summary>
        CHaracterHUD.Status.WarningSkull warningskull;
        bool IsPlayerTeam;

        /// <summary>
        /// Assigned only by SetUpSkull, and only for the Forest, Water and Fire elements; for any
        /// other element it stays null and the skull draws alone.
        /// </summary>
        StatusIcon statucicon;
        public CharacterHUD(bool IsPlayerTeamUnit, int SpriteHeight,
            bool IsPet,bool PinkHealthBar ,bool ShortBar)
        {
            
            IsPlayerTeam = IsPlayerTeamUnit;
            // The pet arrow and the warning skull both start inactive; later calls activate them.
            if (IsPet)
            {
                petarrow = new CHaracterHUD.Status.PetArrow(SpriteHeight);
                petarrow.bActive = false;
            }
            if (IsPlayerTeamUnit == false)
            {
                warningskull = new CHaracterHUD.Status.WarningSkull(SpriteHeight);
                warningskull.bActive = false;
            }

            // Player units open in arrow mode; enemy units keep the default false and never show
            // arrows.
            if (IsPlayerTeam)
            {
                ShowingArrows = true;
            }
            arrowcollection = new ArrowCollection();

            characterstatusHUD = new CHaracterHUD.Status.CharacterStatusHUD(IsPlayerTeamUnit, SpriteHeight,  IsPet, PinkHealthBar , ShortBar);
            attackHUD = new CHaracterHUD.Attacks.AttackHUD();

        }
        public void SetUpSkull(int MaxDamage, GamePlay.Characters.AI.AttackMoveCycler attackcycler, ElementType element)
        {
            // Maps each element to a status icon: Forest gives Mould, Water gives Ice and Fire
            // gives Fire. Count, Neutral and any other element leave the icon as it was.
            if(element != ElementType.Count && element != ElementType.Neutral)
            {
                if (element == ElementType.Forest)
                {
                    statucicon = new StatusIcon(MainStatus.Mould, 0, false, false);
                    statucicon.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
                }else if (element == ElementType.Water)
                {
                    statucicon = new StatusIcon(MainStatus.Ice, 0, false, false);
                    statucicon.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
                }else if (element ==ElementType.Fire)
                {
                    statucicon = new StatusIcon(MainStatus.Fire, 0, false, false);
                    statucicon.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
                }
            }
            
            // The skull is set up whatever the element is, so an enemy with no icon still gets its
            // damage warning.
            warningskull.SetUpSkull(MaxDamage, attackcycler , element);
        }
        

        public void ForceHealth(int NewHealth , int Maxhealth)
        {
            characterstatusHUD.ForceHealth(NewHealth, Maxhealth);
        }

        /// <summary>
        /// Restores the plain arrow sprite at the start of a new turn without changing whether
        /// arrows or attacks are showing.
        /// </summary>
        public void SwitchToMoveOnStartNewTurn()
        {
            if (IsPlayerTeam)
            {
                arrowcollection.SetRotation(false);
            }
        }

        public void SwitchToMove(bool IsRotatingOnTheSpot)
        {
            // Ignored for enemy units, whose HUD has no move arrows.
            if (IsPlayerTeam)
            {
                arrowcollection.SetRotation(IsRotatingOnTheSpot);
                ShowingArrows = true;
            }
        }

        /// <summary>
        /// This method and the two after it all mark the pet arrow active once the pet moves, picks
        /// a card or attacks; StartTurn reads that flag.
        /// </summary>
        public void StartMove()
        {
            if (petarrow != null)
                petarrow.bActive = true;
        }

        public void SelectedCard()
        {
            if (petarrow != null)
                petarrow.bActive = true;
        }

        public void StartedAttack()
        {
            if (petarrow != null)
                petarrow.bActive = true;
        }

        /// <summary>
        /// Applies SetAlpha with 0.5 first. A pet arrow still inactive gets a second SetAlpha call
        /// with 0.3 and no colour delay, which replaces the first; an active one keeps the 0.5
        /// alpha and gets a 0.5 colour delay.
        /// </summary>
        public void StartTurn()
        {
            petarrow.SetAlpha(false, 0.5f, 1, 0);

            if (petarrow.bActive == false)
            {
                petarrow.SetAlpha(false, 0.3f, 1, 0);
                petarrow.SetColourDelay(0);
            }
            else
            {
                petarrow.SetColourDelay(0.5f);
            }
        }

        /// <summary>
        /// Choosing a card switches the HUD from move arrows to the attack HUD for the rest of that
        /// action.
        /// </summary>
        public void SetUpFromCard(Deck.Held_Card cardinfo,
            Buttons.DirectionPressed facingthisway,
            Vector2Int CurrentlyOnThisTile, Hero.MonsterRenderer PetMonster)
        {
            ShowingArrows = false;
            attackHUD.SetUpFromCard(cardinfo, facingthisway, CurrentlyOnThisTile , PetMonster);
        }

        public void ResetTargetSelectRepeater()
        {
            attackHUD.ResetTargetSelectRepeater();
        }
        
        /// <summary>
        /// Returns whatever AttackHUD reports for the tap, unchanged.
        /// </summary>
        public bool CheckAttackTaps(Vector2Int TapLocation, Vector2Int CharacterLocation, Player player,
            float DeltaTime ,Hero.MonsterRenderer PetMonster)
        {
           return attackHUD.CheckAttackTaps(TapLocation, CharacterLocation, player, DeltaTime, PetMonster);
        }

        /// <summary>
        /// The skull and pet arrow update only when they exist. The attack HUD and the status HUD
        /// update every frame.
        /// </summary>
        public void UpdateCharacterHUD(float DeltaTime, GamePlay.Characters.Hero.CharacterStatus characterstatus)
        {
            if(warningskull != null)
            {
                warningskull.UpdateWarningSkull(DeltaTime);
            }

            if(petarrow != null)
            {
                petarrow.UpdatePetArrow(DeltaTime);
            }

            attackHUD.UpdateAttackHUD(DeltaTime);
            characterstatusHUD.UpdateCharacterStatusHUD(DeltaTime, characterstatus);
        }

        public List<Vector2Int> GetAllValidAttackLocations(Vector2Int HeroLocation, 
            bool AlsoReturnEmpty = false)
        {
           return  attackHUD.GetAllValidAttackLocations(HeroLocation, AlsoReturnEmpty);
        }

        public List<Vector2Int> GetAllValidAttackLocations_DirectAOE(Vector2Int HeroLocation , Vector2Int TapLocation,
            Buttons.DirectionPressed controllerattackdirection = Buttons.DirectionPressed.None)
        {
            return  attackHUD.GetAllValidAttackLocations_DirectAOE(HeroLocation , TapLocation , controllerattackdirection);
        }
        /// <summary>
        /// Pre-sprite pass. The status panel is hidden while the unit moves. The interaction UI
        /// appears only when requested and only for units that are not pet monsters, drawn at alpha
        /// 1 on pointspritebatch.
        /// </summary>
        public void DrawCharacterHUD(Vector2Int TileLocation, bool ShowInteractionUI, bool IsMoving,
            GamePlay.Characters.AI.EnemyAI aicontroller, SpriteBatch spritebatchForStatus,


            bool IsTakingTurn,
            bool IsPetMonster = false,
            bool DrawAttacksOnLowerSpriteBacth = false)
        {

            if (IsMoving == false)
            {
                characterstatusHUD.DrawCharacterStatusHUD(TileMath.GetTileToWorldSpace(TileLocation), aicontroller, spritebatchForStatus , IsTakingTurn);
            }


            if (ShowInteractionUI)
                if (IsPetMonster == false)
                {
                    if (ShowingArrows)
                    {
                        arrowcollection.DrawArrowCollection(TileLocation,1 , AssetContainer.pointspritebatch);
                    }
                    else
                    {
                        attackHUD.DrawAttackHUD(TileLocation,1, AssetContainer.pointspritebatch, DrawAttacksOnLowerSpriteBacth);
                    }
                }
        }


        


        /// <summary>
        /// Post-sprite pass. Enemies draw their skull and status icon. Other units draw the pet
        /// arrow if they have one, and otherwise draw the interaction UI at 0.4 alpha on
        /// pointspritebatch03.
        /// </summary>
        public void PostCharacterDrawCharacterHUD(Vector2Int TileLocation, bool ShowInteractionUI, bool IsMoving,
            GamePlay.Characters.AI.EnemyAI aicontroller, SpriteBatch spritebatchForStatus, Vector2 MonsterLocation,bool IsEnemy = false)
        {
            if (IsEnemy)
            {
                if(warningskull != null)
                {
                    if (statucicon != null)
                    {
                        // While the skull is visible, the icon and the skull cross-fade: the icon
                        // takes the shared sine lerper value and the skull gets one minus it. For
                        // example, a value of 0.25 draws the icon at 0.25 and the skull at 0.75.
                        if (warningskull.WillDraw())
                        {
                            statucicon.fAlpha = HUDManager.sinLerper.CurrentValue;


                            warningskull.DrawWarningSkull(MonsterLocation,1- statucicon.fAlpha);
                            // Puts the skull's own alpha back to 1 after the faded draw.
                            warningskull.fAlpha = 1;
                        }
                        else
                        {
                            statucicon.fAlpha = 1;
                        }

                        // Lifts the icon's origin so it sits at the point the skull reports for
                        // this monster.
                        statucicon.DrawOrigin.Y = 15;
                        statucicon.vLocation = warningskull.GetDrawLoc(MonsterLocation);
                        statucicon.DrawStatusIcon();
                    }
                    else
                {
                        warningskull.DrawWarningSkull(MonsterLocation);
                    }

                }
                else
                {
                    if (statucicon != null)
                    {

                        statucicon.vLocation = warningskull.GetDrawLoc(MonsterLocation);
                        statucicon.DrawStatusIcon();
                    }
                }


            }
            else
            {
                if (petarrow != null)
                    petarrow.DrawPetArrow(MonsterLocation);
                else
                    if(ShowInteractionUI)
                {
                    if (ShowingArrows)
                    {
                        // The up arrow is skipped in this pass because IsPostDraw is true; the
                        // other three follow the same edge checks as the first pass.
                        arrowcollection.DrawArrowCollection(TileLocation,0.4f, AssetContainer.pointspritebatch03,true);
                    }
                    else
                    {
                        attackHUD.DrawAttackHUD(TileLocation, 0.4f, AssetContainer.pointspritebatch03, false);
                        // Drawn right after the attack HUD in this pass only.
                        GamePlayManager.dungeonlayout.DrawDungeonLayoutManagerDark();
                    }
                }
            }

        }
    }


    /// <summary>
    /// Four move arrows in the order Up, Right, Down, Left. DrawArrowCollection relies on that
    /// index order.
    /// </summary>
    class ArrowCollection
    {
        MoveArrow[] arrows;

        public ArrowCollection()
        {
            arrows = new MoveArrow[4];

            arrows[0] = new MoveArrow(Buttons.DirectionPressed.Up);
            arrows[1] = new MoveArrow(Buttons.DirectionPressed.Right);
            arrows[2] = new MoveArrow(Buttons.DirectionPressed.Down);
            arrows[3] = new MoveArrow(Buttons.DirectionPressed.Left);
        }

        /// <summary>
        /// Rotating mode uses an 18 by 18 sprite with the third colour channel cut to 0.7. Normal
        /// mode uses a 14 by 13 sprite in plain white.
        /// </summary>
        public void SetRotation(bool IsRotating)
        {
            for (int i = 0; i <  arrows.Length; i++)
            {
                if (IsRotating == false)
                {
                    arrows[i].DrawRect = new Rectangle(10, 70, 14, 13);
                    arrows[i].SetAllColours(1, 1, 1f);
                }
                else
                {
                    arrows[i].DrawRect = new Rectangle(52, 192, 18, 18);
                    arrows[i].SetAllColours(1, 1, 0.7f);
                }
            }

        }

        public void DrawArrowCollection(Vector2Int TileLocation, float MasterAlphaMult,
            SpriteBatch spritebatch,bool IsPostDraw = false)
        {
            // Hides all arrows when player movement is blocked by the feature flag.
            if (FeatureFlags.BlockPlayerMovement)
                return;
            

            Vector2 midpoint = TileMath.GetTileToWorldSpace(TileLocation);

            // Each arrow shows only if a neighbouring tile exists in that direction. TopLeft is
            // compared as inclusive and BottomRight as one past the last tile. For example, with
            // TopLeft (0,0) and BottomRight (8,6), tile (7,0) gets neither Up nor Right, only Down
            // and Left.
            if (TileLocation.Y > TileMath.TopLeft.Y)
                if (FeatureFlags.OnlyAllowMoveRight == false)
                    if (IsPostDraw == false)
                    {
                        arrows[0].DrawMoveArrow(midpoint,MasterAlphaMult, spritebatch);
                    }

            // The right arrow ignores OnlyAllowMoveRight, so it is the only arrow left when that
            // flag is set.
            if (TileLocation.X < TileMath.BottomRight.X - 1)
            {
                arrows[1].DrawMoveArrow(midpoint, MasterAlphaMult, spritebatch);

            }

            if (TileLocation.Y < TileMath.BottomRight.Y - 1)
                if (FeatureFlags.OnlyAllowMoveRight == false)
                {
                    arrows[2].DrawMoveArrow(midpoint, MasterAlphaMult, spritebatch);
                }

            if (TileLocation.X > TileMath.TopLeft.X)
            {
                if (FeatureFlags.OnlyAllowMoveRight == false)
                 arrows[3].DrawMoveArrow(midpoint, MasterAlphaMult, spritebatch);
            }
        }
    }
}
