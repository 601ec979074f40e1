/*
 * Builds and runs the targeting overlay for a held card. SetUpFromCard turns the card's shape and
 * range into AttackIcon offsets turned to the facing, marks the shared AttackLocations grid, flags
 * monsters and crates with skulls and pets with crosses, and picks a controller selection mode
 * from the card class. Each frame, UpdateAttackHUD animates the icons and steps the sweep
 * highlight, CheckAttackTaps feeds touch taps or controller directions into the current mode, and
 * DrawAttackHUD draws sweeps and icons with the controller-selected cells flagged.
 * GetControllerAttackLoc then turns the mode into one absolute tile, or null. Icon offsets are
 * relative to the character's tile, so every lookup adds the character location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Buttons;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Tutorials.Special;

namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks
{
    /// <summary>
    /// SetUpFromCard must run before the other members are useful, because it assigns REF_cardinfo,
    /// the selection mode, AttackShape and the icon list that every later query walks.
    /// </summary>
    class AttackHUD
    {

        /// <summary>
        /// Static, so every AttackHUD instance shares one grid and each constructor call replaces
        /// it; there is one cell per board tile, and SetUpFromCard rewrites the IsAttackLoc flags
        /// for the current card.
        /// </summary>
        internal static AttackGrid[,] AttackLocations;
        /// <summary>
        /// One icon per tile offset of the card's shape, relative to the character's tile; inactive
        /// icons stay in the list and are filtered by bActive where it matters.
        /// </summary>
        List<AttackIcon> attackicons;

        /// <summary>
        /// Card being targeted, set by SetUpFromCard; CheckAttackTaps reads its class to give
        /// daggers their diagonal toggle.
        /// </summary>
        Held_Card REF_cardinfo;

        /// <summary>
        /// Sweep overlays drawn before the icons; DirectAOE CrossMidHole set-ups get four, other
        /// set-ups one.
        /// </summary>
        List<AttackSweepHUD> atacksweep;

        RangeType AttackShape;
        int Range;

        /// <summary>
        /// Decides how controller input picks a target; chosen from the card class in SetUpFromCard
        /// and branched on by GetControllerAttackLoc, CheckAttackTaps and DrawAttackHUD.
        /// </summary>
        RangeLocationSelectionType rangelocationselectiontype;

        public bool HeroSelected = false;//when using HeroAndPet and this is true just hero is selected for buff targets.

        /// <summary>
        /// Index of the sweep in its highlight phase, stepped every 0.3 seconds by UpdateAttackHUD
        /// and wrapped to the sweep count; AlphaCycler holds the seconds since the last step.
        /// </summary>
        int ALPHACYCLE;
        float AlphaCycler;

        /// <summary>
        /// Offsets from CardData.GetAllLocations: LocationsUp serves the Up and Down facings,
        /// LocationsRight serves Left and Right, and AttackSetUp supplies per-icon data for skull
        /// markers, all indexed by icon.
        /// </summary>
        RangeLocations rangelocs;

        //Controller Specific

        ButtonRepeater SelectionDirectionRepeater = new ButtonRepeater();
        List<AttackIcon> AttackIconsLeft, AttackIconsRight, AttackIconsUp, AttackIconsDown;

        bool IsControllerSelected;

        /// <summary>
        /// Ticked by UpdateCntrolerSelectionandAttack in GridNavigate and HeroAndPet modes;
        /// SetUpFromCard swaps in a fresh one for grid cards, so held-button timing starts over.
        /// </summary>
        ButtonRepeater repeater = new ButtonRepeater();

        /// <summary>
        /// Offset of the grid-navigated target from the character, or null when nothing is chosen;
        /// GetControllerAttackLoc adds the character's tile to it.
        /// </summary>
        Vector2Int ControllerSelectedTarget;

        /// <summary>
        /// Direction chosen in FourDirectional mode, starting at the facing given to SetUpFromCard;
        /// GetAttackTargets uses it to pick the DirectAOE arm.
        /// </summary>
        DirectionPressed Controller_AttackDirection;

        GameObject ControllerTarget;

        /// <summary>
        /// For daggers, true selects the (1,1)/(-1,-1) diagonal pair and false the (1,-1)/(-1,1)
        /// pair in GetAllValidAttackLocations_DirectAOE.
        /// </summary>
        public bool DaggerSelectSet = false;


        /// <summary>
        /// Allocates a fresh static grid with one AttackGrid per tile, one default sweep and no
        /// icons; until SetUpFromCard runs there is nothing to select.
        /// </summary>
        public AttackHUD()
        {
            AttackLocations = new AttackGrid[TileMath.WidthAndHeight.X, TileMath.WidthAndHeight.Y];
            for(int x=0;x<AttackLocations.GetLength(0); x++)
            {
                for (int y = 0; y < AttackLocations.GetLength(1); y++)
                {
                    AttackLocations[x, y] = new AttackGrid(x, y);
                }
            }

            // Starting with one sweep gives UpdateAttackHUD and DrawAttackHUD a list to walk
            // before any card is set up.
            atacksweep = new List<AttackSweepHUD>();
            atacksweep.Add(new AttackSweepHUD());

            attackicons = new List<AttackIcon>();

            ALPHACYCLE = 0;

        }
        /// <summary>
        /// This should only be called when using a controller!
        /// </summary>
        /// <param name="CharacterLocation">The location Ontile of the Character that is using this, it is independant of this method</param>
        public Vector2Int GetControllerAttackLoc(Vector2Int CharacterLocation, MonsterRenderer PetMonster)
        {
            // Holds the last blocked tile met in NoOptions mode, as a fallback when no crate, pot
            // or attackable tile turns up; it stays null if none is found.
            Vector2Int ehreIsSkull = null;
            // NoOptions mode: the first icon in list order whose tile holds a crate or pot, or can
            // be attacked, wins at once; a blocked tile only becomes the fallback, and a later
            // blocked tile overwrites an earlier one.
            if (rangelocationselectiontype == RangeLocationSelectionType.NoOptions)
            {
                for (int i = 0; i < attackicons.Count; ++i)
                {
                    // Tiles off the board, walls and holes are skipped before the tile is looked
                    // up.
                    if (TileMath.GetisInPlaySpace(attackicons[i].Offset.X + CharacterLocation.X, attackicons[i].Offset.Y + CharacterLocation.Y) && (!CurrentMapStatus.IsWallOrHole(attackicons[i].Offset + CharacterLocation)))
                    {
                        if (CurrentMapStatus.GetThisTile(attackicons[i].Offset.X + CharacterLocation.X, attackicons[i].Offset.Y + CharacterLocation.Y).HasCrateOrPot())
                        {
                            return attackicons[i].Offset + CharacterLocation;
                        }
                        // The else-if stops at the first match, so a blocked tile is never also
                        // tested for being attackable.
                        if (CurrentMapStatus.IsThisBlocked(attackicons[i].Offset + CharacterLocation, false))
                        {
                            ehreIsSkull = attackicons[i].Offset + CharacterLocation;
                        }
                        else if (CurrentMapStatus.CanThisBeAttacked(attackicons[i].Offset + CharacterLocation))
                        {

                            return attackicons[i].Offset + CharacterLocation;
                        }

                    }

                }

                return ehreIsSkull;
            }
            else if (rangelocationselectiontype == RangeLocationSelectionType.GridNavigate)
            {
                // GridNavigate mode: the stored target is an offset, so the character's tile is
                // added; for example, offset (2,0) from (4,3) gives (6,3).
                if (ControllerSelectedTarget != null)
                {
                    return ControllerSelectedTarget + CharacterLocation;

                }
                else
                {
                    return null;
                }


            }
            else
            {
                // All other modes take the hero's current target list for the chosen direction.
                List<Vector2Int> locs = GetAttackTargets(Controller_AttackDirection);

                // A null list means the hero's targeting is neither AOE nor DirectAOE, which sends
                // Self and HeroAndPet to the branch below.
                if (locs != null)
                {
                    for (int i = 0; i < locs.Count; i++)
                    {
                        // A tile passes when it is inside the play area and is not a wall or hole.
                        // Blocked tiles are returned as soon as they are met, so the first blocked
                        // or attackable tile in list order wins.
                        if (TileMath.ThisIsInThePlayArea(locs[i]) && (!CurrentMapStatus.IsWallOrHole(locs[i])))
                        {
                            if (CurrentMapStatus.IsThisBlocked(locs[i], false))
                            {
                                return ehreIsSkull = locs[i];
                            }
                            else if (CurrentMapStatus.CanThisBeAttacked(locs[i]))
                            {
                                return locs[i];
                            }

                        }
                    }

                    // In this branch ehreIsSkull is only assigned inside a return, so reaching
                    // here returns null.
                    return ehreIsSkull;
                }
                else
                {//using hero
                    // Self mode targets the character's own tile.
                    if (rangelocationselectiontype == RangeLocationSelectionType.Self)
                    {
                        return new Vector2Int(CharacterLocation);
                    }
                    if (rangelocationselectiontype == RangeLocationSelectionType.HeroAndPet)
                    {
                        // Falls back to the hero when HeroSelected is set or no living pet exists,
                        // so a missing or dead pet is never returned.
                        if (HeroSelected || PetMonster == null || PetMonster.Ref_characterstatus.Health <= 0)
                        {
                            return new Vector2Int(CharacterLocation);
                        }
                        else
                        {
                            return PetMonster.CurrentlyOnThisTile;
                        }
                    }
                    

                }




            }



            // Reached when the target list is null and the mode is neither Self nor HeroAndPet.
            return null;

        }

        /// <summary>
        /// Resets SelectionDirectionRepeater, which CheckAttackTaps uses to turn held menu buttons
        /// into direction steps.
        /// </summary>
        public void ResetTargetSelectRepeater()
        {
            SelectionDirectionRepeater.ResetTimerAndCycle();
        }

        /// <summary>
        /// Returns true when a tap lands on one of the icons. With a controller, it first applies
        /// any direction step to the current mode, with DeltaTime advancing the repeater's timing.
        /// </summary>
        public bool CheckAttackTaps(Vector2Int TapLocation, Vector2Int CharacterLocation, Player player, float DeltaTime, MonsterRenderer PetMonster)
        {
            if (GameFlags.IsUsingController)
            {
                //check controller input
                DirectionPressed temp;
                // UpdateMenuRepeats reports true when the held menu buttons register a direction,
                // and writes that direction to temp.
                if (SelectionDirectionRepeater.UpdateMenuRepeats(DeltaTime, out temp, player.inputmap.HeldButtons[(int)(PlayerDir.ButtonPressed.MenuRight)], player.inputmap.HeldButtons[(int)(PlayerDir.ButtonPressed.MenuLeft)],
    player.inputmap.HeldButtons[(int)(PlayerDir.ButtonPressed.MenuUp)], player.inputmap.HeldButtons[(int)(PlayerDir.ButtonPressed.MenuDown)], false))
                {


                    // GridNavigate mode moves ControllerSelectedTarget, passed by ref, across the
                    // icon offsets in the pressed direction.
                    if (rangelocationselectiontype == RangeLocationSelectionType.GridNavigate)
                    {
                        Controller_AttackDirection = temp;
                        ControllerAttackSelection.TryToNavigateGrid(ref ControllerSelectedTarget, attackicons, temp, CharacterLocation);

                    }
                    else if (rangelocationselectiontype == RangeLocationSelectionType.FourDirectional)
                    {



                        // Daggers ignore which direction was pressed: any press flips between the
                        // two diagonal pairs, and CheckDagger flips back when the new pair has
                        // nothing to attack, so the click sounds only on a real change.
                        // REF_cardinfo comes from SetUpFromCard, which must already have run.
                        if (REF_cardinfo.cardinfo.cardclass== CardClass.Dagger)
                        {
                            bool DaggerSelectStateOld = DaggerSelectSet;
                            DaggerSelectSet = !DaggerSelectSet;
                            CheckDagger(CharacterLocation);
                            if (DaggerSelectStateOld != DaggerSelectSet)
                            {
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f);
                            }
                        }
                        else
                        {
                            // Other four-direction cards switch only if some valid tile lies on
                            // the pressed side of the character; at (4,4), pressing Up needs a
                            // tile with Y below 4.
                            List<Vector2Int> Targetsforcursor = GetAllValidAttackLocations(CharacterLocation, true);

                            bool foundtarget = false;
                            // Only whether a match exists matters; once foundtarget is set, the
                            // remaining passes test nothing.
                            for (int i = 0; i < Targetsforcursor.Count; ++i)
                            {
                                if (!foundtarget)
                                {
                                    if (temp == DirectionPressed.Up)
                                    {
                                        if (Targetsforcursor[i].Y < CharacterLocation.Y)
                                        {
                                            foundtarget = true;
                                        }
                                    }
                                    else if (temp == DirectionPressed.Down)
                                    {
                                        if (Targetsforcursor[i].Y > CharacterLocation.Y)
                                        {
                                            foundtarget = true;
                                        }
                                    }
                                    else if (temp == DirectionPressed.Right)
                                    {
                                        if (Targetsforcursor[i].X > CharacterLocation.X)
                                        {
                                            foundtarget = true;
                                        }
                                    }
                                    else if (temp == DirectionPressed.Left)
                                    {
                                        if (Targetsforcursor[i].X < CharacterLocation.X)
                                        {
                                            foundtarget = true;
                                        }
                                    }
                                }
                            }

                            // The sound and the change happen only when the direction actually
                            // differs, so repeated presses toward the current side stay silent.
                            if (foundtarget && Controller_AttackDirection != temp)
                            {
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f);
                                Controller_AttackDirection = temp;
                            }
                        }
                    }
                    else if (rangelocationselectiontype == RangeLocationSelectionType.HeroAndPet)
                    {
                        // Switching to the pet needs a pet with health above zero; switching back
                        // to the hero always succeeds.
                        bool HeroSelectOld = HeroSelected;
                        if (HeroSelected)
                        {
                            if (PetMonster != null)
                            {
                                if(PetMonster.Ref_characterstatus.Health > 0)
                                    HeroSelected = false;
                            }
                                
                        }
                        else
                        {
                            HeroSelected = true;
                        }

                        if (HeroSelectOld != HeroSelected)
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f);
                        }
                    }


                }
            }

            // Taps are checked for both input types, and the first icon that accepts the tap ends
            // the loop.
            for (int i = 0; i < attackicons.Count; i++)
            {
                if(attackicons[i].CheckAttackTaps(TapLocation, CharacterLocation))
                {
                    return true;
                }
                  



            }

            return false;
        }

        /// <summary>
        /// Sets AttackShape to DiagonalCross, and the change persists. It then checks the pair
        /// chosen by DaggerSelectSet and reverts the toggle if neither tile is on the board, off
        /// walls and holes, and attackable. At (3,3) with DaggerSelectSet true, it checks (4,4) and
        /// (2,2); with no active icons the list is empty and the toggle reverts too.
        /// </summary>
        public void CheckDagger(Vector2Int CharacterLocation)
        {

            AttackShape = RangeType.DiagonalCross;

            // A null TapLocation with direction None sends DiagonalCross to its controller branch,
            // which reads DaggerSelectSet.
            List<Vector2Int> locs = GetAllValidAttackLocations_DirectAOE(CharacterLocation, null, DirectionPressed.None);
            bool foundtargets = false;
            for (int i = 0; i < locs.Count; ++i)
            {
                if (TileMath.GetisInPlaySpace(locs[i].X, locs[i].Y)&&(!CurrentMapStatus.IsWallOrHole(locs[i])))
                {
                    if (CurrentMapStatus.CanThisBeAttacked(locs[i]))
                    {
                        foundtargets = true;
                    }
                }
            }

            if (!foundtargets)
            {
                DaggerSelectSet = !DaggerSelectSet;
            }
        }
        /// <summary>
        /// Rebuilds all targeting state for a newly held card facing facingthisway from
        /// CurrentlyOnThisTile. Order matters: icons are oriented before the grid is marked, and
        /// the removals and controller start-up read the final icon list.
        /// </summary>
        public void SetUpFromCard(Held_Card cardinfo, DirectionPressed facingthisway, Vector2Int CurrentlyOnThisTile, MonsterRenderer PetMonster)
        {
            REF_cardinfo = cardinfo;
            // Clears any earlier grid target; only the NoOptions branch and the GridNavigate
            // start-up below give it a new value.
            ControllerSelectedTarget = null;

            AttackIconsLeft = new List<AttackIcon>();
            AttackIconsDown = new List<AttackIcon>();
            AttackIconsRight = new List<AttackIcon>();
            AttackIconsUp = new List<AttackIcon>();

            // The card class decides the controller mode: Bomb, Bow, Torch and Trap navigate a
            // grid; HealthUp picks hero or pet; Energy and XP target self; the listed weapon
            // classes get no options; any other class picks among four directions.
            if (cardinfo.cardinfo.cardclass == CardClass.Bomb || cardinfo.cardinfo.cardclass == CardClass.Bow ||
                cardinfo.cardinfo.cardclass == CardClass.Torch||cardinfo.cardinfo.cardclass == CardClass.Trap)
            {
                rangelocationselectiontype = RangeLocationSelectionType.GridNavigate;
                repeater = new GalvoVio.Buttons.ButtonRepeater();
            }
            else if (cardinfo.cardinfo.cardclass == CardClass.HealthUp)
            {
                rangelocationselectiontype = RangeLocationSelectionType.HeroAndPet;
                // HealthUp starts on the hero, which is the choice CheckAttackTaps toggles.
                HeroSelected = true;
            }
            else if (cardinfo.cardinfo.cardclass == CardClass.Energy || cardinfo.cardinfo.cardclass == CardClass.XP)
            {
                rangelocationselectiontype = RangeLocationSelectionType.Self;
            }
            else if (cardinfo.cardinfo.cardclass == CardClass.Sword || cardinfo.cardinfo.cardclass == CardClass.Hammer || cardinfo.cardinfo.cardclass == CardClass.Axe|| cardinfo.cardinfo.cardclass == CardClass.XP||cardinfo.cardinfo.cardclass == CardClass.AbsorbShield || cardinfo.cardinfo.cardclass == CardClass.Net||cardinfo.cardinfo.cardclass==CardClass.Shield)

            {
                rangelocationselectiontype = RangeLocationSelectionType.NoOptions;
                ControllerSelectedTarget = new Vector2Int(CurrentlyOnThisTile);
            }
            else
            {
                rangelocationselectiontype = RangeLocationSelectionType.FourDirectional;
            }

            atacksweep = new List<AttackSweepHUD>();
            atacksweep.Add(new AttackSweepHUD());

            attackicons = new List<AttackIcon>();

            AttackShape = cardinfo.cardinfo.AttackShape;
            Range = cardinfo.cardinfo.GetRange(cardinfo.LVL);

            // The last argument tells GetAllLocations whether the card uses DirectAOE selection.
            rangelocs = CardData.GetAllLocations (cardinfo.cardinfo.AttackShape, cardinfo.cardinfo.GetRange(cardinfo.LVL), cardinfo.cardinfo.SelectionType== WeaponSelectionType.DirectAOE);

            // The list is fresh, so this adds one icon per shape offset, plus one for SelfTeam
            // shapes when a living pet exists, leaving room for the pet icon set at index 1 below.
            while(attackicons.Count < (rangelocs.LocationsUp.Length + ((AttackShape==RangeType.SelfTeam&&PetMonster!=null && !PetMonster.GetIsDead())?1:0)))
            {
                attackicons.Add(new AttackIcon());
            }

            //default not attack location
            for(int x=0;x<AttackLocations.GetLength(0); x++)
            {
                for (int y = 0; y < AttackLocations.GetLength(1); y++)
                {
                    AttackLocations[x, y].IsAttackLoc = false;
                }
            }

            // Icons past the shape's offsets start inactive. Offsets turn with the facing: Down
            // negates the Up offsets and Left negates the Right offsets, so (1,-2) facing Up
            // becomes (-1,2) facing Down.
            for (int i = 0; i < attackicons.Count; ++i)
            {
                if (i < rangelocs.LocationsUp.Length)
                {
                    // A facing outside these four cases leaves the icon as constructed.
                    switch (facingthisway)
                    {
                        case DirectionPressed.Up:
                            attackicons[i].SetIconType(cardinfo.cardinfo.cardclass, rangelocs.LocationsUp[i],cardinfo.cardinfo);
                            break;
                        case DirectionPressed.Down:
                            attackicons[i].SetIconType(cardinfo.cardinfo.cardclass, rangelocs.LocationsUp[i] * -1, cardinfo.cardinfo);
                            break;
                        case DirectionPressed.Left:
                            attackicons[i].SetIconType(cardinfo.cardinfo.cardclass, rangelocs.LocationsRight[i] * -1, cardinfo.cardinfo);
                            break;
                        case DirectionPressed.Right:
                            attackicons[i].SetIconType(cardinfo.cardinfo.cardclass, rangelocs.LocationsRight[i], cardinfo.cardinfo);
                            break;

                    }
                }
                else
                {
                    attackicons[i].bActive = false;
                }
            }

            // Passing the field by ref lets the static helper replace atacksweep with the sweeps
            // built for this card.
            SetUpAttackSweepHUD(ref atacksweep, cardinfo.cardinfo.SelectionType,cardinfo.cardinfo.AttackShape, cardinfo.cardinfo.GetRange(cardinfo.LVL), facingthisway);


            // SelfTeam shapes skip grid marking. With a living pet, HealthUp activates index 1 at
            // the pet's offset from the character, so a pet at (5,3) and a hero at (4,3) give
            // (1,0); other cards deactivate that icon.
            if (cardinfo.cardinfo.AttackShape == RangeType.SelfTeam)
            {
                if (PetMonster != null && (!PetMonster.GetIsDead()))
                {
                    if (cardinfo.cardinfo.cardclass == CardClass.HealthUp)
                    {
                        attackicons[1].bActive = true;
                        attackicons[1].SetIconType(cardinfo.cardinfo.cardclass, PetMonster.CurrentlyOnThisTile - CurrentlyOnThisTile, cardinfo.cardinfo);

                    }
                    else
                    {
                        attackicons[1].bActive = false;
                    }
                }
            }
            else
            {
                // Every icon, active or not, marks its tile in the shared grid when it is on the
                // board; a tile holding a non-player monster gets a skull marker.
                for (int i = 0; i < attackicons.Count; ++i)
                {
                    int tempx = attackicons[i].Offset.X + CurrentlyOnThisTile.X;
                    int tempy = attackicons[i].Offset.Y + CurrentlyOnThisTile.Y;

                    if (TileMath.GetisInPlaySpace(tempx, tempy))
                    {
                        AttackLocations[tempx, tempy].IsAttackLoc = true;
                        if (CurrentMapStatus.GetThisTile(tempx, tempy).monsterrenderer != null)
                        {
                            if (!CurrentMapStatus.GetThisTile(tempx, tempy).monsterrenderer.IsPlayerCharacter)
                            {
                                attackicons[i].SetAsAOESkull(rangelocs.AttackSetUp[i]);
                            }
                        }

                        // Crates and pots also get a skull, except while the
                        // IntroducingWeapons_New or the CatchAPet_New tutorial is in its
                        // TeachCatching section.
                        if(CurrentMapStatus.GetThisTile(tempx, tempy).HasCrateOrPot())
                        {
                            if(TutorialManager.ActiveTutorial != TutorialType.IntroducingWeapons_New||CatchAMonster.Thistutorialsection != ThisTutorialSection.TeachCatching)
                            {
                                if (TutorialManager.ActiveTutorial != TutorialType.CatchAPet_New || CatchAMonster.Thistutorialsection != ThisTutorialSection.TeachCatching)
                                {
                                    attackicons[i].SetAsAOESkull(rangelocs.AttackSetUp[i]);
                                }
                            }
                            
                        }

                        // A pet under an icon is unmarked in the grid and shown as a cross, so
                        // GetAllValidAttackLocations leaves that tile out; other player characters
                        // stay marked and get no marker.
                        if (CurrentMapStatus.GetThisTile(tempx, tempy).monsterrenderer != null)
                        {
                            if (CurrentMapStatus.GetThisTile(tempx, tempy).monsterrenderer.IsPlayerCharacter)
                            {
                                if (CurrentMapStatus.GetThisTile(tempx, tempy).monsterrenderer.IsPet)
                                {
                                    AttackLocations[tempx, tempy].IsAttackLoc = false;
                                    attackicons[i].SetAsCross();
                                }

                            }
                        }

                    }

                }
            }

            // EmptyOnly cards drop icons over anything already occupying their tile; removal runs
            // from the end so RemoveAt doesn't shift icons not yet visited.
            if (cardinfo.cardinfo.EmptyOnly)
            {
                for (int i = attackicons.Count - 1; i > -1; --i)
                {

                    if (attackicons[i].CheckIsOverlappingSomething(CurrentlyOnThisTile))
                    {

                        attackicons.RemoveAt(i);
                    }
                }
            }
            // Trap cards drop icons whose tile already holds a trap, walking backward for the same
            // reason.
            if (cardinfo.cardinfo.cardclass == CardClass.Trap)
            {
                for (int i = attackicons.Count - 1; i > -1; --i)
                {

                    if (attackicons[i].CheckHasTrap(CurrentlyOnThisTile))
                    {

                        attackicons.RemoveAt(i);
                    }
                }
            }

            // Controller start-up: grid cards let FindClosest pick the starting target from the
            // remaining icons, and every other mode starts pointing the way the character faces.
            if (rangelocationselectiontype == RangeLocationSelectionType.GridNavigate)
            {
                ControllerAttackSelection.FindClosest(facingthisway, attackicons, ref ControllerSelectedTarget);
            }
            else if (rangelocationselectiontype == RangeLocationSelectionType.FourDirectional)
            {

                Controller_AttackDirection = facingthisway;

            }
            else
            {
                Controller_AttackDirection = facingthisway;
            }


        }

        /// <summary>
        /// Builds the sweep list for a selection type. AOE gets one sweep, set up with flag false
        /// and index 0. DirectAOE gets four sweeps for CrossMidHole, indexed 0 to 3, or one for
        /// other shapes, each set up with flag true. Any other type keeps one sweep that is not set
        /// up.
        /// </summary>
        internal static void SetUpAttackSweepHUD(ref List<AttackSweepHUD> atacksweep, WeaponSelectionType SelectionType, RangeType AttackShape, int Range, DirectionPressed facingthisway)
        {
            // The ref list is replaced rather than cleared, so the caller's variable receives the
            // new list.
            atacksweep = new List<AttackSweepHUD>();
            atacksweep.Add(new AttackSweepHUD());
            
            if (SelectionType == WeaponSelectionType.AOE)
            {

                atacksweep[0].SetUpAttackSweepHUD(AttackShape, facingthisway, Range, false, 0);
            }
            else if (SelectionType == WeaponSelectionType.DirectAOE)
            {
                //need 4 atack huds, one for each direction...
                int maxcount = 0;

                if(AttackShape== RangeType.CrossMidHole)
                {
                    maxcount = 3;
                }

                for(int i = 0; i < maxcount; ++i)
                {
                    atacksweep.Add(new AttackSweepHUD());
                }

                for (int i = 0; i < atacksweep.Count; ++i)
                {
            
                    atacksweep[i].SetUpAttackSweepHUD(AttackShape, facingthisway, Range, true, i);
                }
            }
        }

        /// <summary>
        /// Records whether a controller is in use and, in GridNavigate or HeroAndPet mode, advances
        /// repeater with the held menu buttons; the direction it writes is not used here.
        /// </summary>
        public void UpdateCntrolerSelectionandAttack(Player player, float DeltaTime, MonsterRenderer PetMonster)
        {
            IsControllerSelected =GameFlags.IsUsingController;

            if (IsControllerSelected)
            {
                //check controller input
                if(rangelocationselectiontype == RangeLocationSelectionType.GridNavigate||rangelocationselectiontype== RangeLocationSelectionType.HeroAndPet)
                {
                    DirectionPressed temp;
                    repeater.UpdateMenuRepeats(DeltaTime, out temp, player.inputmap.HeldButtons[(int)(PlayerDir.ButtonPressed.MenuRight)], player.inputmap.HeldButtons[(int)(PlayerDir.ButtonPressed.MenuLeft)],
                     player.inputmap.HeldButtons[(int)(PlayerDir.ButtonPressed.MenuUp)], player.inputmap.HeldButtons[(int)(PlayerDir.ButtonPressed.MenuDown)], false);
                }
                             


            }

        }

        /// <summary>
        /// Every 0.3 seconds of summed DeltaTime, ALPHACYCLE steps to the next sweep and wraps, so
        /// four sweeps run 0,1,2,3,0. The timer resets to zero instead of subtracting, so time past
        /// 0.3 is dropped.
        /// </summary>
        public void UpdateAttackHUD(float DeltaTime)
        {
            AlphaCycler += DeltaTime;
            if (AlphaCycler > 0.3f)
            {
                AlphaCycler = 0;
                ALPHACYCLE++;

                if (ALPHACYCLE >= atacksweep.Count)
                {
                    ALPHACYCLE = 0;
                }
            }

            for (int i = 0; i < attackicons.Count; ++i)
            {
                attackicons[i].UpdateAttackIcon(DeltaTime);
            }
        }

        /// <summary>
        /// Returns the absolute tiles of active, non-cross icons that lie in the play area and are
        /// not walls or holes. Occupancy isn't checked, so blocked and empty tiles are included.
        /// </summary>
        public List<Vector2Int> GetAllValidAttackLocations(Vector2Int HeroLocation, bool AlsoReturnEmpty = false)
        {
            List<Vector2Int> returnit = new List<Vector2Int>();
            for (int i = 0; i < attackicons.Count; ++i)
            {
                if (attackicons[i].bActive)
                {
                    if (!attackicons[i].ISCross)
                    {
                        Vector2Int temp = attackicons[i].Offset + HeroLocation;
                        if (TileMath.ThisIsInThePlayArea(temp))
                        {
                            if (!CurrentMapStatus.IsWallOrHole(temp))
                            {
                                returnit.Add(temp);
                            }
                        }
                    }

                }
            }
            return returnit;
        }

        /// <summary>
        /// Returns the icon tiles hit for one direction. A non-null TapLocation picks by the tap's
        /// side of the hero; otherwise controllerattackdirection decides. Shapes other than
        /// CrossMidHole and DiagonalCross get an empty list.
        /// </summary>
        public List<Vector2Int> GetAllValidAttackLocations_DirectAOE(Vector2Int HeroLocation, Vector2Int TapLocation, DirectionPressed controllerattackdirection = DirectionPressed.None)
        {
            List<Vector2Int> returnit = new List<Vector2Int>();

            if (AttackShape == RangeType.CrossMidHole)
            {
                for (int i = 0; i < attackicons.Count; ++i)
                {
                    if (attackicons[i].bActive)
                    {

                        // Each icon runs the tests in order: right, left, down, up. With the hero
                        // at (5,5) and a tap at (7,6), icon (1,0) passes the first test and icon
                        // (0,1) the third, so a tap off both axes returns two arms.
                        if (TapLocation != null)
                        {
                            if (TapLocation.X > HeroLocation.X && attackicons[i].Offset.X > 0)
                            {
                                returnit.Add(attackicons[i].Offset + HeroLocation);
                            }
                            else if (TapLocation.X < HeroLocation.X && attackicons[i].Offset.X < 0)
                            {
                                returnit.Add(attackicons[i].Offset + HeroLocation);
                            }
                            else if (TapLocation.Y > HeroLocation.Y && attackicons[i].Offset.Y > 0)
                            {
                                returnit.Add(attackicons[i].Offset + HeroLocation);
                            }
                            else if (TapLocation.Y < HeroLocation.Y && attackicons[i].Offset.Y < 0)
                            {
                                returnit.Add(attackicons[i].Offset + HeroLocation);
                            }

                        }
                        else
                        {
                            // Without a tap, Right and Left keep offsets with positive or negative
                            // X, and Down and Up keep those with positive or negative Y; None
                            // keeps nothing.
                            if (controllerattackdirection == DirectionPressed.Right)
                            {
                                if (attackicons[i].Offset.X > 0)
                                    returnit.Add(attackicons[i].Offset + HeroLocation);
                            }
                            else if (controllerattackdirection == DirectionPressed.Left)
                            {
                                if (attackicons[i].Offset.X < 0)
                                    returnit.Add(attackicons[i].Offset + HeroLocation);
                            }
                            else if (controllerattackdirection == DirectionPressed.Down)
                            {
                                if (attackicons[i].Offset.Y > 0)
                                    returnit.Add(attackicons[i].Offset + HeroLocation);
                            }
                            else if (controllerattackdirection == DirectionPressed.Up)
                            {
                                if (attackicons[i].Offset.Y < 0)
                                    returnit.Add(attackicons[i].Offset + HeroLocation);
                            }

                        }



                    }
                }
                return returnit;
            }
            else if (AttackShape == RangeType.DiagonalCross)
            {
                // rightsideup is never changed, so each quadrant branch also takes icons in the
                // diagonally opposite quadrant; swap records whether the first two tiles collected
                // need reordering.
                bool rightsideup = true;
                bool swap = false;
                for (int i = 0; i < attackicons.Count; ++i)
                {
                    if (attackicons[i].bActive)
                    {

                        // A tap on the hero's row or column matches no quadrant and yields an
                        // empty list.
                        if (TapLocation != null)
                        {
                            if (TapLocation.X > HeroLocation.X && TapLocation.Y > HeroLocation.Y)
                            {
                                if (attackicons[i].Offset.X > 0 && attackicons[i].Offset.Y > 0)
                                {
                                    returnit.Add(attackicons[i].Offset + HeroLocation);
                                }
                                else if (rightsideup)
                                {
                                    if (attackicons[i].Offset.X < 0 && attackicons[i].Offset.Y < 0)
                                    {
                                        returnit.Add(attackicons[i].Offset + HeroLocation);
                                    }
                                }

                                // With exactly two tiles, the swap test puts the tile in the
                                // tapped quadrant first. A down-right tap with the hero at (3,3)
                                // that collects (2,2) then (4,4) sets swap, giving (4,4),(2,2).
                                if (returnit.Count == 2)
                                {
                                    if (returnit[0].X < returnit[1].X)
                                    {
                                        swap = true;
                                    }
                                }
                            }
                            else if (TapLocation.X < HeroLocation.X && TapLocation.Y > HeroLocation.Y)
                            {
                                if (attackicons[i].Offset.X < 0 && attackicons[i].Offset.Y > 0)
                                {
                                    returnit.Add(attackicons[i].Offset + HeroLocation);
                                }
                                else if (rightsideup)
                                {
                                    if (attackicons[i].Offset.X > 0 && attackicons[i].Offset.Y < 0)
                                    {
                                        returnit.Add(attackicons[i].Offset + HeroLocation);
                                    }
                                }

                                if (returnit.Count == 2)
                                {
                                    if (returnit[0].X > returnit[1].X)
                                    {
                                        swap = true;
                                    }
                                }
                            }
                            else if (TapLocation.X < HeroLocation.X && TapLocation.Y < HeroLocation.Y)
                            {
                                if (attackicons[i].Offset.X < 0 && attackicons[i].Offset.Y < 0)
                                {
                                    returnit.Add(attackicons[i].Offset + HeroLocation);
                                }
                                else if (rightsideup)
                                {
                                    if (attackicons[i].Offset.X > 0 && attackicons[i].Offset.Y > 0)
                                    {
                                        returnit.Add(attackicons[i].Offset + HeroLocation);
                                    }
                                }

                                if (returnit.Count == 2)
                                {
                                    if (returnit[0].X > returnit[1].X)
                                    {
                                        swap = true;
                                    }
                                }
                            }
                            else if (TapLocation.X > HeroLocation.X && TapLocation.Y < HeroLocation.Y)
                            {
                                if (attackicons[i].Offset.X > 0 && attackicons[i].Offset.Y < 0)
                                {
                                    returnit.Add(attackicons[i].Offset + HeroLocation);
                                }
                                else if (rightsideup)
                                {
                                    if (attackicons[i].Offset.X < 0 && attackicons[i].Offset.Y > 0)
                                    {
                                        returnit.Add(attackicons[i].Offset + HeroLocation);
                                    }
                                }

                                if (returnit.Count == 2)
                                {
                                    if (returnit[0].X < returnit[1].X)
                                    {
                                        swap = true;
                                    }
                                }
                            }

                            
                        }
                        else
                        {//controller specific
                            // The controller path ignores the icon offsets and adds a fixed
                            // diagonal pair around the hero, then stops at the first active icon;
                            // with no active icon, nothing is added.
                            if (DaggerSelectSet)
                            {
                                returnit.Add(new Vector2Int(1, 1) + HeroLocation);
                                returnit.Add(new Vector2Int(-1, -1) + HeroLocation);
                                break;
                            }
                            else
                            {
                                returnit.Add(new Vector2Int(1, -1) + HeroLocation);
                                returnit.Add(new Vector2Int(-1, 1) + HeroLocation);
                                break;
                            }
                        }

                    }
                }

                // The swap is applied only when the final list still holds exactly two tiles.
                if (swap)
                {
                    if (returnit.Count == 2)
                    {
                        Vector2Int temp = returnit[1];
                        returnit[1] = returnit[0];
                        returnit[0] = temp;
                    }
                }
                return returnit;
            }
            else
            {
                return returnit;
            }
        }

        /// <summary>
        /// Reads the hero's targeting mode and asks the hero renderer's characterHUD, not this
        /// instance, for targets. AOE gives every valid tile, DirectAOE gives the tiles for the
        /// given direction, and any other mode gives null.
        /// </summary>
        internal static List<Vector2Int> GetAttackTargets(DirectionPressed Controller_AttackDirection)
        {
            List<Vector2Int> Targets = null;

            if (HeroManager.targetting == WeaponSelectionType.AOE)
            {
                Targets = HeroManager.herorenderer.characterHUD.GetAllValidAttackLocations(HeroManager.herorenderer.CurrentlyOnThisTile, true);
            }
            else if (HeroManager.targetting == WeaponSelectionType.DirectAOE)
            {
                Targets = HeroManager.herorenderer.characterHUD.GetAllValidAttackLocations_DirectAOE(HeroManager.herorenderer.CurrentlyOnThisTile, null, Controller_AttackDirection);
            }

            return Targets;
        }

        /// <summary>
        /// Draws every sweep, then each icon with a flag saying whether the controller selects its
        /// cell; without a controller the flag is always false.
        /// </summary>
        public void DrawAttackHUD(Vector2Int TileLocation, float MasterAlphaMult, SpriteBatch spritebatch, bool DrawAttacksOnLowerSpriteBacth)
        {

            if (atacksweep != null)
            {
                for (int i = 0; i < atacksweep.Count; ++i)
                {
                    atacksweep[i].DrawAttackSweepHUD(TileLocation, MasterAlphaMult, spritebatch,true);
                }
            }

            // Fetched once per draw, the same way GetControllerAttackLoc fetches its list, so the
            // FourDirectional highlight follows the same targets.
            List<Vector2Int> Targets = GetAttackTargets(Controller_AttackDirection);



            for (int i = 0; i < attackicons.Count; ++i)
            {
                bool controllerselectedthiscell = false;
                if (GameFlags.IsUsingController)
                {
                    // FourDirectional mode highlights icons whose absolute tile, TileLocation plus
                    // offset, appears in the target list.
                    if (rangelocationselectiontype == RangeLocationSelectionType.FourDirectional)
                    {
                        if (Targets != null)
                        {
                            for (int ttt = 0; ttt < Targets.Count; ++ttt)
                            {
                                if (Targets[ttt].X == TileLocation.X + attackicons[i].Offset.X)
                                {
                                    if (Targets[ttt].Y == TileLocation.Y + attackicons[i].Offset.Y)
                                    {
                                        controllerselectedthiscell = true;
                                    }
                                }
                            }
                        }
                    }
                    else if (rangelocationselectiontype == RangeLocationSelectionType.GridNavigate)
                    {


                        // GridNavigate mode compares offsets, since ControllerSelectedTarget is
                        // stored relative to the character.
                        if (ControllerSelectedTarget != null)
                        {
                            if (ControllerSelectedTarget.CompareMatches(attackicons[i].Offset) && GameFlags.IsUsingController)
                            {


                                controllerselectedthiscell = true;
                            }
                        }
                    }
                    else if (rangelocationselectiontype == RangeLocationSelectionType.NoOptions)
                    {
                        // NoOptions mode has no choice to make, so every icon is highlighted.
                        controllerselectedthiscell = true;
                    }
                    else if (rangelocationselectiontype == RangeLocationSelectionType.HeroAndPet)
                    {
                        // HeroAndPet mode: the icon at offset (0,0) is the hero and is lit when
                        // HeroSelected is true; any other icon, such as the pet icon, is lit when
                        // it is false.
                        if(attackicons[i].Offset.X==0&&attackicons[i].Offset.Y==0)
                        {
                            if(HeroSelected)
                            {
                                controllerselectedthiscell = true;
                            }
                        }
                        else
                        {
                            if(!HeroSelected)
                            {
                                controllerselectedthiscell = true;
                            }
                        }
                    }
                }
                    attackicons[i].DrawAttackIcon(TileLocation, MasterAlphaMult, spritebatch, i, DrawAttacksOnLowerSpriteBacth, controllerselectedthiscell);
                
              



            }


        
        }




    }

}
