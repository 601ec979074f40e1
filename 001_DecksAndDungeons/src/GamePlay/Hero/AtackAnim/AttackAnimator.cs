/*
 * Drives one character's attack from start to finish: BeginAttack records the targets, sounds and
 * facing and picks a mode, UpdateAttackAnimator advances that mode once per frame and resolves
 * hits on the map, and DrawAttackAnimator moves and draws the character while an attack is
 * running. When DebugFlags.HasAttackAnimations is set, player heroes using the listed weapon
 * classes go through a HeroWeaponAnimator, whose frame events trigger strikes or projectile
 * launches. Every other attack follows its AttackInfo animation type: a sine-eased slide to each
 * target and back, an instant self effect, or thrown projectiles. All modes share the location
 * fields, the filtered target list with its running index, and the attack state, which returns to
 * None when the attack ends. BeginAttack has to run before the update and draw calls of each
 * attack, since they read the fields it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Lerp;

using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.GamePlay.Projectiles;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.HUD.CardHUD;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.Items.IComponents;

namespace DecksAndDungeons.GamePlay.Hero.AtackAnim
{
    /// <summary>
    /// Holds the state of a single attack at a time. Calling BeginAttack again overwrites every
    /// per-attack field, so a new attack replaces the old one rather than queueing behind it.
    /// </summary>
    class AttackAnimator
    {
        /// <summary>
        /// Trail drawn behind the character while it slides. It is reset at the start of each
        /// attack and fed the current position each frame of a slide.
        /// </summary>
        AttackAnimationTrail attackanimationtrail;
        float Timer;
        /// <summary>
        /// Guards the swipe sound so it plays once per strike. It is cleared again whenever a new
        /// hop toward the next target begins.
        /// </summary>
        bool PlayedSound;

        Cards.AttackInfo attackinfo;
        SinLerper sinlerper;

        /// <summary>
        /// Where the character stood when the attack began. The final return slide and
        /// FinishHeroWeapon both come back to this point, even after StartLocation has moved along
        /// a chain of targets.
        /// </summary>
        public Vector2 OriginalStartLocation;
        /// <summary>
        /// Start of the current hop. It is the character's position for the first hop and the
        /// previous target's world position for each later hop.
        /// </summary>
        Vector2 StartLocation;
        /// <summary>
        /// Position interpolated each frame. DrawAttackAnimator copies it into Parent.vLocation,
        /// which is how the slide shows on screen.
        /// </summary>
        Vector2 CurrentLocation;
        Vector2 TargetLocation;
        /// <summary>
        /// Countdown set from outside. While it is above zero, UpdateAttackAnimator only subtracts
        /// the frame time and returns false, so the whole attack is frozen.
        /// </summary>
        public float Pause = 0;
        AttackAnimState attackanimstate;
        /// <summary>
        /// Used two ways. The hero weapon path sets it to 0.2 on a hit and counts it down while
        /// zeroing the frame time, which gives a short hit-stop. The slide path counts it up from
        /// zero and starts the return once it passes 0.5 seconds.
        /// </summary>
        float HoldOnAttackTimer = 0;

        /// <summary>
        /// Spacing for trail particles: when it drops below zero a particle is requested and the
        /// timer is reset to 0.1 seconds.
        /// </summary>
        float DropParticleTimer;

        /// <summary>
        /// Projectiles from the latest FireProjectile call, kept in the same order as
        /// AttackTheseLocations so that index i of one matches index i of the other.
        /// </summary>
        List<Projectile> currentprojectiles;
        AttackValues attackvalues;
        /// <summary>
        /// The requested tiles after dropping any that lie outside the play area or are walls or
        /// holes. It can be empty.
        /// </summary>
        List<Vector2Int> AttackTheseLocations;

        /// <summary>
        /// Index into AttackTheseLocations of the tile being struck next.
        /// </summary>
        int AttackIndex;

        SoundEffectType swipe;
        float SwipePitch;

        float WeaponStartPitch;

        SoundEffectType WeaponCollide;
        float WeaponCollidePitch;
        /// <summary>
        /// When true, projectile impacts play the collide sound only if the tile attack reports a
        /// hit. The slide and hero melee paths play it only on a hit whatever this flag says.
        /// </summary>
        bool WeaponCollideWillOnlyPlayOnDoingDamage;

        /// <summary>
        /// Facing at the start of the attack, possibly changed by the weapon-specific facing rules.
        /// It is restored when the attack ends or is cancelled.
        /// </summary>
        DirectionPressed StartedFacingThisWay;
        /// <summary>
        /// Facing to force while a thrown projectile is in flight. None means no override.
        /// </summary>
        DirectionPressed faceThisWayAtEndForProjectile;

        Characters.Specials.SpecialController specialcontroller;

        CardClass cardclass;

        /// <summary>
        /// Non-null only while a hero weapon animation is running. FinishHeroWeapon and
        /// ForceCancelAttack clear it.
        /// </summary>
        HeroWeaponAnimator heroweaponanimator;
        /// <summary>
        /// True for hero guns and bows: their animator's projectile event launches projectiles
        /// instead of striking the tile directly.
        /// </summary>
        bool HeroWeaponWillLaunchProjectile;
        /// <summary>
        /// True from a hero projectile launch until every launched projectile has become inactive
        /// and been resolved.
        /// </summary>
        bool WaitingForHeroProjectile;

        /// <summary>
        /// Set through a ref argument by the hero weapon animator. While true, the sliding update
        /// of that animator runs and the animation-type switch moves the character.
        /// </summary>
        bool HeroWillSLide_WhileCustomAnim;
       

        /// <summary>
        /// The trail is created once and reused by every attack through Reset.
        /// </summary>
        public AttackAnimator()
        {
            attackanimationtrail = new AttackAnimationTrail();
            
        }

        /// <summary>
        /// Convenience overload for a single target tile. It wraps the tile in a list and runs the
        /// same setup.
        /// </summary>
        public void BeginAttack(Vector2Int _AttackThisLocation, AttackInfo _attackinfo, MonsterRenderer Parent, AttackValues _attackvalues, Characters.Specials.SpecialController _specialcontroller)
        {
            List<Vector2Int> templist = new List<Vector2Int>();
            templist.Add(_AttackThisLocation);
            BeginAttack(templist, _attackinfo, Parent, _attackvalues, _specialcontroller);
        }

        /// <summary>
        /// Sets up an attack against the given tiles. Facing decisions read the first entry of the
        /// unfiltered list, so that list has to hold at least one tile for the spear, hammer, bow
        /// and projectile rules.
        /// </summary>
        public void BeginAttack(List<Vector2Int> _AttackThisLocation, AttackInfo _attackinfo, MonsterRenderer Parent, AttackValues _attackvalues, Characters.Specials.SpecialController _specialcontroller)
        {
            // Cleared here so that a slide flag left over from the previous hero animation cannot
            // carry into this attack.
            HeroWillSLide_WhileCustomAnim = false;
            cardclass = _attackvalues.cardInfo.cardclass;


            specialcontroller = _specialcontroller;
            StartedFacingThisWay = Parent.FacingThisWay;
            faceThisWayAtEndForProjectile = DirectionPressed.None;

            // The begin sound is fetched for every class because the out argument also fills
            // WeaponStartPitch.
            SoundEffectType beginAttackSound = _attackvalues.GetbeginAttackSound(out WeaponStartPitch);

            if (_attackvalues.cardInfo.cardclass != CardClass.Gun)
            {
                SoundEffectsManager.PlaySpecificSound(beginAttackSound, WeaponStartPitch, 1f);
            }
            else if(_attackvalues.cardInfo.cardclass == CardClass.Shield)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.Shield, 0f, 1f);
            }

            // Swipe sound for each strike. For hero guns it is replaced by the gunshot further
            // down.
            swipe = _attackvalues.GetSweepSound(out SwipePitch);

            if(_attackvalues.cardInfo.cardclass == CardClass.Net)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.WooshHeavy, 0.2f, 1f);
            }

            // Collide sound and pitch, plus the flag that decides whether projectile impacts need
            // actual damage before the sound plays.
            WeaponCollide = _attackvalues.GetWeaponCollidesSound(out WeaponCollidePitch, out WeaponCollideWillOnlyPlayOnDoingDamage);

            PlayedSound = false;

            AttackIndex = 0;
            attackvalues = _attackvalues;

            // A fresh list each time, so locations from an earlier attack never leak into this
            // one.
            AttackTheseLocations = new List<Vector2Int>();

            for (int i = 0; i < _AttackThisLocation.Count; i++)
            {
                if (TileMath.ThisIsInThePlayArea(_AttackThisLocation[i]) && !CurrentMapStatus.IsWallOrHole(_AttackThisLocation[i]))
                {
                    AttackTheseLocations.Add(_AttackThisLocation[i]);
                }
            }

            attackinfo = _attackinfo;


            DropParticleTimer = 0;
            HoldOnAttackTimer = 0;
            attackanimstate = AttackAnimState.SlidingToHitLoc;

            StartLocation = Parent.vLocation;
            OriginalStartLocation = StartLocation;

            // With no valid tile left, the target collapses onto the start point. A slide then
            // stays in place, and the guarded tile attack is skipped.
            if (AttackTheseLocations.Count > 0)
            {
                TargetLocation = TileMath.GetTileToWorldSpace(AttackTheseLocations[AttackIndex]);
            }
            else
            {
                TargetLocation = StartLocation;
            }

            // The sine lerper is recreated rather than reused, so progress from the last attack
            // does not carry over. Each mode then starts it with SetLerp when it needs it.
            attackanimationtrail.Reset();
            sinlerper = new SinLerper();

            HeroWeaponWillLaunchProjectile = false;
            WaitingForHeroProjectile = false;
            CurrentLocation = StartLocation;
         
            // Hero weapon path: only player-controlled heroes with one of the listed classes use
            // frame-driven weapon animations. Everything else falls through to the animation-type
            // switch below.
            if (DebugFlags.HasAttackAnimations)
            {
                if (cardclass == CardClass.Sword || cardclass == CardClass.Gun || cardclass == CardClass.LongSword || cardclass == CardClass.Net || cardclass == CardClass.Dagger || cardclass == CardClass.Axe || cardclass == CardClass.Spear || cardclass == CardClass.Hammer)
                {


                    if (Parent.IsPlayerCharacter && Parent.charactertype == DecksAndDungeons.Characters.CharacterType.Hero)
                    {
                        if (cardclass == CardClass.Gun || cardclass == CardClass.Bow)
                        {
                            if (cardclass == CardClass.Gun)
                            {
                                swipe = SoundEffectType.GunShot;
                            }


                            HeroWeaponWillLaunchProjectile = true;

                        }

                        // Spear and hammer turn to face the first target. X is tested before Y, so
                        // a target off on both axes turns the hero sideways. A target on the
                        // hero's own tile leaves the facing unchanged.
                        if (cardclass == CardClass.Spear || cardclass == CardClass.Hammer)
                        {
                            if (_AttackThisLocation[0].X < Parent.CurrentlyOnThisTile.X)
                            {
                                Parent.FacingThisWay = DirectionPressed.Left;
                            }
                            else if (_AttackThisLocation[0].X > Parent.CurrentlyOnThisTile.X)
                            {
                                Parent.FacingThisWay = DirectionPressed.Right;
                            }
                            else if (_AttackThisLocation[0].Y < Parent.CurrentlyOnThisTile.Y)
                            {
                                Parent.FacingThisWay = DirectionPressed.Up;
                            }
                            else if (_AttackThisLocation[0].Y > Parent.CurrentlyOnThisTile.Y)
                            {
                                Parent.FacingThisWay = DirectionPressed.Down;
                            }

                            StartedFacingThisWay = Parent.FacingThisWay;
                        }

                        // ydiff is inverted relative to tile Y, so a positive value means the
                        // target lies upward. For example, a hero at (3,4) aiming at (5,2) gets
                        // xdiff 2 and ydiff 2: an exact diagonal to the north-east.
                        if (cardclass == CardClass.Bow)
                        {
                            int xdiff = _AttackThisLocation[0].X - Parent.CurrentlyOnThisTile.X;
                            int ydiff = Parent.CurrentlyOnThisTile.Y - _AttackThisLocation[0].Y;

                            // On an exact diagonal, the hero keeps whichever of the two diagonal
                            // directions is closest to its current facing. In the north-east case,
                            // a hero facing Up or Left ends up facing Up, and any other facing
                            // gives Right.
                            if (Math.Abs(ydiff) == Math.Abs(xdiff))//north east and case
                            {
                                if (ydiff > 0)//north
                                {
                                    if (xdiff < 0)//west
                                    {
                                        if (Parent.FacingThisWay == DirectionPressed.Left || Parent.FacingThisWay == DirectionPressed.Down)
                                        {
                                            Parent.FacingThisWay = DirectionPressed.Left;
                                        }
                                        else
                                        {
                                            Parent.FacingThisWay = DirectionPressed.Up;
                                        }
                                    }
                                    else
                                    {
                                        if (Parent.FacingThisWay == DirectionPressed.Up || Parent.FacingThisWay == DirectionPressed.Left)
                                        {
                                            Parent.FacingThisWay = DirectionPressed.Up;
                                        }
                                        else
                                        {
                                            Parent.FacingThisWay = DirectionPressed.Right;
                                        }
                                    }
                                }
                                else
                                {
                                    if (xdiff < 0)//west
                                    {
                                        if (Parent.FacingThisWay == DirectionPressed.Right || Parent.FacingThisWay == DirectionPressed.Down)
                                        {
                                            Parent.FacingThisWay = DirectionPressed.Down;
                                        }
                                        else
                                        {
                                            Parent.FacingThisWay = DirectionPressed.Left;
                                        }
                                    }
                                    else
                                    {
                                        if (Parent.FacingThisWay == DirectionPressed.Down || Parent.FacingThisWay == DirectionPressed.Left)
                                        {
                                            Parent.FacingThisWay = DirectionPressed.Down;
                                        }
                                        else
                                        {
                                            Parent.FacingThisWay = DirectionPressed.Right;
                                        }
                                    }
                                }

                                StartedFacingThisWay = Parent.FacingThisWay;
                            }
                            else if (Math.Abs(ydiff) > Math.Abs(xdiff))
                            {
                                if (ydiff < 0)
                                {
                                    Parent.FacingThisWay = DirectionPressed.Down;
                                }
                                else
                                {
                                    Parent.FacingThisWay = DirectionPressed.Up;
                                }
                            }
                            else if (Math.Abs(xdiff) > Math.Abs(ydiff))
                            {
                                if (xdiff < 0)
                                {
                                    Parent.FacingThisWay = DirectionPressed.Left;
                                }
                                else
                                {
                                    Parent.FacingThisWay = DirectionPressed.Right;
                                }
                            }


                            StartedFacingThisWay = Parent.FacingThisWay;

                            // Bows mirror the sprite when facing left. FinishHeroWeapon clears the
                            // flip again.
                            Parent.IsFlipped = StartedFacingThisWay == DirectionPressed.Left;
                        }
                        
                        // The animation pack is chosen from the facing just settled above, so the
                        // facing changes have to come before this lookup.
                        HeroAttackAnimPack attackanimpack = HeroAttackAnimationData.GetAttackAnim(Parent.FacingThisWay, cardclass);
                        heroweaponanimator = new HeroWeaponAnimator(attackanimpack, Parent.FacingThisWay);


                        // Some weapon packs also slide the character. Priming the lerp here lets
                        // the slide run once the animator raises HeroWillSLide_WhileCustomAnim.
                        if (attackanimpack.WillStillPlaySlide)
                        {
                            sinlerper.SetLerp(SinCurveType.half, 0.25f, 0, 1, true);
                        }

                        // The hero path skips the animation-type setup below entirely.
                        return;
                    }
                }
            }

            switch (_attackinfo.animationtype)
            {
                case AttackAnimationType.SlideToStrike:
                    // Primes a rising sine lerp for the first hop and turns the character toward
                    // the first target.
                    sinlerper.SetLerp(SinCurveType.half, 0.25f, 0, 1, true);
                    Parent.SetRotationDuringAttack(OriginalStartLocation, TargetLocation);
                    break;
                // Self effects never move the character. UpdateSelfEffect applies everything on
                // the next update and ends the attack.
                case AttackAnimationType.SelfEffect:
                    TargetLocation = StartLocation;
                    attackanimstate = AttackAnimState.WaitingToSpawnParticles;
                    break;
                // Throws keep the character in place and fire on the first update. The code below
                // works out which way to face while the projectile flies.
                case AttackAnimationType.ThrowProjectile:
                    TargetLocation = StartLocation;
                    attackanimstate = AttackAnimState.PeparingToThrow;

                    Parent.SetRotationDuringAttack(OriginalStartLocation, TileMath.GetTileToWorldSpace(_AttackThisLocation[0]));


                    // Y grows downward in these checks, so a target with a larger Y gives Down.
                    // For example, a throw from (3,3) to (6,5) has x distance 3 and y distance 2,
                    // so the facing is Right.
                    int _xdistance = Math.Abs(_AttackThisLocation[0].X - Parent.CurrentlyOnThisTile.X);
                    int _ydistance = Math.Abs(_AttackThisLocation[0].Y - Parent.CurrentlyOnThisTile.Y);


                    if (_ydistance > _xdistance)
                    {
                        if (_AttackThisLocation[0].Y - Parent.CurrentlyOnThisTile.Y > 0)
                        {
                            faceThisWayAtEndForProjectile = DirectionPressed.Down;
                        }
                        else
                        {
                            faceThisWayAtEndForProjectile = DirectionPressed.Up;
                        }
                    }
                    else if (_xdistance > _ydistance)
                    {
                        if (_AttackThisLocation[0].X - Parent.CurrentlyOnThisTile.X > 0)
                        {
                            faceThisWayAtEndForProjectile = DirectionPressed.Right;
                        }
                        else
                        {
                            faceThisWayAtEndForProjectile = DirectionPressed.Left;
                        }
                    }
                    else
                    {
                        // On an exact diagonal the signed differences are recovered. The current
                        // facing is kept when it already points along one of the two axes toward
                        // the target; otherwise it turns to the nearer of those axes. For example,
                        // a throw from (3,3) to (4,4) while facing Left gives Down, and while
                        // facing Up gives Right.
                        _xdistance = _AttackThisLocation[0].X - Parent.CurrentlyOnThisTile.X;
                        _ydistance = _AttackThisLocation[0].Y - Parent.CurrentlyOnThisTile.Y;

                        if (_xdistance > 0 && _ydistance > 0)
                        {
                            if (StartedFacingThisWay == DirectionPressed.Down || StartedFacingThisWay == DirectionPressed.Right)
                            {
                                faceThisWayAtEndForProjectile = StartedFacingThisWay;
                            }
                            else if (StartedFacingThisWay == DirectionPressed.Left)
                            {
                                faceThisWayAtEndForProjectile = DirectionPressed.Down;
                            }
                            else if (StartedFacingThisWay == DirectionPressed.Up)
                            {
                                faceThisWayAtEndForProjectile = DirectionPressed.Right;
                            }
                        }
                        else if (_xdistance > 0 && _ydistance < 0)
                        {
                            if (StartedFacingThisWay == DirectionPressed.Up || StartedFacingThisWay == DirectionPressed.Right)
                            {
                                faceThisWayAtEndForProjectile = StartedFacingThisWay;
                            }
                            else if (StartedFacingThisWay == DirectionPressed.Down)
                            {
                                faceThisWayAtEndForProjectile = DirectionPressed.Right;
                            }
                            else if (StartedFacingThisWay == DirectionPressed.Left)
                            {
                                faceThisWayAtEndForProjectile = DirectionPressed.Up;
                            }
                        }
                        else if (_xdistance < 0 && _ydistance < 0)
                        {
                            if (StartedFacingThisWay == DirectionPressed.Up || StartedFacingThisWay == DirectionPressed.Left)
                            {
                                faceThisWayAtEndForProjectile = StartedFacingThisWay;
                            }
                            else if (StartedFacingThisWay == DirectionPressed.Down)
                            {
                                faceThisWayAtEndForProjectile = DirectionPressed.Left;
                            }
                            else if (StartedFacingThisWay == DirectionPressed.Right)
                            {
                                faceThisWayAtEndForProjectile = DirectionPressed.Up;
                            }
                        }
                        else if (_xdistance < 0 && _ydistance > 0)
                        {
                            if (StartedFacingThisWay == DirectionPressed.Down || StartedFacingThisWay == DirectionPressed.Left)
                            {
                                faceThisWayAtEndForProjectile = StartedFacingThisWay;
                            }
                            else if (StartedFacingThisWay == DirectionPressed.Right)
                            {
                                faceThisWayAtEndForProjectile = DirectionPressed.Down;
                            }
                            else if (StartedFacingThisWay == DirectionPressed.Up)
                            {
                                faceThisWayAtEndForProjectile = DirectionPressed.Left;
                            }
                        }
                    }


                    break;
            }

         
            

       
            
        }
        /// <summary>
        /// An attack counts as running until its state returns to None.
        /// </summary>
        public bool IsActive()
        {
            return attackanimstate != AttackAnimState.None ? true : false;
        }

        /// <summary>
        /// Stops the attack at once: the HUD stops waiting on it, the weapon animator is dropped,
        /// and the character snaps back to the start of the current hop with its original facing.
        /// </summary>
        public void ForceCancelAttack(MonsterRenderer Parent)
        { 
            CardHUDManager.DoingAttack = false;

            heroweaponanimator = null;
            attackanimstate = AttackAnimState.None;
            Parent.vLocation = StartLocation;
            Parent.FroceSetRotation(StartedFacingThisWay);
        }

        /// <summary>
        /// Advances the attack by one frame. On the hero weapon path it returns true on the frame
        /// the animation completes. On the other paths it returns true while the attack is still
        /// running and false once it has finished or when nothing is active.
        /// </summary>
        public bool UpdateAttackAnimator(float DeltaTime, MonsterRenderer Parent, bool BlockAttackUpdate = false)
        {
            if (Pause > 0)
            {
                Pause -= DeltaTime;
                return false;
            }

            if (attackanimstate != AttackAnimState.None)
            {
                // Blocking keeps the state logic running but freezes all time-based progress by
                // passing a zero frame time.
                if (BlockAttackUpdate == true)
                {
                    DeltaTime = 0;
                }

                if (HeroWillSLide_WhileCustomAnim)
                {
                    heroweaponanimator.UpdateHeroWeaponAnimatorWhileSliding(Parent);
                }

                if (heroweaponanimator != null && !HeroWillSLide_WhileCustomAnim)
                {
                    bool Created = false;
                    bool CreateProjectile = false;

                    // Hit-stop: while this timer counts down, the weapon animation receives zero
                    // time and holds on its current frame.
                    if (HoldOnAttackTimer > 0)
                    {
                        HoldOnAttackTimer -= DeltaTime;
                        DeltaTime = 0;
                    }

                    // Resolves any projectile that has landed this frame. Once none are left in
                    // flight, the waiting flag clears and the animator's completion can end the
                    // attack.
                    if (WaitingForHeroProjectile)
                    {
                        int _totalactive = 0;
                        CheckProjectileStatus(ref _totalactive, Parent);
                       
                        if (_totalactive == 0)
                        {
                            WaitingForHeroProjectile = false;
                        }
                    }

                    // The animator reports completion, and then FinishHeroWeapon tears down the
                    // hero animation. The attack only ends here if that teardown reports that no
                    // projectile is still pending.
                    if (heroweaponanimator.UpdateHeroWeaponAnimator(DeltaTime, Parent, out Created, out CreateProjectile, ref HeroWillSLide_WhileCustomAnim) && FinishHeroWeapon(Parent))
                    {
                        if (WaitingForHeroProjectile)
                        {
                            FinishHeroWeapon(Parent);
                            attackanimstate = AttackAnimState.None;
                            return true;
                        }
                        else
                        {
                            attackanimstate = AttackAnimState.None;
                            return true;
                        }
                    }

                    // Created is the animator's event for the strike frame. It plays the swipe
                    // once per strike.
                    if (Created && !PlayedSound)
                    {
                        PlayedSound = true;
                        SoundEffectsManager.PlaySpecificSound(swipe, SwipePitch, 1f);
                    }

                    // CreateProjectile marks the moment of impact. The index guard ignores extra
                    // impact events once every target has been handled.
                    if (CreateProjectile && AttackIndex < AttackTheseLocations.Count)
                    {
                        if (HeroWeaponWillLaunchProjectile)
                        {
                            FireProjectile();

                            WaitingForHeroProjectile = true;
                        }
                        else
                        {
                            if (Parent.Ref_characterstatus.FluffyTurns > 0)
                            {
                                attackvalues.SetUpFluffy(Parent.Ref_characterstatus.Fluffyness);
                            }

                            // The strike angle comes from the current start-to-target pair before
                            // the two advance, turned by a quarter turn. A reported hit adds the
                            // collide sound and a 0.2 second hit-stop.
                            if (CurrentMapStatus.AttackedThisTile(Parent.IsPlayerCharacter, AttackTheseLocations[AttackIndex], attackvalues, MathStuff.GetVectorToRadians(StartLocation - TargetLocation) + (float)(Math.PI / 2), Parent.charactertype, specialcontroller, false))
                            {
                                SoundEffectsManager.PlaySpecificSound(WeaponCollide, WeaponCollidePitch, 1f);
                                HoldOnAttackTimer = 0.2f;
                            }

                            CameraShake.BeginTimeBasedCameraShake(Game1.Rnd, 1.5f, 0.2f, true);

                            PlayedSound = false;

                            sinlerper.SetLerp(SinCurveType.half, 0.25f, 0, 1, true);

                            // Starts the next hop from the current target toward the tile just
                            // struck, then advances the index.
                            StartLocation = TargetLocation;
                            TargetLocation = TileMath.GetTileToWorldSpace(AttackTheseLocations[AttackIndex]);

                            Parent.SetRotationDuringAttack(StartLocation, TargetLocation);

                            AttackIndex += 1;
                        }
                    }

                    return false;
                }
                else
                {
                    // Legacy-path projectile wait: nothing else updates until every projectile has
                    // landed and been resolved.
                    if (WaitingForHeroProjectile)
                    {
                        int _totalactive = 0;
                        CheckProjectileStatus(ref _totalactive, Parent);

                        if (_totalactive == 0)
                        {
                            attackanimstate = AttackAnimState.None;
                        }

                        return false;
                    }

                    switch (attackinfo.animationtype)
                    {
                        case AttackAnimationType.SlideToStrike:
                            UpdateSlideToStrike(DeltaTime, Parent);
                            break;
                        case AttackAnimationType.SelfEffect:
                            UpdateSelfEffect(DeltaTime, Parent, AttackTheseLocations[0]);
                            break;
                        case AttackAnimationType.ThrowProjectile:
                            UpdateThrowProjectile(DeltaTime, Parent);
                            break;
                    }

                    // Finished on this frame: the character is put back at StartLocation, which
                    // the slide has already reset to the original spot, and the player HUD is told
                    // that the card has been used.
                    if (attackanimstate == AttackAnimState.None)
                    {
                        Parent.vLocation = StartLocation;

                        if (Parent.IsPlayerCharacter && !Parent.IsPet)
                        {
                            CardHUDManager.DoingAttack = false;
                            CardHUDManager.UsedSelectedCard = true;
                        }

                        // A hero animation that slid through the legacy update is torn down here,
                        // and the character's rotation and draw origin are restored.
                        if (HeroWillSLide_WhileCustomAnim && heroweaponanimator != null)
                        {
                            FinishHeroWeapon(Parent);

                            Parent.FroceSetRotation(Parent.FacingThisWay);
                            Parent.SetDrawOriginToPoint(DrawOriginPosition.Centre);

                            attackanimstate = AttackAnimState.None;
                            HeroWillSLide_WhileCustomAnim = false;
                        }
                    }
                    else
                    {
                        // Attacks that should not rotate have their facing forced back every
                        // frame. A pending projectile facing is applied afterward, so it wins.
                        if (attackinfo.WillRotate == false)
                        {
                            Parent.FroceSetRotation(StartedFacingThisWay);
                        }

                        if ( faceThisWayAtEndForProjectile != DirectionPressed.None)
                        {
                            Parent.FroceSetRotation(faceThisWayAtEndForProjectile);
                        }
                        return true;
                    }
                }
            }

            return false;

        }

        /// <summary>
        /// Eased slide: out to each target in turn, a pause, then back. For a hop from (0,0) to
        /// (64,0), a lerp value of 0.5 puts the character at (32,0).
        /// </summary>
        void UpdateSlideToStrike(float DeltaTime, MonsterRenderer Parent)
        {
            sinlerper.UpdateSinLerper(DeltaTime);

            bool DoSweepTrail = false;

            if (attackanimstate == AttackAnimState.SlidingToHitLoc)
            {
                // The swipe plays once the slide is past 0.35 of its way, so it lines up with the
                // approach rather than the take-off.
                if (PlayedSound == false && sinlerper.CurrentValue > 0.35f)
                {
                    PlayedSound = true;
                    SoundEffectsManager.PlaySpecificSound(swipe, SwipePitch, 1f);
                }

                CurrentLocation = StartLocation + ((TargetLocation - StartLocation) * sinlerper.CurrentValue);

                // Arrival at the target: the tile attack is resolved here, guarded against an
                // empty target list.
                if (sinlerper.CurrentValue == 1)
                {
                    if (Parent.Ref_characterstatus.FluffyTurns > 0)
                    {
                        attackvalues.SetUpFluffy(Parent.Ref_characterstatus.Fluffyness);
                    }

                    if (AttackTheseLocations.Count > 0 && CurrentMapStatus.AttackedThisTile(Parent.IsPlayerCharacter, AttackTheseLocations[AttackIndex], attackvalues, MathStuff.GetVectorToRadians(StartLocation - TargetLocation) + (float)(Math.PI / 2), Parent.charactertype, specialcontroller))
                    {
                        SoundEffectsManager.PlaySpecificSound(WeaponCollide, WeaponCollidePitch, 1f);
                    }

                    CameraShake.BeginTimeBasedCameraShake(Game1.Rnd, 1.5f, 0.2f, true);

                    // With more targets left, the next hop starts from this target. Otherwise the
                    // start is reset to the original spot so that the return lerp runs from the
                    // last target back home.
                    if (AttackIndex < AttackTheseLocations.Count - 1)
                    {
                        AttackIndex += 1;
                        PlayedSound = false;

                        sinlerper.SetLerp(SinCurveType.half, 0.25f, 0, 1, true);

                        StartLocation = TargetLocation;
                        TargetLocation = TileMath.GetTileToWorldSpace(AttackTheseLocations[AttackIndex]);

                        Parent.SetRotationDuringAttack(StartLocation, TargetLocation);
                    }
                    else
                    {
                        StartLocation = OriginalStartLocation;
                        Parent.SetRotationDuringAttack(StartLocation, OriginalStartLocation);

                        attackanimstate = AttackAnimState.WaitingForEffect;

                        if (attackvalues.cardInfo.cardclass == CardClass.Net)
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.NetHit, 0f, 1f);
                        }

                    }
                }

                // Every frame of sliding feeds the trail and asks for a particle when the spacing
                // timer drops below zero. With the timer at 0 at the start, a particle is
                // requested on the very first frame.
                DropParticleTimer -= DeltaTime;
                DoSweepTrail = true;
                attackanimationtrail.UpdateAttackAnimationTrail(DeltaTime, DropParticleTimer < 0, Parent, CurrentLocation);

                if (DropParticleTimer <= 0)
                {
                    DropParticleTimer = 0.1f;
                }
            }

            // Holds at the last target until more than half a second has built up, then starts a
            // falling lerp from 1 to 0.
            if (attackanimstate == AttackAnimState.WaitingForEffect)
            {
                HoldOnAttackTimer += DeltaTime;

                if (HoldOnAttackTimer > 0.5f)
                {
                    attackanimstate = AttackAnimState.ReturningToStart;
                    sinlerper.SetLerp(SinCurveType.half, 0.25f, 1, 0, true);
                }
            }

            if (attackanimstate == AttackAnimState.ReturningToStart)
            {
                CurrentLocation = StartLocation + ((TargetLocation - StartLocation) * sinlerper.CurrentValue);

                // Reaching 0 means the character is back at OriginalStartLocation, and the attack
                // ends.
                if (sinlerper.CurrentValue == 0)
                {
                    attackanimstate = AttackAnimState.None;
                }
            }

            // Outside the slide-out phase, the trail still updates so that it can fade, but no new
            // particles are requested.
            if (!DoSweepTrail)
            {
                attackanimationtrail.UpdateAttackAnimationTrail(DeltaTime, false, Parent, CurrentLocation);
            }
        }

        /// <summary>
        /// Applies health, energy and XP in a single frame and ends the attack. Health goes to the
        /// attacker when the target is its own tile, or else to any character standing on the
        /// target tile. Energy and XP always go to the attacker.
        /// </summary>
        void UpdateSelfEffect(float DeltaTime, MonsterRenderer Parent, Vector2Int targetlocation)
        {
            int HealDrop = attackvalues.GetHealthDrop();

            if (HealDrop > 0)
            {
                if (targetlocation.CompareMatches(Parent.CurrentlyOnThisTile))
                {
                    Parent.GiveHealth(HealDrop, false);
                }
                else
                {
                    if (CurrentMapStatus.GetThisTile(targetlocation.X, targetlocation.Y).monsterrenderer != null)
                    {
                        CurrentMapStatus.GetThisTile(targetlocation.X, targetlocation.Y).monsterrenderer.GiveHealth(HealDrop, false);
                    }
                }
            }

            int EnergyDrop = attackvalues.GetEnergyDrop();

            if (EnergyDrop > 0)
            {
                Parent.GiveEnergy(EnergyDrop);
            }

            int XpDrop = attackvalues.GetXPDrop();

            if (XpDrop > 0)
            {
                Parent.GiveXP(XpDrop);
            }


            attackanimstate = AttackAnimState.None;
        }
        /// <summary>
        /// The first update fires one projectile per target, and later updates wait for all of them
        /// to land. The character stays at its start point the whole time.
        /// </summary>
        void UpdateThrowProjectile(float DeltaTime, MonsterRenderer Parent)
        {
            if (attackanimstate == AttackAnimState.PeparingToThrow)
            {
                FireProjectile();

                attackanimstate = AttackAnimState.WaitingToHitTargetWithProjectile;
            }
            else if (attackanimstate == AttackAnimState.WaitingToHitTargetWithProjectile)
            {
                // The swipe sound is tied to the first projectile that gets past 0.2 of its flight
                // lerp.
                if (PlayedSound == false)
                {
                    for (int i = 0; i < currentprojectiles.Count; i++)
                    {
                        if (currentprojectiles[i].sinlerp.CurrentValue > 0.2f)
                        {
                            PlayedSound = true;

                            SoundEffectsManager.PlaySpecificSound(swipe, SwipePitch, 1f);
                        }
                    }
                }

                int totalactive = 0;
                CheckProjectileStatus(ref totalactive, Parent);

                if (totalactive == 0)
                {
                    attackanimstate = AttackAnimState.None;
                }
            }

            CurrentLocation = StartLocation;
        }

        /// <summary>
        /// Launches one projectile per valid target, all from StartLocation, and replaces the list
        /// from any earlier launch.
        /// </summary>
        void FireProjectile()
        {
            currentprojectiles = new List<Projectile>();

            for (int i = 0; i < AttackTheseLocations.Count; i++)
            {
                currentprojectiles.Add(GamePlayManager.projectilemanager.LaunchProjectile(StartLocation, AttackTheseLocations[i], attackinfo.projectiltype));

                // Blunderbuss shots get staggered flight times: index 0 takes 0.1, indices 1 to 3
                // a random 0.13 to 0.18, and index 4 onward a random 0.18 to 0.24.
                if (AttackTheseLocations.Count > 0 && attackinfo.projectiltype == ProjectileType.BlunderBus)
                {
                    float _blunderbusLerpTimer = 0.1f;

                    if (i > 0 && i < 4)
                    {
                        _blunderbusLerpTimer = MathStuff.getRandomFloat(0.13f, 0.18f);
                    }
                    else if (i > 3)
                    {
                        _blunderbusLerpTimer = MathStuff.getRandomFloat(0.18f, 0.24f);
                    }

                    currentprojectiles[i].sinlerp.SetLerp(SinCurveType.Full, _blunderbusLerpTimer, 0, 1, true);
                }
            }
        }

        /// <summary>
        /// Counts the projectiles still active into TotalActive and resolves each inactive one.
        /// HasDoneDamage makes sure a landed projectile applies its effects only once, even though
        /// this runs every frame.
        /// </summary>
        void CheckProjectileStatus(ref int TotalActive, MonsterRenderer Parent)
        {
            for (int i = 0; i < currentprojectiles.Count; i++)
            {
                if (currentprojectiles[i].Active == false)
                {
                    if (!currentprojectiles[i].HasDoneDamage)
                    {
                        currentprojectiles[i].HasDoneDamage = true;

                        CameraShake.BeginTimeBasedCameraShake(Game1.Rnd, 1.5f, 0.2f, true);

                        // The projectile's own rotation, turned a quarter turn, is the hit angle.
                        // The tile comes from the same index, which relies on FireProjectile
                        // keeping the two lists aligned.
                        if (CurrentMapStatus.AttackedThisTile(Parent.IsPlayerCharacter, AttackTheseLocations[i], attackvalues, currentprojectiles[i].Rotation + (float)(Math.PI / 2), Parent.charactertype, specialcontroller) || WeaponCollideWillOnlyPlayOnDoingDamage == false)
                        {
                            SoundEffectsManager.PlaySpecificSound(WeaponCollide, WeaponCollidePitch, 1f);
                        }

                        // Bow hits can add skill effects on the struck tile: a fire effect with
                        // value 3, which sets off any bomb on a tile now burning, and a box-shaped
                        // explosion using the attack's damage.
                        if (attackvalues.cardInfo.cardclass == CardClass.Bow)
                        {
                            if (PlayerDir.PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.FireArrow))
                            {
                                AttackValues _fireArrow = new AttackValues(attackvalues.GetDamage());
                                _fireArrow.cardInfo.specialeffects = new List<SpecialCardEffect>();
                                _fireArrow.cardInfo.specialeffects.Add(new SpecialCardEffect(SpecialEffectType.Fire, DecksAndDungeons.Items.ItemType.Fire, 3));

                                _fireArrow.cardInfo.ExValue = 3;
                                _fireArrow.cardInfo.ExValueMax = 3;

                                MapStatus.TileItem_Or_Effect addedeffect = CurrentMapStatus.currentmaptiles[AttackTheseLocations[i].X, AttackTheseLocations[i].Y].AddTileEffect(_fireArrow, AttackTheseLocations[i], true);
                                GamePlayManager.itemsmanager.AddItem(addedeffect);

                                if (CurrentMapStatus.GetThisTile(AttackTheseLocations[i].X, AttackTheseLocations[i].Y).IsThisTileOnFire() && CurrentMapStatus.GetThisTile(AttackTheseLocations[i].X, AttackTheseLocations[i].Y).HasABomb())
                                {
                                    CurrentMapStatus.GetThisTile(AttackTheseLocations[i].X, AttackTheseLocations[i].Y).BlowUpBomb();
                                }
                            }

                            if (PlayerDir.PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.ExplodingArrow))
                            {
                                Explosion Arrow_explodes = new Explosion(new CardInfo()
                                {
                                    DamageMax = attackvalues.GetDamage(),
                                    Damage = attackvalues.GetDamage(),
                                    ExValue = 1,
                                    ExValueMax = 1
                                }, 0, attackvalues.GetDamage(), PlayerDir.PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.ImmunityToSelfSetExplosions));

                                Arrow_explodes.DoExplode(AttackTheseLocations[i], ExplosionShape.Box);
                            }
                        }

                        if (attackvalues.cardInfo.cardclass == CardClass.Gun)
                        {
                            GamePlayManager.particlemanager.CreateParticles(ParticleType.GunShot, 1, TileMath.GetTileToWorldSpace(AttackTheseLocations[i]));
                        }
                    }
                }
                else
                {
                    TotalActive += 1;
                }
            }
        }

        /// <summary>
        /// Clears the hero animation, restores the start point, facing and sprite flip, and
        /// releases the HUD. It returns true only when no hero projectile is still in flight.
        /// </summary>
        bool FinishHeroWeapon(MonsterRenderer Parent)
        {
            heroweaponanimator = null;

            StartLocation = OriginalStartLocation;

            Parent.SetRotationDuringAttack(StartLocation, OriginalStartLocation);
            Parent.FroceSetRotation(StartedFacingThisWay);

            CardHUDManager.DoingAttack = false;
            CardHUDManager.UsedSelectedCard = true;

            Parent.IsFlipped = false;

            if (WaitingForHeroProjectile == false)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// While an attack runs, the character's position is taken over by CurrentLocation and the
        /// trail is drawn beneath the sprite. It returns true only when it drew.
        /// </summary>
        public bool DrawAttackAnimator(MonsterRenderer Parent)
        {
            if (attackanimstate != AttackAnimState.None)
            {
                Parent.vLocation = CurrentLocation;

                attackanimationtrail.DrawAttackAnimationTrail(Parent.thistexture);

                // A flipped sprite is drawn with FlipVector scaled by the character's own scale.
                // Otherwise the default draw is used.
                if (Parent.IsFlipped)
                {
                    Parent.WorldOffsetDraw(AssetContainer.pointspritebatch03, Parent.thistexture, Parent.vLocation, Parent.FlipVector * Parent.scale);
                }
                else
                {
                    Parent.WorldOffsetDraw(AssetContainer.pointspritebatch03, Parent.thistexture);
                }

                return true;
            }

            return false;
        }


    }
}
