/*
 * Holds per-enemy combat and movement settings in EnemyProfile, plus two static classes of
 * game-wide switches. An EnemyProfile is built in one of three ways: from health and attack
 * values, from a boss record (Enmy), or as a deep copy of another profile. MergeBehavior can then
 * overwrite its movement and attack behaviour with another profile's, while keeping its own health
 * and attack values. GetMoveSequenceSize walks the move sequence once to work out a bounding size
 * and origin, then reuses them. FeatureFlags gates input, UI and turns; its IsThisBlocked also
 * checks tutorial progress. FlagSettings holds platform and display settings.
 */
using System;
using System.Collections.Generic;
using GalvoVio;
using Buttons = GalvoVio.Buttons;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GData;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay;
using GalvoVio.Input;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.Characters;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Enemy_Data;

namespace DecksAndDungeons
{
    partial class EnemyData
    {
        public EnemyData()
        {
        }
    }

    //this data is super specific to an enemy
    class EnemyProfile
    {
        //common
        public FootPrintSize_AndPathFinding pathfindingtype;
        public AttackInfo attackinfo;
        /// <summary>
        /// Each declarator has its own initializer, so TimeBetweenMoves, Health and
        /// OpportunistAttacks start at 0, the two move counts at 1, and
        /// MaximumAttacksIncludingOpportunist at -1.
        /// </summary>
        public int TimeBetweenMoves, TotalMovesPerTurn = 1, ConsecutiveMoves = 1, Health, OpportunistAttacks, MaximumAttacksIncludingOpportunist = -1;
        public bool BlockDrift;
        public Enmy ref_ENMY;
        AttackValues attackvalues;
        bool DamageChecked;

        //special
        public List<MoveSequenceEntry> movesequence;
        public DungeonName Tower;
        public bool AllowDIagonalAttacks;
        public bool MustHaveLineOfSight = true;
        public int ExplodeOnDeath;
        public int ExplodeOnDeathDamage;
        public int AttackRange = 1;
        public bool AttackCardinalOnly = true;

        //monster stuff
        public GamePlay.Characters.CharacterSkills.HealthMageType healthMageType;
        public int HealthUpPercent;
        public int HealthUpValue;
        /// <summary>
        /// Size and anchor stay null until the first GetMoveSequenceSize call fills them; the copy
        /// constructor does not carry them over, so a copy works them out again.
        /// </summary>
        private Vector2Int MoveSequenceSize;
        private Vector2Int MoveSequenceAnchor;

        /// <summary>
        /// DamageChecked stays false here, whereas the copy constructor sets it true.
        /// </summary>
        public EnemyProfile(int _Health, AttackValues _attackvalues)
        {
            Health = _Health;
            attackvalues = _attackvalues;
        }

        public EnemyProfile(EnemyProfile deepcopy)
        {
            // Builds a new AttackInfo and AttackValues instead of sharing the source's, so later
            // changes such as AddFireElement or SetLevelForPVP on the copy leave the source alone.
            attackinfo = new AttackInfo(deepcopy.attackinfo);
            TimeBetweenMoves = deepcopy.TimeBetweenMoves;
            TotalMovesPerTurn = deepcopy.TotalMovesPerTurn;
            ConsecutiveMoves = deepcopy.ConsecutiveMoves;
            Health = deepcopy.Health;
            OpportunistAttacks = deepcopy.OpportunistAttacks;
            MaximumAttacksIncludingOpportunist = deepcopy.MaximumAttacksIncludingOpportunist;
            BlockDrift = deepcopy.BlockDrift;
            ref_ENMY = deepcopy.ref_ENMY;
            attackvalues = new AttackValues(deepcopy.attackvalues);

            //special
            AllowDIagonalAttacks = deepcopy.AllowDIagonalAttacks;
            MustHaveLineOfSight = deepcopy.MustHaveLineOfSight;
            AttackRange = deepcopy.AttackRange;
            AttackCardinalOnly = deepcopy.AttackCardinalOnly;
            ExplodeOnDeath = deepcopy.ExplodeOnDeath;
            ExplodeOnDeathDamage = deepcopy.ExplodeOnDeathDamage;

            healthMageType = deepcopy.healthMageType;
            HealthUpPercent = deepcopy.HealthUpPercent;
            HealthUpValue = deepcopy.HealthUpValue;

            DamageChecked = true;

            pathfindingtype = deepcopy.pathfindingtype;

            // Each MoveSequenceEntry is copied one by one into a new list; a null source sequence
            // leaves this one null.
            if (deepcopy.movesequence != null)
            {
                movesequence = new List<MoveSequenceEntry>();
                for (int i = 0; i < deepcopy.movesequence.Count; i++)
                {
                    movesequence.Add(new MoveSequenceEntry(deepcopy.movesequence[i]));
                }
            }

            //dungeons
            Tower = deepcopy.Tower;
        }

