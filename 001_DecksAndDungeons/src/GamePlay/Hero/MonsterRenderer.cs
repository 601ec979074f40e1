/*
 * Ties one creature on the dungeon grid to its sprite, its CharacterHUD and its AttackAnimator,
 * and carries game effects from the status object to the screen. SetNewGridLocation claims tiles
 * in CurrentMapStatus, and for wider footprints in TargetFinder, at the moment a move starts.
 * UpdateMonsterRenderer then slides vLocation between the old and new tile and commits the move
 * when the lerp reaches 1. DoDamage, GiveHealth and the other effect methods apply changes through
 * the shared CharacterStatus and PlayerLiveStats and queue particle text. The local IsDead flag
 * decides whether updating and drawing continue. DrawMonsterRenderer lets an active attack
 * animation replace the normal sprite and HUD.
 */
using System;
using System.Collections.Generic;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay.AttackPattern;
using DecksAndDungeons.GamePlay.Characters;
using DecksAndDungeons.GamePlay.Characters.AI;
using DecksAndDungeons.GamePlay.Characters.Hero;
using DecksAndDungeons.GamePlay.HUD.SwitchMonster;
using DecksAndDungeons.GamePlay.Items.IComponents;
using DecksAndDungeons.GamePlay.Hero.AtackAnim;
using DecksAndDungeons.GamePlay.HUD;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.levelUp;
using DecksAndDungeons.GamePlay.HUD.ChaacterMove;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Localization;

namespace DecksAndDungeons.GamePlay.Hero
{
    /// <summary>
    /// This is the guy that handles the renderer/hud/attack animations for a creature
    /// </summary>
    class MonsterRenderer : AnimatedGameObject
    {
        /// <summary>
        /// Counts this unit's actions and movements for the current turn. IsTurnComplete,
        /// HasActionsLeft and the HUD drawing all read it.
        /// </summary>
        public TurnStatus turnstatus;

        /// <summary>
        /// Supplies the directional source rectangles (Base_Down, Base_Up, Base_Left, Base_Right)
        /// and HasFullRotation used when choosing DrawRect.
        /// </summary>
        public CharacterInfo Ref_characterinfo;
        public CharacterType charactertype;

        /// <summary>
        /// The tile the unit is logically standing on. During a move it keeps the old tile until
        /// the lerp finishes, while CurrentTileStatus already points at the destination.
        /// </summary>
        public Vector2Int CurrentlyOnThisTile;
        /// <summary>
        /// The destination of a move. It differs from CurrentlyOnThisTile only while a slide is in
        /// progress.
        /// </summary>
        public Vector2Int MovingToThisTile;
        /// <summary>
        /// Drives the slide between tiles. Its Value runs from 0 to 1, and the move is committed
        /// only when it is exactly 1.
        /// </summary>
        LerpHandler_Float MovementLerper;

        public AttackAnimator attackanimator;

        public CharacterHUD characterHUD;

        /// <summary>
        /// True from the start of an animated move until the lerp completes. It gates IsBusy,
        /// HasFinishedCurrentAction and IsTurnComplete.
        /// </summary>
        bool IsMoving = false;

        public DirectionPressed FacingThisWay = DirectionPressed.Up;

        /// <summary>
        /// Set by PlayHeroPassOutAnimation. While it is true, Rotate is ignored, the animation
        /// keeps updating after death, and alpha is forced to 1 when drawing.
        /// </summary>
        public bool PlayingHeroDeathAnimation = false;

        public bool IsPlayerCharacter;

        public bool IsPet;
        /// <summary>
        /// Element used for pet behaviour. It stays ElementType.Count for the Hero type, which has
        /// no enemy data entry.
        /// </summary>
        public ElementType PET_element;
        public bool IsFlipped;

        /// <summary>
        /// The map tile record that currently holds this renderer. It is null before the first
        /// placement and is replaced as soon as a move is requested.
        /// </summary>
        private TileStatus CurrentTileStatus;

        /// <summary>
        /// Separate from the CharacterStatus health. Once set, animation, HUD and movement updates
        /// stop, and the sprite is drawn only until its alpha reaches 0.
        /// </summary>
        bool IsDead;
        public CharacterStatus Ref_characterstatus;
        public bool DeathHasBeenRecorded = false;
        public int ThisSkn;

        public Texture2D thistexture;

        public bool IsShiny;
        /// <summary>
        /// Countdown in seconds to the next sparkle burst for shiny units. It is reset to a random
        /// 0.2 to 0.8 each time it runs out.
        /// </summary>
        float ShinyTime;

        /// <summary>
        /// Only created for player-controlled Hero units. It stays null otherwise, and every use
        /// checks for null.
        /// </summary>
        LevelUpEffect leveluphud;

        public AttackValues Ref_AttackvaluesForPVPEnemy;
        public Vector2 FlipVector = new Vector2(-1, 1);

        public FootPrintSize_AndPathFinding pathfindingtype;