		public void AddFireElement()
		{
			attackvalues.AddFireElement(false);
        }

        public void SetLevelForPVP(int Level, Characters.CharacterType thismonster)
        {
            // Damage and DamageMax both get the same rounded value, so the PvP attack deals a
            // fixed amount. Math.Round rounds halves to even: 12.5 becomes 12 and 13.5 becomes 14.
            MNSTLVL stats = lvlsim.GetMonsterStats(thismonster, Level);
            Health = (int)Math.Round(stats.HP);
            attackvalues.cardInfo.Damage = (int)Math.Round(stats.Damage);
            attackvalues.cardInfo.DamageMax = (int)Math.Round(stats.Damage);
        }

        //used for bosses
        public EnemyProfile(Enmy enmy)
        {
            // Only health, tower and damage come from the record; the sound effects, Blunt damage
            // type and CardType.Count are fixed for every profile built this way.
            ref_ENMY = enmy;
            Health = enmy.HP;
            Tower = (DungeonName)enmy.Tower;
            CardInfo cardinfo = new CardInfo();
            cardinfo.SFX_WeaponCollision = SoundEffectType.EnemyHitPlayerSquishy;
            cardinfo.SFX_SweepToAttack = SoundEffectType.SlimeMove;
            cardinfo.Damage = enmy.DMG;
            cardinfo.damageType = DamageType.Blunt;
            cardinfo.cardtype = CardType.Count;
			attackvalues = new AttackValues(cardinfo, 0);
        }

        /// <summary>
        /// Health, attackvalues, Tower and the attack range, line-of-sight and explode settings are
        /// kept. movesequence is assigned, not copied, so both profiles then share the same List,
        /// and an AddMoveSequence call on either changes both.
        /// </summary>
        public void MergeBehavior(EnemyProfile othermonster)
        {
            pathfindingtype = othermonster.pathfindingtype;
            TimeBetweenMoves = othermonster.TimeBetweenMoves;
            TotalMovesPerTurn = othermonster.TotalMovesPerTurn;
            ConsecutiveMoves = othermonster.ConsecutiveMoves;
            OpportunistAttacks = othermonster.OpportunistAttacks;
            MaximumAttacksIncludingOpportunist = othermonster.MaximumAttacksIncludingOpportunist;
            BlockDrift = othermonster.BlockDrift;
            AllowDIagonalAttacks = othermonster.AllowDIagonalAttacks;
            movesequence = othermonster.movesequence;
            attackinfo = othermonster.attackinfo;
        }

        /// <summary>
        /// Only flips the flag the first time; no damage value is read or changed.
        /// </summary>
        public void CheckDamage()
        {
            if (!DamageChecked)
            {
                //there is no way to change damage any more
                DamageChecked = true;
            }
        }

        public void CheckAddElementToAttackValues(ElementType element)
        {
			// Only Fire changes the attack values; any other element does nothing.
			switch (element)
			{
				case ElementType.Fire:
				attackvalues.AddFireElement(false);
				break;
			}
        }