        /// <summary>
        /// Skin 0 is the base look. Any higher skin marks the unit shiny and takes its starting
        /// DrawRect from the skin's own character info.
        /// </summary>
        public MonsterRenderer(CharacterInfo _characterinfo, CharacterType _charactertype, bool _IsPlayerCharacter, CharacterStatus characterstatus, bool IsPlayersPet, int Skin = 0, bool PinkHealthBar = false, FootPrintSize_AndPathFinding _pathfindingtype = FootPrintSize_AndPathFinding.Normal)
        {
            pathfindingtype = _pathfindingtype;
            ThisSkn = Skin;
            thistexture = CharacterData.GetThisTexture(_charactertype, Skin);

            IsDead = false;

            Ref_characterstatus = characterstatus;
            
            turnstatus = new TurnStatus();
            IsPlayerCharacter = _IsPlayerCharacter;

            // ElementType.Count marks no element. Only non-Hero types look up a real element from
            // enemy data.
            PET_element = ElementType.Count;
            if (_charactertype != CharacterType.Hero)
            {
                PET_element = DecksAndDungeons.GData.EnmyDta.GetEnemy(_charactertype).Element;
            }

            // The HUD gets the sprite height for placement and a flag for whether max health
            // exceeds 99.
            characterHUD = new CharacterHUD(_IsPlayerCharacter, _characterinfo.Base_Down.Height, IsPlayersPet, PinkHealthBar, characterstatus.MaxHealth > 99);
            Ref_characterinfo = _characterinfo;
            charactertype = _charactertype;
            DrawRect = Ref_characterinfo.Base_Down;
            
            if (Skin > 0)
            {
                IsShiny = true;
                DrawRect = CharacterData.GetCharacterInfo(CharacterData.GetSkin(charactertype, Skin)).Base_Down;
            }

            SetDrawOriginToPoint(DrawOriginPosition.Centre);
            // Nudges the draw origin two pixels up from the centre, which moves the drawn sprite
            // down by the same amount.
            DrawOrigin.Y -= 2;
            MovementLerper = new LerpHandler_Float();
            FacingThisWay = DirectionPressed.Up;

            attackanimator = new AttackAnimator();
            DeathHasBeenRecorded = false;

            // Starts a looping idle animation at 0.2 seconds per frame. SetRotationFromDirection
            // later replaces it with a four-frame loop when the sprite supports facings.
            SetUpSimpleAnimation(EnemyData.GetIdleFrames(charactertype), 0.2f);

            // Only a player-controlled Hero gets a level-up effect. Pets and enemies leave
            // leveluphud null.
            if (IsPlayerCharacter && !IsPet && _charactertype == CharacterType.Hero)
            {
                leveluphud = new LevelUpEffect();
            }
        }

        public void SetUpSkull(int MaxDamage, AttackMoveCycler attackcycler, ElementType element)
        {
            characterHUD.SetUpSkull(MaxDamage, attackcycler, element);
        }

        public void Weaken()
        {
            // The particle is spawned before the counter rises. Each call adds exactly one level
            // of weakness.
            GamePlayManager.particlemanager.CreateParticles(ParticleType.Weaken, 1, vLocation, Localization.GetText(448), 0);
            Ref_characterstatus.Weakened++;
        }

        public void ForceHealthOnNewDungeon(int NewHealth)
        {
            Ref_characterstatus.Health = NewHealth;
            // Sets health directly without damage or heal effects, and keeps the HUD bar in step
            // with the new value.
            characterHUD.ForceHealth(NewHealth , Ref_characterstatus.MaxHealth);
        }

        public void ForceEndTurn()
        {
            // Cancels a running attack animation first, so the animator does not keep running
            // after the turn status has been closed.
            if (attackanimator.IsActive())
            {
                attackanimator.ForceCancelAttack(this);
            }
            turnstatus.ForceEndTurn();
        }

        public void MakeFluffy(float PercentLessDamage)
        {
            Ref_characterstatus.MakeFluffy(PercentLessDamage);
        }

        /// <summary>
        /// Turns the unit toward an attack target. Vertical difference is checked first, so a
        /// diagonal target from (0,0) to (2,1) faces Down rather than Right.
        /// </summary>
        public void SetRotationDuringAttack(Vector2 Start, Vector2 end)
        {
            // A zero-width right-facing rectangle means the sprite has no directional frames. In
            // that case the facing is left as it is.
            if (Ref_characterinfo.Base_Right.Width > 0)
            {
                if (Start.Y < end.Y) FacingThisWay = DirectionPressed.Down;
                else if (Start.Y > end.Y) FacingThisWay = DirectionPressed.Up;
                else if (Start.X < end.X) FacingThisWay = DirectionPressed.Right;
                else if (Start.X > end.X) FacingThisWay = DirectionPressed.Left;

                SetRotationFromDirection();
            }
        }

        /// <summary>
        /// Sets the facing with no checks, even during the hero death animation, unlike Rotate.
        /// </summary>
        public void FroceSetRotation(DirectionPressed direction)
        {
            FacingThisWay = direction;
            SetRotationFromDirection();
        }

        public void StartPetMonsterTurn()
        {
            characterHUD.StartTurn();
        }

        public void PlayAttackAnimation(Vector2Int targetlocation, AttackInfo attackinfo, AttackValues _attackvalues, Characters.Specials.SpecialController _specialcontroller = null)
        {
            // Only this single-target overload adds the fire element for a fire pet. Calls that go
            // straight to the list overload do not get it.
            if (IsPet && PET_element == ElementType.Fire)
            {
                _attackvalues.AddFireElement(true);
            }
            // Wraps the single target in a one-item list so both overloads share the same attack
            // path.
            List<Vector2Int> multiTarget = new List<Vector2Int>();
            multiTarget.Add(targetlocation);

            PlayAttackAnimation(multiTarget, attackinfo, _attackvalues, _specialcontroller);
            
        }

        public void PlayAttackAnimation(List<Vector2Int> targetlocations, AttackInfo attackinfo, AttackValues _attackvalues, Characters.Specials.SpecialController specialcontroller = null)
        {
            // The turn status is told about the attack before the animator starts. FireImpact on
            // the status is cleared for every new attack.
            turnstatus.StartAttackAnimation();
            Ref_characterstatus.FireImpact = 0;
            attackanimator.BeginAttack(targetlocations, attackinfo, this, _attackvalues, specialcontroller);
        }

        public void SetUpFromCard(Deck.Held_Card cardinfo, MonsterRenderer PetMonster)
        {
            characterHUD.SetUpFromCard(cardinfo, FacingThisWay, CurrentlyOnThisTile, PetMonster);
        }

        public void ResetTargetSelectRepeater()
        {
            characterHUD.ResetTargetSelectRepeater();
        }

        /// <summary>
        /// Its in a lame place but its fiiine
        /// </summary>
        /// <returns></returns>
        public bool CheckAttackTaps(Vector2Int TapLocation, Player player , float DeltaTime, MonsterRenderer PetMonster)
        {
            // Passes this unit's current tile as the attack origin. The HUD decides whether the
            // tap selects an attack.
            return characterHUD.CheckAttackTaps(TapLocation, CurrentlyOnThisTile, player , DeltaTime, PetMonster);
        }

        public void SwitchToMoveOnStartNewTurn()
        {
            characterHUD.SwitchToMoveOnStartNewTurn();
        }

        public void SwitchToMove(bool IsRotatingOnTheSpot)
        {
            characterHUD.SwitchToMove(IsRotatingOnTheSpot);
        }

        public void Revive()
        {
            // Clears only the local dead flag. Health is not restored here.
            IsDead = false;

            // Only the player's own hero undoes the pass-out animation. Pets and enemies only get
            // their flag cleared and the tile re-linked.
            if (IsPlayerCharacter && !IsPet)
            {
                PlayingHeroDeathAnimation = false;
                // Restarts from frame 0 and restores the directional rectangle and the looping
                // four-frame animation that PlayHeroPassOutAnimation replaced.
                Frame = 0;
                thistexture = AssetContainer.Interiors;
                SetRotationFromDirection();
                IsAnimating = true;
                PlayOnlyOnce = false;

                PStats.TotalRevivesUsed++;
            }

            // Re-links the unit to the tile it was on when it died. This needs CurrentTileStatus
            // to still be set.
            CurrentTileStatus.SetMonsterRenderer(this);
        }

        public void GiveHealth(int healthToGive, bool IsFromPetSkill = false)
        {
            // A heal that came from a pet skill is not reported to the pet powers again. Other
            // heals on player units are.
            if (IsPlayerCharacter && !IsFromPetSkill)
            {
                PlayerLiveStats.petpowers.GiveHealth(healthToGive, IsPet);
            }


            // The particle count is clamped to 10 to 25. A heal of 3 shows 10 particles, a heal of
            // 18 shows 18, and a heal of 40 shows 25.
            GamePlayManager.particlemanager.CreateParticles(ParticleType.HealthPlus, MathHelper.Clamp(healthToGive,10,25), vLocation);

            // The status may change healthToGive by reference. The value after this call decides
            // which text is shown below.
            Ref_characterstatus.GiveHealth(ref healthToGive);


            // After the status call, -1 and 0 each get their own fixed text. Any other value is
            // formatted into the heal message, so the amount shown is the one the status actually
            // reported.
            if (healthToGive == -1)
            {
                GamePlayManager.particlemanager.CreateParticles(ParticleType.HealthValue, 1, vLocation, Localization.GetText(235));
            }
            else if (healthToGive == 0)
            {
                GamePlayManager.particlemanager.CreateParticles(ParticleType.HealthValue, 1, vLocation, Localization.GetText(449));
            }
            else
            {
                GamePlayManager.particlemanager.CreateParticles(ParticleType.HealthValue, 1, vLocation, string.Format(Localization.GetText(450), healthToGive));
            }
        }
            
        public void Wound(int _WoundValue)
        {
            Ref_characterstatus.Wound(_WoundValue, vLocation);
        }

        public void FreezeOrTrap(int TurnsToFreeze)
        {
            // Every freeze or trap also applies one level of Weaken before the freeze turns are
            // added.
            Weaken();
            Ref_characterstatus.FreezeOrTrap(TurnsToFreeze);
        }

        public void GiveXP(int XP)
        {
            PlayerLiveStats.BNSXP(XP);
            GamePlayManager.particlemanager.CreateParticles(ParticleType.XP, 1, vLocation, string.Format(Localization.GetText(451), XP));
            GamePlayManager.particlemanager.CreateParticles(ParticleType.XPParticle, 10, vLocation, string.Format(Localization.GetText(451), XP));
        }

        /// <summary>
        /// Energy is a player-wide pool in PlayerLiveStats, so only the player's Hero can add to
        /// it. Calls for pets or enemies do nothing.
        /// </summary>
        public void GiveEnergy(int EnergyToGive, bool Blok = false)
        {
            if (IsPlayerCharacter && charactertype == CharacterType.Hero)
            {
                PlayerLiveStats.gnrg(EnergyToGive, vLocation,Blok);
            }
        }

        public void Rotate(DirectionPressed newdirection)
        {
            // A hero playing its pass-out animation keeps its current facing and frames.
            if (PlayingHeroDeathAnimation)
            {
                return;
            }

            FacingThisWay = newdirection;
            // Rotating counts as a movement for the turn status, even though the unit stays on its
            // tile.
            turnstatus.StartedMoving();
            
                SetRotationFromDirection();
        }