		/// <summary>
		/// Arguments come in the order time, consecutive, total; the middle parameter is stored in
		/// ConsecutiveMoves, and TotalMovesPerTurn falls back to 1 when left out.
		/// </summary>
		public void SetUpMovementPattern(int _TimeBetweenMoves, int _ConcurrentMoves, int _TotalMovesPerTurn = 1)
        {
            TimeBetweenMoves = _TimeBetweenMoves;
            TotalMovesPerTurn = _TotalMovesPerTurn;
            ConsecutiveMoves = _ConcurrentMoves;
        }

        /// <summary>
        /// Tracks a cursor from the start tile, with min and max both starting at 0 so the start is
        /// always inside the range. Y grows downward, so Up decreases it. Example: Up, Left, Left,
        /// Down, Down moves the cursor through (0,-1), (-1,-1), (-2,-1), (-2,0) and (-2,1). That
        /// gives min (-2,-1) and max (0,1), so Origin is (2,1) and the size is (2,2).
        /// </summary>
        public Vector2Int GetMoveSequenceSize(out Vector2Int Origin)
        {
            // The result is worked out only while the anchor is null. Entries added after the
            // first call leave the returned size and origin unchanged.
            if (MoveSequenceAnchor == null)
            {
                Vector2Int cur = new Vector2Int();
                Vector2Int min = new Vector2Int();
                Vector2Int max = new Vector2Int();
                for (int i = 0; i < movesequence.Count; i++)
                {
                    // The switch has no default, so any other direction value leaves the cursor
                    // where it is.
                    switch (movesequence[i].direction)
                    {
                        //up
                        case Buttons.DirectionPressed.Up:
                            cur.Y--;
                            if (cur.Y < min.Y)
                            {
                                min.Y = cur.Y;
                            }

                            break;

                        //right
                        case Buttons.DirectionPressed.Right:
                            cur.X++;
                            if (cur.X > max.X)
                            {
                                max.X = cur.X;
                            }

                            break;

                        //down
                        case Buttons.DirectionPressed.Down:
                            cur.Y++;
                            if (cur.Y > max.Y)
                            {
                                max.Y = cur.Y;
                            }

                            break;

                        //left
                        case Buttons.DirectionPressed.Left:
                            cur.X--;
                            if (cur.X < min.X)
                            {
                                min.X = cur.X;
                            }

                            break;
                    }
                }

                //anchor is the position relative to the central anchor we want drawn
                MoveSequenceAnchor = min * -1;

                //size is the total space of the grid
                //to figure this out we need to reduce the maxes to remove the negative acessses (double negatives are fine)
                MoveSequenceSize = new Vector2Int(max);//max is really just size
                // Subtracting the non-positive min widens the size by the negative reach. The size
                // is max minus min on each axis.
                MoveSequenceSize.X -= min.X;
                MoveSequenceSize.Y -= min.Y;
            }

            Origin = MoveSequenceAnchor;
            return MoveSequenceSize;
        }

        public void SetUpMoveSequence(MoveSequenceEntry firstEntry)
        {
            // Replaces any existing sequence, including a list shared through MergeBehavior, with
            // a new one that starts at firstEntry.
            movesequence = new List<MoveSequenceEntry>(); ;
            movesequence.Add(firstEntry);
        }

        public void AddMoveSequence(MoveSequenceEntry newEntry)
        {
            // Needs movesequence to exist first, set up by SetUpMoveSequence, the copy constructor
            // or MergeBehavior.
            movesequence.Add(newEntry);
        }

        public AttackValues GetAttackValues()
        {
            return attackvalues;
        }
    }

    /// <summary>
    /// Static and shared by the whole process; every flag starts off, ForceThisCard starts at -1
    /// and CanOnlyAttackThis starts at null.
    /// </summary>
    class FeatureFlags
    {
        //overworld
        internal static bool DrawPointerAtCard = false;