        /// <summary>
        /// Returns true when the unit now occupies Location. Returns false when Location is outside
        /// the play area, blocked by another unit, or is the tile the unit is already on.
        /// </summary>
        public bool SetNewGridLocation(Vector2Int Location, bool Instant = false, bool AllowOverwritePlayerUnit = false , bool IsRotate = false)
        {
            // Any move or placement clears the status FireImpact value, just like starting an
            // attack does.
            Ref_characterstatus.FireImpact = 0;

            if (TileMath.ThisIsInThePlayArea(Location))
            {
                // A tile that reports blocked is still accepted if its occupant is this renderer.
                if (!CurrentMapStatus.IsThisBlocked(Location, false, AllowOverwritePlayerUnit, false)  || CurrentMapStatus.currentmaptiles[Location.X, Location.Y].monsterrenderer == this)
                {
                    // Once the unit has been placed, a request for the tile it already stands on
                    // returns false before any map state changes.
                    if (MovingToThisTile != null)
                    {
                        if (CurrentlyOnThisTile.CompareMatches(Location))
                        {
                            return false;
                        }
                    }

                    // Frees the old tile before claiming the new one. Wider footprints are removed
                    // through TargetFinder, and normal units through the map status. Each real
                    // departure counts as one movement this turn.
                    if (CurrentTileStatus != null)
                    {
                        if (pathfindingtype != FootPrintSize_AndPathFinding.Normal)
                        {
                            TargetFinder.MoveUnitAwayFromHere(CurrentlyOnThisTile, pathfindingtype, this);
                        }
                        else
                        {
                            CurrentMapStatus.RemoveThisUnitFromTile(CurrentlyOnThisTile, this);
                        }
                        CurrentTileStatus = null;
                        turnstatus.TotalMovememtsMadeThisTurn++;
                    }

                    // Wider footprints also claim their extra cells through TargetFinder. The main
                    // tile is then added through CurrentMapStatus for every footprint type.
                    if (pathfindingtype != FootPrintSize_AndPathFinding.Normal)
                    {
                        TargetFinder.AddUnitHere(Location, pathfindingtype, this , AllowOverwritePlayerUnit);
                        
                    }

                    // The destination tile is claimed right away, so while the unit slides, other
                    // units already see it as occupied and the old tile as free.
                    CurrentTileStatus = CurrentMapStatus.AddUnitHere(Location, this, AllowOverwritePlayerUnit);
                    
                    MovingToThisTile = new Vector2Int(Location);
                    // The first placement, or an Instant one, snaps the unit onto the tile with no
                    // animation and does not change its facing.
                    if (Instant || CurrentlyOnThisTile == null)
                    {
                        CurrentlyOnThisTile = new Vector2Int(MovingToThisTile);
                        vLocation = TileMath.GetTileToWorldSpace(CurrentlyOnThisTile);
                        SetRotationFromDirection();
                    }
                    else if (!CurrentlyOnThisTile.CompareMatches(MovingToThisTile))
                    {
                        // Horizontal difference is checked first, so the facing follows the X axis
                        // whenever it changes. A step from (3,3) to (4,3) faces Right.
                        if (Location.X > CurrentlyOnThisTile.X) FacingThisWay = DirectionPressed.Right;
                        else if (Location.X < CurrentlyOnThisTile.X) FacingThisWay = DirectionPressed.Left;
                        else if (Location.Y > CurrentlyOnThisTile.Y) FacingThisWay = DirectionPressed.Down;
                        else if (Location.Y < CurrentlyOnThisTile.Y) FacingThisWay = DirectionPressed.Up;
                        // Units without HasFullRotation keep their current frames while walking,
                        // even though the facing is updated.
                        if (Ref_characterinfo.HasFullRotation) SetRotationFromDirection();
                        MovingToThisTile = new Vector2Int(Location);
                        IsMoving = true;
                        turnstatus.StartedMoving();
                        // Starts the 0 to 1 lerp that UpdateMonsterRenderer uses to slide
                        // vLocation.
                        MovementLerper.SetLerp(true, 0, 1, 3);
                    }

                    // After claiming the tile, the tile record must point back at this renderer.
                    // Otherwise an exception is thrown.
                    if (CurrentTileStatus != null && CurrentTileStatus.monsterrenderer != this)
                    {
                        throw new Exception("SHIT");
                    }

                    return true;
                }
            }

            return false;
        }

        private void SetRotationFromDirection()
        {
            // Sprites without directional frames keep their constructor DrawRect and idle
            // animation.
            if (Ref_characterinfo.Base_Right.Width > 0)
            {
                switch (FacingThisWay)
                {
                    case DirectionPressed.Down: DrawRect = Ref_characterinfo.Base_Down; break;
                    case DirectionPressed.Left: DrawRect = Ref_characterinfo.Base_Right; break;
                    case DirectionPressed.Up: DrawRect = Ref_characterinfo.Base_Up; break;
                    case DirectionPressed.Right: DrawRect = Ref_characterinfo.Base_Left; break;
                }
                SetDrawOriginToPoint(DrawOriginPosition.Centre);
                // Restarts a looping four-frame animation at 0.2 seconds per frame from the chosen
                // facing rectangle.
                PlayOnlyOnce = false;
                SetUpSimpleAnimation(4, 0.2f);
            }
        }

        public void InstantKillFromCapture()
        {
            IsDead = true;

            // The defeated-monster tally is indexed by the CharacterType value. Types beyond the
            // array length are not counted.
            if (!IsPlayerCharacter && (int)charactertype < DecksAndDungeons.PlayerDir.PlayerLiveStats.MonstersDefeatedThisBattle.Length)
            {
                DecksAndDungeons.PlayerDir.PlayerLiveStats.MonstersDefeatedThisBattle[(int)charactertype]++;
            }


            Ref_characterstatus.InstantKillFromCapture();
            // Clears the tile's reference right away, so the captured unit no longer blocks it
            // while it fades out.
            CurrentTileStatus.SetMonsterRendererNull();
            SetAlpha(false, 0.5f, 1);
        }

        public bool HasFinishedCurrentAction()
        {
            // A dead unit always counts as finished, even if a move or attack is still in
            // progress.
            if((!IsMoving && !attackanimator.IsActive()) || IsDead )
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        public bool IsBusy()
        {
            return IsMoving || attackanimator.IsActive();
        }

        public bool IsTurnComplete()
        {
            // The turn is complete only when no move or attack animation is running and the turn
            // status also reports completion.
            if (!IsMoving && !attackanimator.IsActive() && turnstatus.IsTurnComplete()) return true;
            else return false;
        }

        public void EndTurnCheckForTileEffects()
        {
            // Applies the same tile arrival handling that a finished slide runs, for the tile the
            // unit currently stands on.
            CurrentMapStatus.CompletedMoveToHere(CurrentlyOnThisTile, this);
        }

        public bool HasActionsLeft()
        {
            return turnstatus.HasActionsLeft();
        }

        public void TookDamageFromTorchImpact(AttackValues attackvalues)
        {
            Ref_characterstatus.TookDamageFromTorchImpact(attackvalues);
        }

        /// <summary>
        /// Returns false if the unit was already dead
        /// </summary>
        /// <param name="attackvalues"></param>
        public bool DoDamage(AttackValues attackvalues,out int DamageDone , bool BlockAllPetSkills = false)
        {
            // The tutorial is notified on every call, even when the unit is already dead.
            TutorialManager.TryDoDamage(charactertype);

            DamageDone = 0;
            if (!IsDead)
            {
                // Each floating text is delayed 0.2 seconds more than the one before it. For
                // example, heal text at 0, a wound message at 0.2 and a block amount at 0.4.
                float TextTimeAdapt = 0.2f;
                float ParcticleTime = 0;

                int startinghealth = Ref_characterstatus.Health;
                // Capture, Block, AbsorbShield and the Bomb, Heal and XP types never reach the
                // damage path. Only the remaining types change health.
                if (attackvalues.GetDamageType() == DamageType.Capture)     // capture action!
                {
                    // Only non-player units open the capture screen. A capture aimed at a player
                    // unit has no effect here.
                    if (!IsPlayerCharacter)
                    {
                        HUDManager.captureHUD = new CaptureEvent.CaptureHUD(this, Ref_characterstatus, charactertype, attackvalues.GetDamage(),attackvalues);
                    }
                }
                else if (attackvalues.GetDamageType() == DamageType.Block)     // block attack 
                {
                    Ref_characterstatus.AddBlock(attackvalues);
                    // Shows the block total held by the status after adding, not the amount just
                    // added.
                    GamePlayManager.particlemanager.CreateParticles(ParticleType.BlockedAttack, 1, vLocation, Localization.GetText(452) + "+ " + Ref_characterstatus.BlockValue.ToString(),ParcticleTime);
                    ParcticleTime += TextTimeAdapt;
                }
                else if (attackvalues.GetDamageType() == DamageType.AbsorbShield)     // absorb shield
                {
                    Ref_characterstatus.AddAbsorb(attackvalues);
                    GamePlayManager.particlemanager.CreateParticles(ParticleType.Absorb, 1, vLocation, string.Format(Localization.GetText(453),Ref_characterstatus.Absorb),ParcticleTime);
                    ParcticleTime += TextTimeAdapt;
                }
                else if (attackvalues.GetDamageType() == DamageType.Bomb || attackvalues.GetDamageType() == DamageType.Heal || attackvalues.GetDamageType() == DamageType.XP)     // Bombs or heal dont do damage, or give XP
                {

                }
                else
                {
                    if (IsPlayerCharacter)
                    {
                        // During these tutorial states, a hit that would take the player's
                        // remaining health is replaced by a zero-damage attack. A 12-damage hit on
                        // 12 health does nothing.
                        if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom || TutorialManager.WasTutorial)
                        {
                            if (attackvalues.GetDamage() >= Ref_characterstatus.Health)
                            {
                                attackvalues = new AttackValues(0);
                            }
                        }
                    }

                    int blocked,heal;
                    bool playernewwound;
                    // This local IsDead shadows the field and holds only the status result for
                    // this hit. The field is set from it further down.
                    bool IsDead = Ref_characterstatus.DoDamage(attackvalues, out blocked, out heal, out playernewwound,vLocation, out DamageDone,IsPet, BlockAllPetSkills);

                    // A negative heal value shows no text. Zero shows a fixed message, and a
                    // positive value is formatted into the heal text.
                    if (heal >= 0)
                    {
                        if (heal == 0)
                        {
                            GamePlayManager.particlemanager.CreateParticles(ParticleType.BlockedAttack, 1, vLocation, Localization.GetText(454), ParcticleTime);
                        }
                        else
                        {
                            GamePlayManager.particlemanager.CreateParticles(ParticleType.BlockedAttack, 1, vLocation, string.Format(Localization.GetText(455), heal), ParcticleTime);
                            if (charactertype == CharacterType.BossCacodemon)
                            {
                                // This boss also sprays heal particles, up to 25 of them.
                                GamePlayManager.particlemanager.CreateParticles(ParticleType.BigHealthPlus, Math.Min(heal,25), vLocation, "", ParcticleTime);
                            }
                        }

                        ParcticleTime += TextTimeAdapt;
                    }

                    if (playernewwound)
                    {
                        GamePlayManager.particlemanager.CreateParticles(ParticleType.NewWound, 1, vLocation, Localization.GetText(456), ParcticleTime);
                        ParcticleTime += TextTimeAdapt;
                    }

                    if (blocked > 0)
                    {
                        GamePlayManager.particlemanager.CreateParticles(ParticleType.BlockedAttack, 1, vLocation, Localization.GetText(452) + " " + blocked.ToString(), ParcticleTime);
                        ParcticleTime += TextTimeAdapt;
                    }
                    
                    // Enemies show the attack's nominal damage. Player units show the health they
                    // actually lost, so a 10-damage hit that was half blocked shows 5.
                    if (!IsPlayerCharacter)
                    {
                        GamePlayManager.particlemanager.CreateParticles(ParticleType.TookDamage, 1, vLocation, string.Format(Localization.GetText(458), attackvalues.GetDamage()), ParcticleTime);
                        ParcticleTime += TextTimeAdapt;
                    }
                    else
                    {
                        int damagetakenactual = startinghealth - Ref_characterstatus.Health;
                        if (damagetakenactual > 0)
                        {
                            // Any actual damage to a player unit outside PVP sets
                            // SwitchMonsterManager.ACTIVE to false. In PVPTest the flag is still
                            // cleared.
                            if (PlayerLiveStats.GameMode != GameType.PVP)
                            {
                                SwitchMonsterManager.ACTIVE=false;
                            }

                            // In both PVP modes the number shown is the attack's raw damage
                            // instead of the health lost. The flag check above this still uses the
                            // health difference.
                            if (PlayerLiveStats.GameMode == GameType.PVP || PlayerLiveStats.GameMode == GameType.PVPTest)
                            {
                                damagetakenactual = attackvalues.GetDamage();
                            }
                            GamePlayManager.particlemanager.CreateParticles(ParticleType.TookDamage, 1, vLocation, string.Format(Localization.GetText(458), damagetakenactual), ParcticleTime);
                            ParcticleTime += TextTimeAdapt;
                        }

                        
                    }



                    if (IsDead)
                    {
                        this.IsDead = true;

                        if (DebugFlags.IsPremiumPCVersion)
                        {
                            // The pet nuke needs both the pet flag and the skill. The enemy
                            // profile setting or the player's ExplodeOnDeath skill triggers the
                            // explosion for non-player units.
                            bool PetDieBomb = IsPet &&  PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.PetDeathNuke);
                            if (PetDieBomb || Ref_characterstatus.Ref_enemyprofile.ExplodeOnDeath > 0 || (PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.ExplodeOnDeath) && !IsPlayerCharacter))
                            {
                                int ExplodeOnDeath = Ref_characterstatus.Ref_enemyprofile.ExplodeOnDeathDamage;
                                int ExplodeOnDeath_EXTIME = Ref_characterstatus.Ref_enemyprofile.ExplodeOnDeath;
                                bool IsInstantImunn = false;
                                ExplosionShape boxshape = ExplosionShape.PlusAndX;

                                // The pet nuke uses a Box shape with damage equal to twice max
                                // health and an extra value of 40. A pet with 30 max health deals
                                // 60.
                                if (PetDieBomb)
                                {
                                    if (PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.ImmunityToSelfSetExplosions))
                                    {
                                        IsInstantImunn = true;
                                    }
                                    boxshape = ExplosionShape.Box;
                                    ExplodeOnDeath = Ref_characterstatus.MaxHealth*2;
                                    ExplodeOnDeath_EXTIME = 40;
                                }
                                else if (ExplodeOnDeath == 0)
                                {
                                    if (PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.ImmunityToSelfSetExplosions))
                                    {
                                        IsInstantImunn = true;
                                    }
                                    ExplodeOnDeath = Ref_characterstatus.MaxHealth / 2;
                                    ExplodeOnDeath_EXTIME = 3;
                                }

                                // Builds a one-off card so the shared Explosion component can
                                // resolve the blast from the dying unit's tile.
                                CardInfo ExplodeOnDeathExplosionCard = new CardInfo() { DamageMax = ExplodeOnDeath, Damage = ExplodeOnDeath, ExValue =ExplodeOnDeath_EXTIME, ExValueMax=ExplodeOnDeath_EXTIME};
                                Items.IComponents.Explosion explodeondeath = new Items.IComponents.Explosion(ExplodeOnDeathExplosionCard, 0, ExplodeOnDeath, IsInstantImunn);
                                explodeondeath.DoExplode(CurrentlyOnThisTile, boxshape);
                            }
                        }
                        