        internal static bool BuildPensOrCutDownTreesDisabled = false;
        internal static bool InGameStaminaDisabled = false;
        internal static bool InGameCardsDisabled = false;
        internal static bool InGameShuffleBttonBlocked = false;
        internal static bool InGameDungeonProgressUIBlocked = false;
        internal static bool BlockQuitGame = false;
        internal static int ForceThisCard = -1;
        internal static bool BlockMapTap = false;
        internal static bool _SkipAllEnemyTurns = false;
        private static bool _BlockPlayerMovement;
        internal static bool BlockCardSelection = false;
        internal static bool BlockPlayerRotation = false;
        internal static bool BlockEnemyMovementAndAttacks = false;
        internal static bool BlockAttacks = false;
        internal static bool OnlyAllowMoveRight = false;
        internal static bool BlockOverWorldFloorTaps = false;
        internal static bool BlockTopBar = false;
        internal static bool BlockShortcut_Weapons = false;
        internal static bool BlockShortcut_Settings = false;
        internal static bool BlockShortcut_Store = false;
        internal static bool BlockShortcut_Breeding = false;
        internal static bool BlockShortcut_LevelSelect = false;
        internal static bool BlockExitFromMap = false;
        internal static bool SaveBlocked = false;
        /// <summary>
        /// A single tile position; null leaves it unset.
        /// </summary>
        internal static Vector2Int CanOnlyAttackThis = null;
        internal static bool BlockWorldTapsApartFromMonsterPen = false;
        internal static bool BlockCloseMonsterAssign = false;
        internal static bool LockIAPStoreToJustCards = false;
        internal static bool BlockIAPCardDecks = false;
        internal static bool BlockIAPStoreExit = false;
        internal static bool BlockSpendQForStamina = false;
        internal static bool BlockOverWorldScroll = false;
        internal static bool BlockLevelCompleteUntilAllThingsDestroyed = false;

        /// <summary>
        /// Plain wrappers around the backing fields, with no extra checks on get or set.
        /// </summary>
        internal static bool BlockPlayerMovement
        {
            get
            {
                return _BlockPlayerMovement;
            }
            set
            {
                _BlockPlayerMovement = value;
            }
        }

        internal static bool SkipAllEnemyTurns
        {
            get
            {
                return _SkipAllEnemyTurns;                
            }
            set
            {
                _SkipAllEnemyTurns = value;
            }
        }

        /// <summary>
        /// Two shortcuts also depend on tutorial progress. Fusion stays blocked until the
        /// IntroducedFuse tutorial is done, whatever BlockShortcut_Breeding says. The shop stays
        /// blocked until the first card draw is complete, unless that draw is the active tutorial.
        /// Any shortcut type not listed returns false.
        /// </summary>
        internal static bool IsThisBlocked(DecksAndDungeons.Overworld.ShortCuts.ShortCutType shortcut)
        {

            switch (shortcut)
            {
                case DecksAndDungeons.Overworld.ShortCuts.ShortCutType.DeckManagement:
                    return BlockShortcut_Weapons;
                case DecksAndDungeons.Overworld.ShortCuts.ShortCutType.DungeonSelect:
                    return BlockShortcut_LevelSelect;
                case DecksAndDungeons.Overworld.ShortCuts.ShortCutType.MonsterFusion:
                    if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.IntroducedFuse])
                        return true;
                    return BlockShortcut_Breeding;
                case DecksAndDungeons.Overworld.ShortCuts.ShortCutType.Settings:
                    return BlockShortcut_Settings;
                // Night shares the level-select flag, so blocking level select also blocks it.
                case DecksAndDungeons.Overworld.ShortCuts.ShortCutType.Night:
                    return BlockShortcut_LevelSelect;
                case DecksAndDungeons.Overworld.ShortCuts.ShortCutType.Shop:
                    if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.DoFirstCardDraw] && TutorialManager.ActiveTutorial != TutorialType.DoFirstCardDraw)
                        return true;
                    return BlockShortcut_Store;
            }

            return false;
        }
    }

    /// <summary>
    /// Static values read process-wide; the line height factor starts at 1 and the monster level
    /// cap at 100.
    /// </summary>
    class FlagSettings
    {
        internal static bool PlatformIsDualScreen = false;
        internal static bool SaveIsEncrypted = false;
        internal static bool IsSteamVersion = false;
        internal static float LineHeightModifier = 1;
        internal static bool SwapABButtons = false;
        internal static bool ResolutionJustChanged;
        internal static int MonsterLevelCap = 100;
    }

}