                        // Enemy deaths can grant the player health or 3 energy through skills, and
                        // each one adds to the per-type defeat tally.
                        if (!IsPlayerCharacter)
                        {
                            if (PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.HealthOnEnemyDeath))
                            {
                                HeroManager.Got5HP();
                            }

                            if (PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.EnergyOnEnemyDeath))
                            {
                                PlayerLiveStats.gnrg(3, HeroManager.herorenderer.vLocation, false);
                            }

                            if ((int)charactertype < PlayerLiveStats.MonstersDefeatedThisBattle.Length)
                            {
                                PlayerLiveStats.MonstersDefeatedThisBattle[(int)charactertype]++;
                            }
                        }
                        else if (IsPet)
                        {
                            // A dead pet marks the swap as used in PlayerLiveStats.
                            PlayerLiveStats.UsedSwap = true;
                        }
                        else
                        {
                            // Only the player's hero plays the pass-out animation. It keeps
                            // updating after death because PlayingHeroDeathAnimation is set.
                            PlayHeroPassOutAnimation();
                        }
                        SetAlpha(false, 0.5f, 1);
                        // Every dead unit begins the same fade as a captured one.
                        // DrawMonsterRenderer stops drawing it once alpha reaches 0.
                        return true;
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }
          
        public void SetNullInTileStatus()
        {
            // Requires the unit to have been placed at least once, because CurrentTileStatus is
            // null before the first placement.
            CurrentTileStatus.SetMonsterRendererNull();
        }

        public bool IsCurrentlyMovingOrAttacking()
        {
            return IsMoving || attackanimator.IsActive();
        }

        public void PlayHeroPassOutAnimation()
        {
            // Swaps to a fixed seven-frame pass-out strip that plays once. The directional
            // rectangle is restored only by Revive.
            DrawOrigin = new Vector2(16, 30);
            DrawRect = new Rectangle(1399, 1300, 32, 47);
            SetUpSimpleAnimation(7, 0.2f);
            PlayOnlyOnce = true;
            PlayingHeroDeathAnimation = true;
        }

        public void UpdateMonsterRenderer(float DeltaTime, CharacterStatus characterstatus, bool BlockAttackUpdate = false)
        {
            // The level-up effect updates whether or not the unit is dead.
            if (leveluphud != null && !IsPet)
            {
                leveluphud.UpdateLevelUpHUD(DeltaTime);
            }

            if (IsShiny && !IsDead && GamePlayManager.particlemanager != null)
            {
                ShinyTime -= DeltaTime;
                if (ShinyTime <= 0)
                {
                    // Waits a random 0.2 to 0.8 seconds before the next burst. Rnd.Next(1,3) gives
                    // 1 or 2 sparkles, placed up to 12 pixels to either side and about 7 to 23
                    // pixels above the unit.
                    ShinyTime = MathStuff.getRandomFloat(0.2f,0.8f);
                    DecksAndDungeons.GamePlay.GamePlayManager.particlemanager.CreateParticles(DecksAndDungeons.GamePlay.Particles.ParticleType.ShinyBlingBling, Game1.Rnd.Next(1,3), vLocation - new Vector2(Game1.Rnd.Next(-12,12), 15 + Game1.Rnd.Next(-8,8)));
                }
            }


            // Animation freezes on death, except for the hero's pass-out animation, which must
            // play through.
            if (!IsDead || PlayingHeroDeathAnimation)
            {
                UpdateAnimation(DeltaTime);
            }
            

            // Colours and alpha keep updating after death, which lets the death fade reach 0.
            this.UpdateColours(DeltaTime);

            if (!IsDead)
            {
                
                characterHUD.UpdateCharacterHUD(DeltaTime, characterstatus);
                // While the attack animator reports that it is still running, the movement lerp
                // does not advance, so a pending slide waits.
                if (attackanimator.UpdateAttackAnimator(DeltaTime, this,BlockAttackUpdate))
                {

                }
                else
                {
                    if (!CurrentlyOnThisTile.CompareMatches(MovingToThisTile))
                    {
                        MovementLerper.UpdateLerpHandler(DeltaTime);
                        // The move is committed only when the lerp value is exactly 1. The tile
                        // arrival handling and the spike and energy-well checks run once per
                        // arrival.
                        if (MovementLerper.Value == 1)
                        {
                            if (!CurrentlyOnThisTile.CompareMatches(MovingToThisTile))
                            {
                                CurrentlyOnThisTile = new Vector2Int(MovingToThisTile);
                                CurrentMapStatus.CompletedMoveToHere(CurrentlyOnThisTile, this);
                                CheckItemsOnTurnsEnd();
                            }
                            vLocation = TileMath.GetTileToWorldSpace(MovingToThisTile);
                            IsMoving = false;
                        }
                        else
                        {
                            Vector2 CURRENTcoord = TileMath.GetTileToWorldSpace(CurrentlyOnThisTile);
                            vLocation = TileMath.GetTileToWorldSpace(MovingToThisTile);
                            // Interpolates linearly between the two tiles' world positions. If
                            // they map to (100,50) and (132,50), a value of 0.25 gives (108,50).
                            vLocation = CURRENTcoord + ((vLocation - CURRENTcoord) * MovementLerper.Value);
                        }
                    }
                }
            }
        }

        public void CheckItemsOnTurnsEnd()
        {
            CheckSpikeDamage();
            CheckEnergyWell();
        }

        private void CheckEnergyWell()
        {
            if (GamePlayManager.itemsmanager.GetIsEnergyWell(CurrentlyOnThisTile) && IsPlayerCharacter && !IsPet)
            {
                // Adds the gap between max and current energy, which fills energy to the maximum.
                // With 7 of 10 it adds 3.
                PlayerLiveStats.gnrg(PlayerLiveStats.MaxEnergy - PlayerLiveStats.CurrentEnergy, vLocation, true);
            }
        }

        public void CheckSpikeDamage()
        {
            // The tile's spike value only decides whether spikes are present. The damage dealt is
            // derived from the hero's starting health.
            int SpikeDamege = GamePlayManager.itemsmanager.GetSpikeDamage(CurrentlyOnThisTile);

            if (SpikeDamege > 0 && IsPlayerCharacter && !IsPet)
            {
                if (PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.AntiSpikeBoots))
                {
                    GamePlayManager.particlemanager.CreateParticles(ParticleType.Immune, 1, vLocation, "Immune");
                    CameraShake.BeginCameraShake(Game1.Rnd, 1f, 1f, true, true, 1f);
                }
                else
                {
                    // Deals a third of the hero's starting HP, rounded down by integer division.
                    // 30 starting HP gives 10 damage. The particle count is the damage done,
                    // capped at 10.
                    SpikeDamege = HeroManager.StartingHPForHero / 3;
                    int kek;
                    DoDamage(new AttackValues(SpikeDamege), out kek);
                    GamePlayManager.particlemanager.CreateParticles(ParticleType.TookDamage,Math.Min(10,kek), vLocation);
                    GamePlayManager.particlemanager.CreateParticles(ParticleType.NewWound, 1, vLocation, Localization.GetText(456));
                    CameraShake.BeginCameraShake(Game1.Rnd, 1f, 1f, true, true, 1f);
                }
                DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.AxeHit,0,1,0);
            }
        }

        public bool GetIsDead()
        {
            return IsDead;
        }

        /// <summary>
        /// SkipDrawingHUD can be used for first raid move, to draw the units without their HUDs
        /// </summary>
        public void DrawMonsterRenderer(bool IsThisUnitsTurn, EnemyAI aicontroller , bool IsPetMonster = false, bool SkipDrawingHUD = false, bool DrawAttacksOnLowerSpriteBacth = false)
        {
            // The passing-out hero is kept fully opaque so its collapse stays visible.
            if (PlayingHeroDeathAnimation) fAlpha = 1;
            bool IsLosingTarget = false;

            // A dead unit is still drawn while it fades. It disappears only once its alpha reaches
            // 0.
            if (IsDead && fAlpha == 0)
            {
                /// THE UNIT IS DEAD
                return;
            }
            else
            {

                // While an attack animation draws the unit itself, the normal sprite and HUD are
                // skipped. Only the level-up effect is still drawn.
                if (attackanimator.DrawAttackAnimator(this))
                {
                    if (leveluphud != null && !IsPet)
                    {
                        leveluphud.DrawLevelUpHUD(vLocation);
                    }
                }
                else
                {
                    if (IsFlipped)
                    {
                        // Flipped units are drawn with the scale multiplied by FlipVector, which
                        // mirrors them horizontally.
                        this.WorldOffsetDraw(AssetContainer.pointspritebatchGameplayLayer02, thistexture, vLocation, scale: FlipVector * scale);
                    }
                    else
                    {
                        this.WorldOffsetDraw(AssetContainer.pointspritebatchGameplayLayer02, thistexture);
                    }

                    SpriteBatch sb = AssetContainer.pointspritebatch;

                    // On this unit's turn the HUD moves to the upper gameplay layer, unless
                    // attacks are to be drawn on the lower batch.
                    if (IsThisUnitsTurn && !DrawAttacksOnLowerSpriteBacth)
                    {
                        sb = AssetContainer.pointspritebatchGameplayLayer02;
                    }



                    if (!SkipDrawingHUD)
                    {
                        if (IsLosingTarget) sb = AssetContainer.pointspritebatch05;

                        // Pets and other units use the same HUD call. Only the pet flag passed to
                        // it differs, and it is skipped once the unit is dead.
                        if (!IsPetMonster)
                        {
                            if(!IsDead) characterHUD.DrawCharacterHUD(CurrentlyOnThisTile, IsThisUnitsTurn && turnstatus.HasActionsLeft() && !IsMoving, IsMoving, aicontroller, sb, IsThisUnitsTurn, false, DrawAttacksOnLowerSpriteBacth);
                        }
                        else
                        {
                            if (!IsDead) characterHUD.DrawCharacterHUD(CurrentlyOnThisTile, IsThisUnitsTurn && turnstatus.HasActionsLeft() && !IsMoving, IsMoving, aicontroller, sb, IsThisUnitsTurn, true, DrawAttacksOnLowerSpriteBacth);
                        }

                        // Enemy units, or any unit drawing attacks on the lower batch, pass true
                        // to the post-draw HUD pass. The player's own units pass false otherwise.
                        if (!IsPlayerCharacter || DrawAttacksOnLowerSpriteBacth)
                        {
                            characterHUD.PostCharacterDrawCharacterHUD(CurrentlyOnThisTile, IsThisUnitsTurn && turnstatus.HasActionsLeft() && !IsMoving, IsMoving, aicontroller, sb, vLocation, true);
                        }
                        else
                        {
                            characterHUD.PostCharacterDrawCharacterHUD(CurrentlyOnThisTile, IsThisUnitsTurn && turnstatus.HasActionsLeft() && !IsMoving, IsMoving, aicontroller, sb, vLocation, false);
                        }
                    }



                    if (leveluphud != null && !IsPet)
                    {
                        leveluphud.DrawLevelUpHUD(vLocation);
                    }
                }
            }
        }
    }
}
