/*
 * Keeps the current level as a static grid of TileStatus cells and answers the board questions
 * that gameplay asks: what stands on a tile, whether it blocks movement or placement, which
 * neighbours are free, and where the hero and a companion monster start. CreateMap has to run
 * first, because the other methods read currentmaptiles without a null check. Attacks come in
 * through AttackedThisMonster or AttackedThisTile. These apply elemental statuses, tile effects
 * and damage, then update kill statistics, drops and tile occupancy. Units enter and leave tiles
 * through AddUnitHere and RemoveThisUnitFromTile, and CompletedMoveToHere lets tile objects react
 * when a character arrives.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.AttackPattern;
using DecksAndDungeons.GamePlay.BossData;
using DecksAndDungeons.GamePlay.Characters.Specials;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.GamePlay.StatusEffect;
using DecksAndDungeons.Items;
using DecksAndDungeons.PlayerDir;
using GalvoVio;
using GalvoVio.Buttons;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DecksAndDungeons.GamePlay
{
    /// <summary>
    /// Has only static members, so one map at a time is shared by every caller, and CreateMap
    /// replaces it as a whole.
    /// </summary>
    class CurrentMapStatus
    {
        /// <summary>
        /// Grid indexed [x, y] from zero, where cell [x, y] holds tile location (x + TopLeft.X, y +
        /// TopLeft.Y). IsThisBlocked and GetSurroundingLocations subtract TopLeft before indexing.
        /// Most other methods use their coordinates as array indices directly, so check which form
        /// a caller passes.
        /// </summary>
        internal static TileStatus[,] currentmaptiles;
        /// <summary>
        /// Tile under the first touch point as of the previous CheckForTileHold call. When it
        /// changes, Timer restarts.
        /// </summary>
        static Vector2Int Pos = new Vector2Int();
        /// <summary>
        /// Seconds the first touch has stayed on Pos without a break, reset whenever the hold is
        /// cancelled or consumed.
        /// </summary>
        static float Timer = 0f;

        /// <summary>
        /// Allocates a new grid sized by TileMath.WidthAndHeight, dropping every tile of the
        /// previous map, then gives each cell its shifted location. Example: with TopLeft (1, 2),
        /// cell [0, 0] gets TileLocation (1, 2) and cell [3, 4] gets (4, 6).
        /// </summary>
        internal static void CreateMap()
        {
            currentmaptiles = new TileStatus[TileMath.WidthAndHeight.X, TileMath.WidthAndHeight.Y];

            for (int x = 0; x < currentmaptiles.GetLength(0); x++)
            {
                for (int y = 0; y < currentmaptiles.GetLength(1); y++)
                {
                    currentmaptiles[x, y] = new TileStatus(new Vector2Int(x + TileMath.TopLeft.X, y + TileMath.TopLeft.Y));
                }
            }
        }

        /// <summary>
        /// Broadcasts to every tile, and each TileStatus decides for itself whether it reacts.
        /// </summary>
        internal static void AddHeroToExit()
        {
            for (int x = 0; x < currentmaptiles.GetLength(0); x++)
            {
                for (int y = 0; y < currentmaptiles.GetLength(1); y++)
                {
                    currentmaptiles[x, y].AddHeroToExit();
                }
            }
        }

        /// <summary>
        /// Same broadcast pattern as AddHeroToExit, so each tile handles the animation request
        /// itself.
        /// </summary>
        internal static void StartRogueExitAnimation()
        {
            for (int x = 0; x < currentmaptiles.GetLength(0); x++)
            {
                for (int y = 0; y < currentmaptiles.GetLength(1); y++)
                {
                    currentmaptiles[x, y].StartRogueExitAnimation();
                }
            }
        }

        /// <summary>
        /// Plain array access with no bounds check, so indices outside the grid throw
        /// IndexOutOfRangeException.
        /// </summary>
        internal static TileStatus GetThisTile(int XLoc, int YLoc)
        {
            return currentmaptiles[XLoc, YLoc];
        }
        /// <summary>
        /// Indexes the grid the same way as GetThisTile. The tile itself decides whether a bomb is
        /// present.
        /// </summary>
        internal static bool HasABomb(int XLoc, int YLoc)
        {
            return currentmaptiles[XLoc, YLoc].HasABomb();
        }

        /// <summary>
        /// Reads only the tile's IsWall flag and takes the location as grid indices.
        /// </summary>
        internal static bool IsWallOrHole(Vector2Int location)
        {
            return currentmaptiles[location.X, location.Y].IsWall;
        }

        /// <summary>
        /// The target cell comes from the item's ParentLocation, which must already be a valid grid
        /// index when this is called.
        /// </summary>
        internal static void AddItem(TileItem_Or_Effect itemtoadd)
        {
            currentmaptiles[itemtoadd.ParentLocation.X, itemtoadd.ParentLocation.Y].AddItem(itemtoadd);
        }

        /// <summary>
        /// Delegates removal to the tile at the given grid indices.
        /// </summary>
        internal static void RemoveItemOrEffect(Vector2Int location, TileItem_Or_Effect itemoreffect)
        {
            currentmaptiles[location.X, location.Y].RemoveItemOrEffect(itemoreffect);
        }

        /// <summary>
        /// Finds the monster by scanning the grid column by column (x outer, y inner) and attacks
        /// the first cell that holds it. A monster spread over several cells is therefore hit
        /// through its lowest-x, then lowest-y cell. Returns false with no side effects when no
        /// cell holds the monster.
        /// </summary>
        internal static bool AttackedThisMonster(bool AttackedByPlayer, MonsterRenderer monster, AttackValues attackvalues, float RotationForVFX, CharacterType attacker, SpecialController specialcontroller, bool BlockAllPetSkills = false)
        {
            for (int x = 0; x < currentmaptiles.GetLength(0); x++)
            {
                for (int y = 0; y < currentmaptiles.GetLength(1); y++)
                {
                    if (currentmaptiles[x, y].monsterrenderer == monster)
                    {
                        return AttackedThisTile(AttackedByPlayer, new Vector2Int(x, y), attackvalues, RotationForVFX, attacker, specialcontroller, BlockAllPetSkills);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Resolves one attack on one tile in a fixed order: elemental status from the special,
        /// damage to the tile itself, a new tile effect, then damage to the occupant along with
        /// kill bookkeeping. Returns true if the tile reported a hit or the occupant took any
        /// damage. The order matters: a fire effect added here can set off a bomb on the same tile
        /// before the occupant is processed.
        /// </summary>
        internal static bool AttackedThisTile(bool AttackedByPlayer, Vector2Int location, AttackValues attackvalues, float RotationForVFX, CharacterType attacker, SpecialController specialcontroller, bool BlockAllPetSkills = false)
        {
            // A special with a non-neutral element applies a status at the location, but only when
            // a monster that is not a pet stands there.
            if (specialcontroller != null &&
                    currentmaptiles[location.X, location.Y].monsterrenderer != null &&
                    !currentmaptiles[location.X, location.Y].monsterrenderer.IsPet &&
                    specialcontroller.element != ElementType.Neutral)
            {
                // Elements other than Forest, Fire and Water leave this at None, and None is still
                // passed to ActivateEffect.
                MainStatus status = MainStatus.None;

                if (specialcontroller.element == ElementType.Forest)
                {
                    status = MainStatus.Mould;
                }
                else if (specialcontroller.element == ElementType.Fire)
                {
                    status = MainStatus.Fire;
                }
                else if (specialcontroller.element == ElementType.Water)
                {
                    status = MainStatus.Ice;
                }

                GamePlayManager.statuseffect.ActivateEffect(status, location);
            }

            // The tile's own reaction sets the starting result. Occupant damage further down can
            // only raise it to true.
            bool didhurtsomething = currentmaptiles[location.X, location.Y].AttackedThisTile(attackvalues);

            // Only attacks that affect tiles leave an effect. The new effect is also registered
            // with the items manager so it is handled with the other items.
            if (attackvalues.WillEffectTile())
            {
                TileItem_Or_Effect teffect = currentmaptiles[location.X, location.Y].AddTileEffect(attackvalues, location, AttackedByPlayer);

                GamePlayManager.itemsmanager.AddItem(teffect);

                // Checked after the effect is added, so a fire effect laid by this same attack
                // detonates a bomb already lying on the tile.
                if (GetThisTile(location.X, location.Y).IsThisTileOnFire() &&
                    GetThisTile(location.X, location.Y).HasABomb())
                {
                    GetThisTile(location.X, location.Y).BlowUpBomb();
                }
            }

            if (currentmaptiles[location.X, location.Y].monsterrenderer != null)
            {
                // Pet powers are triggered when a player-side attack made by something other than
                // the hero hits a non-player character.
                if (AttackedByPlayer &&
                    attacker != CharacterType.Hero &&
                    !currentmaptiles[location.X, location.Y].monsterrenderer.IsPlayerCharacter)
                {
                    PlayerLiveStats.petpowers.CheckOnEnemyHitPet(currentmaptiles[location.X, location.Y].monsterrenderer);
                }

                // Player-side attacks pass over a pet on the tile unless the card data says this
                // damage type affects pets. Every other combination deals damage.
                if (!(currentmaptiles[location.X, location.Y].monsterrenderer.IsPet && AttackedByPlayer) ||
                    Cards.CardData.WillImpactPet(attackvalues.GetDamageType()))
                {
                    // The out value is discarded. Only whether any damage landed is used below.
                    bool DidAnyDamage = currentmaptiles[location.X, location.Y].monsterrenderer.DoDamage(attackvalues, out int Unused, BlockAllPetSkills);

                    if (DidAnyDamage)
                    {
                        // Kill bookkeeping applies only to non-player characters whose health has
                        // reached zero or below.
                        if (!currentmaptiles[location.X, location.Y].monsterrenderer.IsPlayerCharacter)
                        {
                            if (currentmaptiles[location.X, location.Y].monsterrenderer.Ref_characterstatus.Health <= 0)
                            {
                                // Kill statistics and the tutorial are updated only in Normal
                                // games.
                                if (PlayerLiveStats.GameMode == GameType.Normal)
                                {
                                    PlayerLiveStats.monstersKilled++;

                                    TutorialManager.KilledAMonster();
                                }

                                // Forest-element enemies can drop a MouldImmunity item on the tile
                                // where they fell.
                                if (GData.EnmyDta.GetEnemy(currentmaptiles[location.X, location.Y].monsterrenderer.charactertype).Element == ElementType.Forest)
                                {
                                    // PVP modes use a fixed cycle of four forest kills. Starting
                                    // from 0, the counter goes 1, 2 (drop), 3, 4 (reset to 0), so
                                    // the 2nd, 6th and 10th kills each drop one item.
                                    if (PlayerLiveStats.GameMode == GameType.PVP ||
                                        PlayerLiveStats.GameMode == GameType.PVPTest)
                                    {
                                        PlayerLiveStats.SporeCycle++;

                                        if (PlayerLiveStats.SporeCycle == 2)
                                        {
                                            TileItem_Or_Effect MouldImmunity = new TileItem_Or_Effect(new Vector2Int(location), ItemType.MouldImmunity);
                                            MouldImmunity.MakeMouldImmunity();
                                            GamePlayManager.itemsmanager.AddItem(MouldImmunity, true);
                                        }
                                        else if (PlayerLiveStats.SporeCycle == 4)
                                        {
                                            PlayerLiveStats.SporeCycle = 0;
                                        }
                                    }
                                    else if (PlayerLiveStats.GameMode == GameType.Normal &&
                                       Game1.Rnd.Next(0, 8) == 0)
                                    {
                                        // In Normal games Next(0, 8) returns one of eight values,
                                        // so each forest kill has a 1 in 8 chance of a drop.
                                        TileItem_Or_Effect MouldImmunity = new TileItem_Or_Effect(new Vector2Int(location), ItemType.MouldImmunity);
                                        MouldImmunity.MakeMouldImmunity();
                                        GamePlayManager.itemsmanager.AddItem(MouldImmunity, true);
                                    }
                                }

                                // A kill made by a pet is credited to the attacking pet type.
                                if (attacker != CharacterType.Hero)
                                {
                                    PlayerLiveStats.PetKilledSomething(attacker);
                                }
                            }
                        }

                        // Any hit that lands makes sure at least one unit of pacing pause is
                        // pending, and leaves a larger pending pause untouched.
                        if(GameFlags.PacingPause <= 0)
                        {
                            GameFlags.PacingPause = 1;
                        }

                        // Impact particles are chosen from the card type and the attacker, placed
                        // at the monster's position and rotated by RotationForVFX.
                        GamePlayManager.particlemanager.CreateParticles(ParticleData.GetEffectForThisWeapon(attackvalues.cardInfo.cardtype, attacker), 1,
                             currentmaptiles[location.X, location.Y].monsterrenderer.vLocation, "", 0, RotationForVFX);

                        // Torch-class cards trigger an extra reaction on the monster that was
                        // damaged.
                        if (attackvalues.cardInfo.cardclass == Cards.CardClass.Torch)
                        {
                            currentmaptiles[location.X, location.Y].monsterrenderer.TookDamageFromTorchImpact(attackvalues);
                        }

                        didhurtsomething = true;

                        // GetIsDead is tested separately from the health check above. Death
                        // cleanup runs for player characters too, while kill credit is limited by
                        // AttackedByPlayer.
                        if (currentmaptiles[location.X, location.Y].monsterrenderer.GetIsDead())
                        {
                            // DeathHasBeenRecorded ensures the player's kill credit is given once,
                            // even if a dead monster is hit again before it leaves the board.
                            if (!currentmaptiles[location.X, location.Y].monsterrenderer.DeathHasBeenRecorded)
                            {
                                if (AttackedByPlayer)
                                {
                                    PlayerLiveStats.KilledSomething(currentmaptiles[location.X, location.Y].monsterrenderer);
                                }

                                currentmaptiles[location.X, location.Y].monsterrenderer.DeathHasBeenRecorded = true;
                            }

                            // A monster with a larger footprint covers several cells, so
                            // TargetFinder moves it off the board. A Normal footprint only needs
                            // this one cell emptied.
                            FootPrintSize_AndPathFinding footsize = currentmaptiles[location.X, location.Y].monsterrenderer.pathfindingtype;
                            if (footsize != FootPrintSize_AndPathFinding.Normal)
                            {
                                TargetFinder.MoveUnitAwayFromHere(currentmaptiles[location.X, location.Y].monsterrenderer.CurrentlyOnThisTile, footsize, currentmaptiles[location.X, location.Y].monsterrenderer);
                            }
                            else
                            {
                                currentmaptiles[location.X, location.Y].SetMonsterRendererNull();
                            }
                        }
                    }
                }
            }

            return didhurtsomething;
        }

        /// <summary>
        /// Picks the hero's start tile and, when NeedMonserPosition is set, a free cell beside it
        /// for a companion, returned through MonsterStartLocation. Boss levels use fixed positions.
        /// Other levels search with seededrandom, so the same seed on the same map gives the same
        /// placement.
        /// </summary>
        internal static TileStatus GetHeroStartingLocation(Random seededrandom, bool NeedMonserPosition, out Vector2Int MonsterStartLocation, bool IsBossLevel)
        {
            if (IsBossLevel)
            {
                // Both debug flags must be set for the special boss layout, which supplies both
                // positions itself.
                if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)
                {
                    Vector2Int heroStart = SpecialBosses.GetHeroStart(out MonsterStartLocation);
                    return currentmaptiles[heroStart.X, heroStart.Y];
                }

                // The monster goes to (W/2 + 1 - 1, H - 2 - 5) and the hero to the cell on its
                // left. Example: a 9 by 14 grid gives the monster (4, 7) and the hero cell [3, 7].
                MonsterStartLocation = new Vector2Int(currentmaptiles.GetLength(0) / 2 + 1, currentmaptiles.GetLength(1) - 2);
                MonsterStartLocation.X -= 1;
                MonsterStartLocation.Y -= 5;

                return currentmaptiles[MonsterStartLocation.X - 1, MonsterStartLocation.Y];
            }

            // Default value for the paths that find a hero tile without choosing a companion cell.
            MonsterStartLocation = new Vector2Int();

            // Columns are drawn at random without replacement, so each column is tried at most
            // once, in an order set by the seed.
            List<int> xstosearchthrough = new List<int>();

            for (int x = 0; x < currentmaptiles.GetLength(0); x++)
            {
                xstosearchthrough.Add(x);
            }

            while (xstosearchthrough.Count > 0)
            {
                int index = seededrandom.Next(0, xstosearchthrough.Count);
                int x = xstosearchthrough[index];
                xstosearchthrough.RemoveAt(index);

                // Within a column the scan runs from y = 0 upward and stops at the first unblocked
                // cell that satisfies the companion rule.
                for (int y = 0; y < currentmaptiles.GetLength(1); y++)
                {
                    if (!IsThisBlocked(new Vector2Int(x, y), false, false, false))
                    {
                        if (NeedMonserPosition)
                        {
                            // The companion needs a free cell directly left or right of the hero.
                            // If both are free, a coin flip from seededrandom picks one. If
                            // neither is free, the scan moves on to the next y.
                            bool left = false;
                            bool right = false;

                            if (x > 0 && !IsThisBlocked(new Vector2Int(x - 1, y), false, false, false))
                            {
                                left = true;
                            }

                            if (x < currentmaptiles.GetLength(0) - 1 && !IsThisBlocked(new Vector2Int(x + 1, y), false, false, false))
                            {
                                right = true;
                            }

                            if (left && right)
                            {
                                if (seededrandom.Next(0, 2) == 0)
                                {
                                    left = false;
                                }
                                else
                                {
                                    right = false;
                                }
                            }

                            if (left)
                            {
                                MonsterStartLocation = new Vector2Int(x - 1, y);
                                return currentmaptiles[x, y];
                            }
                            else if (right)
                            {
                                MonsterStartLocation = new Vector2Int(x + 1, y);
                                return currentmaptiles[x, y];
                            }
                        }
                        else
                        {
                            return currentmaptiles[x, y];
                        }
                    }
                }
            }

            // Reached only when no column produced an answer.
            return DoOldMethod(NeedMonserPosition, ref MonsterStartLocation, seededrandom);
        }

        /// <summary>
        /// Fallback search. It scans columns from left to right, collects free cells that hold no
        /// blocking item (taking y from highest to lowest), and after each column tries to answer
        /// from the cells collected so far. Returns null when nothing fits.
        /// </summary>
        static TileStatus DoOldMethod(bool NeedMonserPosition, ref Vector2Int MonsterStartLocation, Random seededrandom)
        {
            List<TileStatus> alllocations = new List<TileStatus>();

            for (int x = 0; x < currentmaptiles.GetLength(0); x++)
            {
                for (int y = currentmaptiles.GetLength(1) - 1; y > -1; y--)
                {
                    if (!IsThisBlocked(new Vector2Int(x, y), false, false, false) && !currentmaptiles[x, y].HasBlockingItem(false))
                    {
                        alllocations.Add(currentmaptiles[x, y]);
                    }
                }

                // Without a companion requirement, the first column that contains any free cell
                // ends the search with a random pick from the collected cells.
                if (alllocations.Count > 0)
                {
                    if (NeedMonserPosition)
                    {
                        // Candidates are tried in random order. For each one the companion cell is
                        // tested on the left, the right, at y + 1 and at y - 1, and the first free
                        // one is used. A candidate that fails is removed, so a column with no
                        // usable pair leaves the list empty before the next column is scanned.
                        while (alllocations.Count > 0)
                        {
                            int index = seededrandom.Next(0, alllocations.Count);

                            int checkingx = alllocations[index].TileLocation.X;
                            int checkingy = alllocations[index].TileLocation.Y;

                            if (alllocations[index].TileLocation.X > 0 && !IsThisBlocked(new Vector2Int(checkingx - 1, checkingy), false, false, false) &&
                                !currentmaptiles[alllocations[index].TileLocation.X - 1, alllocations[index].TileLocation.Y].HasBlockingItem(false))
                            {
                                MonsterStartLocation = new Vector2Int(alllocations[index].TileLocation.X - 1, alllocations[index].TileLocation.Y);
                                return alllocations[index];
                            }
                            else if (alllocations[index].TileLocation.X < currentmaptiles.GetLength(0) - 1 && !IsThisBlocked(new Vector2Int(checkingx + 1, checkingy), false, false, false) &&
                                !currentmaptiles[alllocations[index].TileLocation.X + 1, alllocations[index].TileLocation.Y].HasBlockingItem(false))
                            {
                                MonsterStartLocation = new Vector2Int(alllocations[index].TileLocation.X + 1, alllocations[index].TileLocation.Y);
                                return alllocations[index];
                            }
                            else if (alllocations[index].TileLocation.Y < currentmaptiles.GetLength(1) - 1 && !IsThisBlocked(new Vector2Int(checkingx, checkingy + 1), false, false, false) &&
                                !currentmaptiles[alllocations[index].TileLocation.X, alllocations[index].TileLocation.Y + 1].HasBlockingItem(false))
                            {
                                MonsterStartLocation = new Vector2Int(alllocations[index].TileLocation.X, alllocations[index].TileLocation.Y + 1);
                                return alllocations[index];
                            }
                            else if (alllocations[index].TileLocation.Y > 0 && !IsThisBlocked(new Vector2Int(checkingx, checkingy - 1), false, false, false) &&
                                !currentmaptiles[alllocations[index].TileLocation.X, alllocations[index].TileLocation.Y - 1].HasBlockingItem(false))
                            {
                                MonsterStartLocation = new Vector2Int(alllocations[index].TileLocation.X, alllocations[index].TileLocation.Y - 1);
                                return alllocations[index];
                            }

                            alllocations.RemoveAt(index);
                        }
                    }
                    else
                    {
                        return alllocations[seededrandom.Next(0, alllocations.Count)];
                    }
                }
            }

            // Final random pick in case candidates are still collected when the column loop ends.
            if (alllocations.Count > 0)
            {
                return alllocations[seededrandom.Next(0, alllocations.Count)];
            }

            return null;
        }

        /// <summary>
        /// Uniform random pick among all cells that are neither blocked nor holding a blocking
        /// item. CheckingForObjectPlacement is passed to both tests, so placement can use different
        /// item rules from movement. Returns null when no cell qualifies.
        /// </summary>
        internal static TileStatus GetEmptyFloor(Random random, bool CheckingForObjectPlacement)
        {
            List<TileStatus> alllocations = new List<TileStatus>();

            for (int x = 0; x < currentmaptiles.GetLength(0); x++)
            {
                for (int y = 0; y < currentmaptiles.GetLength(1); y++)
                {
                    if (!IsThisBlocked(new Vector2Int(x, y), CheckingForObjectPlacement, false, false) && !currentmaptiles[x, y].HasBlockingItem(CheckingForObjectPlacement))
                    {
                        alllocations.Add(currentmaptiles[x, y]);
                    }
                }
            }

            if (alllocations.Count > 0)
            {
                return alllocations[random.Next(0, alllocations.Count)];
            }

            return null;
        }

        /// <summary>
        /// Passes the IsWall flag on to the tile's SetBlocked, using the arguments as grid indices.
        /// </summary>
        internal static void BlockThisTile(int XL, int YL, bool IsWall = false)
        {
            currentmaptiles[XL, YL].SetBlocked(IsWall);
        }

        /// <summary>
        /// A location can be attacked when it lies in the play area and its cell is not a wall.
        /// Occupied cells and cells blocked by items still count as attackable.
        /// </summary>
        public static bool CanThisBeAttacked(Vector2Int location)
        {
            if (TileMath.ThisIsInThePlayArea(location) &&
                !IsWallOrHole(location))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Counts the cells whose HasCrateOrPot returns true when called with its default argument.
        /// </summary>
        internal static int HowManyDestructablesOnMap()
        {
            int ret = 0;

            for (int x = 0; x < currentmaptiles.GetLength(0); x++)
            {
                for (int y = 0; y < currentmaptiles.GetLength(1); y++)
                {
                    if (currentmaptiles[x, y].HasCrateOrPot())
                    {
                        ret++;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Same count as HowManyDestructablesOnMap, but with the argument set to true.
        /// StillHasDestrictablesOnMap names that argument ExcludeBomb.
        /// </summary>
        internal static int CountDestructablesOnMap()
        {
            int ret = 0;

            for (int x = 0; x < currentmaptiles.GetLength(0); x++)
            {
                for (int y = 0; y < currentmaptiles.GetLength(1); y++)
                {
                    if (currentmaptiles[x, y].HasCrateOrPot(true))
                    {
                        ret++;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns at the first matching cell, so it is cheaper than counting when only presence
        /// matters.
        /// </summary>
        internal static bool StillHasDestrictablesOnMap(bool ExcludeBomb = false)
        {
            for (int x = 0; x < currentmaptiles.GetLength(0); x++)
            {
                for (int y = 0; y < currentmaptiles.GetLength(1); y++)
                {
                    if (currentmaptiles[x, y].HasCrateOrPot(ExcludeBomb))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Rules, in order: anything outside the play area or on a blocked cell blocks. An occupied
        /// cell blocks unless a flag exempts its occupant (DoNotBlockPlayerMonsters for player
        /// characters, DoNotBlockTilesWithEnemies for all others). An empty cell blocks only if it
        /// holds a blocking item. An exempted occupied cell is reported free without the item
        /// check.
        /// </summary>
        internal static bool IsThisBlocked(Vector2Int location,bool CheckingForObjectPlacement, bool DoNotBlockPlayerMonsters = false, bool DoNotBlockTilesWithEnemies = false)
        {
            if (TileMath.ThisIsInThePlayArea(location))
            {
                // The location is turned into a grid index by subtracting TopLeft, so callers pass
                // play-area coordinates.
                if (!currentmaptiles[location.X - TileMath.TopLeft.X, location.Y - TileMath.TopLeft.Y].IsBlocked)
                {
                    if (currentmaptiles[location.X - TileMath.TopLeft.X, location.Y - TileMath.TopLeft.Y].monsterrenderer != null)
                    {
                        if (DoNotBlockPlayerMonsters && currentmaptiles[location.X - TileMath.TopLeft.X, location.Y - TileMath.TopLeft.Y].monsterrenderer.IsPlayerCharacter)
                        {
                            return false;
                        }
                        if (DoNotBlockTilesWithEnemies && !currentmaptiles[location.X - TileMath.TopLeft.X, location.Y - TileMath.TopLeft.Y].monsterrenderer.IsPlayerCharacter)
                        {
                            return false;
                        }

                        return true;
                    }
                    if (currentmaptiles[location.X - TileMath.TopLeft.X, location.Y - TileMath.TopLeft.Y].HasBlockingItem(CheckingForObjectPlacement))
                    {
                        return true;
                    }

                    return false;
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Delegates to the tile at the given grid indices.
        /// </summary>
        internal static bool CheckHasTrap(Vector2Int CurrentlyOnThisTile)
        {
            if (currentmaptiles[CurrentlyOnThisTile.X, CurrentlyOnThisTile.Y].CheckHasTrap())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing unless the cell at location holds this exact monster.
        /// </summary>
        internal static void RemoveThisUnitFromTile(Vector2Int location, MonsterRenderer monsterrenderer)
        {
            if (currentmaptiles[location.X, location.Y].monsterrenderer != null &&
                currentmaptiles[location.X, location.Y].monsterrenderer == monsterrenderer)
            {
                // For a monster three cells wide and one high, the cells at X - 1, X and X + 1 of
                // its CurrentlyOnThisTile are cleared and each clearing is counted. Any total
                // other than three throws an exception. Here location serves only as the
                // membership check above.
                if (monsterrenderer.pathfindingtype == FootPrintSize_AndPathFinding.X3_Y1)
                {
                    int howmanytimesfound = 0;
                    if (currentmaptiles[monsterrenderer.CurrentlyOnThisTile.X + 1, monsterrenderer.CurrentlyOnThisTile.Y].monsterrenderer != null &&
                        currentmaptiles[monsterrenderer.CurrentlyOnThisTile.X - 1, monsterrenderer.CurrentlyOnThisTile.Y].monsterrenderer == monsterrenderer)
                    {
                        howmanytimesfound++;
                        currentmaptiles[monsterrenderer.CurrentlyOnThisTile.X + 1, monsterrenderer.CurrentlyOnThisTile.Y].SetMonsterRendererNull();
                    }
                    if (currentmaptiles[monsterrenderer.CurrentlyOnThisTile.X - 1, monsterrenderer.CurrentlyOnThisTile.Y].monsterrenderer != null &&
                    currentmaptiles[monsterrenderer.CurrentlyOnThisTile.X - 1, monsterrenderer.CurrentlyOnThisTile.Y].monsterrenderer == monsterrenderer)
                    {
                        howmanytimesfound++;
                        currentmaptiles[monsterrenderer.CurrentlyOnThisTile.X - 1, monsterrenderer.CurrentlyOnThisTile.Y].SetMonsterRendererNull();
                    }

                    if (currentmaptiles[monsterrenderer.CurrentlyOnThisTile.X, monsterrenderer.CurrentlyOnThisTile.Y].monsterrenderer != null &&
                                     currentmaptiles[monsterrenderer.CurrentlyOnThisTile.X, monsterrenderer.CurrentlyOnThisTile.Y].monsterrenderer == monsterrenderer)
                    {
                        howmanytimesfound++;
                        currentmaptiles[monsterrenderer.CurrentlyOnThisTile.X, monsterrenderer.CurrentlyOnThisTile.Y].SetMonsterRendererNull();
                    }

                    if (howmanytimesfound != 3)
                    {
                        throw new Exception("NOOOooosoososo");
                    }
                }
                else
                {
                    currentmaptiles[location.X, location.Y].SetMonsterRendererNull();
                }
            }
        }

        /// <summary>
        /// Lets tile objects react once per arrival. Dead characters are skipped. The reaction runs
        /// when the current tile differs from the last one handled, or when the character has not
        /// moved yet this turn. In that second case the counter is raised to 1, so a repeated call
        /// on the same tile does nothing.
        /// </summary>
        internal static void CompletedMoveToHere(Vector2Int location, MonsterRenderer Character)
        {
            if (!Character.GetIsDead())
            {
                if (!Character.turnstatus.LastLocationOfMoveToTile.CompareMatches(Character.CurrentlyOnThisTile) ||
                    Character.turnstatus.TotalMovememtsMadeThisTurn == 0)
                {
                    Character.turnstatus.LastLocationOfMoveToTile = new Vector2Int(Character.CurrentlyOnThisTile);

                    if(Character.turnstatus.TotalMovememtsMadeThisTurn == 0)
                    {
                        Character.turnstatus.TotalMovememtsMadeThisTurn++;
                    }

                    // HighestDamage starts at -1 to mean no elemental fire was found. Only the
                    // strongest elemental fire counts, while standard fire from the other objects
                    // is added up. Example: elemental sources of 3 and 5 plus two standard sources
                    // of 2 give HighestDamage 5 and StandardDamage 4.
                    int HighestDamage = -1;
                    int StandardDamage = 0;

                    for (int t = 0; t < currentmaptiles[location.X, location.Y].tileobjects.Count; t++)
                    {
                        if(currentmaptiles[location.X, location.Y].tileobjects[t].ElementalFirecomponent != null)
                        {
                            if (currentmaptiles[location.X, location.Y].tileobjects[t].ElementalFirecomponent.GetDamage(true) > HighestDamage)
                            {
                                HighestDamage = currentmaptiles[location.X, location.Y].tileobjects[t].ElementalFirecomponent.GetDamage(true);
                            }
                        }
                        else
                        {
                            StandardDamage = StandardDamage + currentmaptiles[location.X, location.Y].tileobjects[t].GetAllStandardFireDamage();
                        }
                    }
                                                            
                    // Both totals are passed by reference to each object in list order, so any
                    // change one object makes is seen by the objects after it.
                    for (int t = 0;t < currentmaptiles[location.X, location.Y].tileobjects.Count; t++)
                    {                       
                        currentmaptiles[location.X, location.Y].tileobjects[t].CharacterMovedHere(Character,ref HighestDamage, ref StandardDamage);
                    }
                }
            }
        }

        /// <summary>
        /// Long-press detection, called once per frame. When the first touch stays on one tile for
        /// GameFlags.HoldTimeTollerance seconds, an information panel opens for the monster on that
        /// tile or, if there is none, for the tile's objects.
        /// </summary>
        internal static void CheckForTileHold(float DeltaTime, Player player, bool isHoldingACard)
        {
            // Holding a card cancels any hold in progress.
            if (isHoldingACard)
            {
                Timer = 0;
                return;
            }

            // A negative X on the first touch point means no finger is down, which falls through
            // to the reset below.
            if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0)
            {
                Vector2Int newspot = TileMath.GetScreenSPaceToTileLocation(player.player.touchinput.MultiTouchTouchLocations[0]);

                // Time builds up only while the touch stays on the same tile. Moving to another
                // tile records the new tile and starts again from zero.
                if (Pos.CompareMatches(newspot))
                {
                    Timer += DeltaTime;
                    // Once the threshold is passed, Timer is not reset if the tile is outside the
                    // play area or holds nothing, so the check repeats each frame until the finger
                    // moves or lifts.
                    if (Timer >= GameFlags.HoldTimeTollerance)
                    {
                        if (TileMath.ThisIsInThePlayArea(Pos))
                        {
                            // If the tutorial does not allow information panels, the hold is
                            // dropped.
                            if (TutorialManager.CheckCanOpenInfo())
                            {
                                // A monster takes priority over the objects on the same tile.
                                if (currentmaptiles[Pos.X, Pos.Y].monsterrenderer != null)
                                {
                                    GamePlayManager.informationmanager.ActivateInformationManager(currentmaptiles[Pos.X, Pos.Y].monsterrenderer, player);
                                    Timer = 0;
                                    return;
                                }
                                else
                                {
                                    if (currentmaptiles[Pos.X, Pos.Y].tileobjects.Count > 0)
                                    {
                                        GamePlayManager.informationmanager.ActivateInformationManager(currentmaptiles[Pos.X, Pos.Y].tileobjects, player);
                                        Timer = 0;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                Timer = 0;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    Pos = newspot;
                    Timer = 0;
                    return;
                }
            }
            else
            {
                Timer = 0;
            }
        }

        /// <summary>
        /// Returns neighbouring cells (four, or eight with diagonals) whose occupant is on the
        /// requested side: player characters when GetPlayerCharacters is true, otherwise non-player
        /// ones. Empty cells are removed.
        /// </summary>
        internal static List<TileStatus> GetUnitsAroundHere(Vector2Int location, bool GetPlayerCharacters, bool IncludeDiagonals = false)
        {
            List<TileStatus> alltiles = GetSurroundingLocations(location, IncludeDiagonals);

            // Iterating backward keeps the remaining indices valid while RemoveAt shortens the
            // list.
            for (int i = alltiles.Count - 1; i > -1; i--)
            {
                if (alltiles[i].monsterrenderer == null)
                {
                    alltiles.RemoveAt(i);
                }
                else
                {
                    if (alltiles[i].monsterrenderer.IsPlayerCharacter && !GetPlayerCharacters)
                    {
                        alltiles.RemoveAt(i);
                    }
                    else if (!alltiles[i].monsterrenderer.IsPlayerCharacter && GetPlayerCharacters)
                    {
                        alltiles.RemoveAt(i);
                    }
                }
            }

            return alltiles;
        }

        /// <summary>
        /// Neighbour search for a unit three cells wide. It joins the matching units around
        /// location and around the cells one step to its left and right. The centre's results come
        /// first, followed by the left and right additions in reverse order.
        /// </summary>
        internal static List<TileStatus> GetUnitsExtraBig3WideAroundHere(Vector2Int location, bool GetPlayerCharacters)
        {
            List<TileStatus> alltiles = GetUnitsAroundHere(location, GetPlayerCharacters, false);
            List<TileStatus> leftone = GetUnitsAroundHere(new Vector2Int(location.X - 1, location.Y), GetPlayerCharacters, false);
            List<TileStatus> rightone = GetUnitsAroundHere(new Vector2Int(location.X + 1, location.Y), GetPlayerCharacters, false);

            // Each side list is filtered against the current result by TileLocation before
            // merging, so a cell next to more than one of the three centres appears only once.
            for (int i = 0; i < alltiles.Count; i++)
            {
                for (int t = leftone.Count - 1; t > -1; t--)
                {
                    if (leftone[t].TileLocation.CompareMatches(alltiles[i].TileLocation))
                    {
                        leftone.RemoveAt(t);
                    }
                }
            }
            for (int t = leftone.Count - 1; t > -1; t--)
            {
                alltiles.Add(leftone[t]);
            }


            for (int i = 0; i < alltiles.Count; i++)
            {
                for (int t = rightone.Count - 1; t > -1; t--)
                {
                    if (rightone[t].TileLocation.CompareMatches(alltiles[i].TileLocation))
                    {
                        rightone.RemoveAt(t);
                    }
                }
            }
            for (int t = rightone.Count - 1; t > -1; t--)
            {
                alltiles.Add(rightone[t]);
            }
            return alltiles;
        }

        /// <summary>
        /// Places a unit and returns the tile it now stands on. When IsSwappingPlayerAndMonster is
        /// set, a player character already on the cell is removed first. Any other occupant throws
        /// an exception, so callers must clear the cell or ask for a swap.
        /// </summary>
        internal static TileStatus AddUnitHere(Vector2Int location, MonsterRenderer monsterrenderer, bool IsSwappingPlayerAndMonster)
        {
            if (currentmaptiles[location.X, location.Y].monsterrenderer != null &&
                IsSwappingPlayerAndMonster &&
                currentmaptiles[location.X, location.Y].monsterrenderer.IsPlayerCharacter)
            {
                currentmaptiles[location.X, location.Y].SetMonsterRendererNull();
            }

            if (currentmaptiles[location.X, location.Y].monsterrenderer == null)
            {                              
                currentmaptiles[location.X, location.Y].SetMonsterRenderer(monsterrenderer);

                return currentmaptiles[location.X, location.Y];
            }
            throw new Exception("Trying to add a character to a tile with a character inside already! CANNOT WAAAN");
        }

        /// <summary>
        /// Checks orthogonal neighbours only, so a player character standing diagonally does not
        /// count.
        /// </summary>
        internal static bool IsThisTileAdjacentToAPlayerCharacter(Vector2Int EnemyLoc)
        {
            List<TileStatus> potential = GetSurroundingLocations(EnemyLoc);

            for (int i = 0; i < potential.Count; i++)
            {
                if (potential[i].monsterrenderer != null)
                {
                    if (potential[i].monsterrenderer.IsPlayerCharacter)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Chooses a random one-cell step for a monster three cells wide. The orthogonal neighbours
        /// are first reduced to unblocked ones. A sideways step then also needs the next cell in
        /// that direction free, and a step along Y needs both cells beside the target free, to fit
        /// the whole footprint. Returns null when no step remains.
        /// </summary>
        internal static Vector2Int GetAdvancedLocation_3WidthMonster(Vector2Int StartLoc, MovementType movementtype, Random random)
        {
            List<TileStatus> potential = GetSurroundingLocations(StartLoc);

            for (int i = potential.Count - 1; i > -1; i--)
            {
                if (IsThisBlocked(potential[i].TileLocation, false, false, false))
                {
                    potential.RemoveAt(i);
                }
            }

            if (potential.Count > 0)
            {
                for (int i = potential.Count - 1; i > -1; i--)
                {
                    // Near the grid edges the extra cell test is skipped and the candidate is
                    // kept.
                    if (potential[i].TileLocation.X < StartLoc.X)
                    {
                        if (potential[i].TileLocation.X > 0)
                        {
                            if (IsThisBlocked(new Vector2Int(potential[i].TileLocation.X - 1, potential[i].TileLocation.Y), false, false, false))
                            {
                                potential.RemoveAt(i);
                            }
                        }
                    }
                    else if (potential[i].TileLocation.X > StartLoc.X)
                    {
                        if (potential[i].TileLocation.X < TileMath.BottomRight.X - 1)
                        {
                            if (IsThisBlocked(new Vector2Int(potential[i].TileLocation.X + 1, potential[i].TileLocation.Y), false, false, false))
                            {
                                potential.RemoveAt(i);
                            }
                        }
                    }
                    else if (potential[i].TileLocation.Y > StartLoc.Y)
                    {
                        if (potential[i].TileLocation.Y < TileMath.BottomRight.Y)
                        {
                            if (IsThisBlocked(new Vector2Int(potential[i].TileLocation.X - 1, potential[i].TileLocation.Y), false, false, false))
                            {
                                potential.RemoveAt(i);
                            }
                            else if (IsThisBlocked(new Vector2Int(potential[i].TileLocation.X + 1, potential[i].TileLocation.Y), false, false, false))
                            {
                                potential.RemoveAt(i);
                            }
                        }
                    }
                    else if (potential[i].TileLocation.Y < StartLoc.Y)
                    {
                        if (potential[i].TileLocation.Y >= TileMath.TopLeft.Y)
                        {
                            if (IsThisBlocked(new Vector2Int(potential[i].TileLocation.X - 1, potential[i].TileLocation.Y), false, false, false))
                            {
                                potential.RemoveAt(i);
                            }
                            else if (IsThisBlocked(new Vector2Int(potential[i].TileLocation.X + 1, potential[i].TileLocation.Y), false, false, false))
                            {
                                potential.RemoveAt(i);
                            } 
                        }
                    }
                }

                if (potential.Count > 0)
                {
                    return potential[random.Next(0, potential.Count)].TileLocation;
                }
            }

            return null;
        }

        /// <summary>
        /// Random unblocked neighbour, with diagonals optional. Returns null when every neighbour
        /// is blocked.
        /// </summary>
        internal static Vector2Int GetLoctionAroundThis(Vector2Int StartLoc, MovementType movementtype, Random random, bool ALlowDiagonals = false)
        {
            List<TileStatus> potential = GetSurroundingLocations(StartLoc, ALlowDiagonals);

            for (int i = potential.Count - 1; i > -1; i--)
            {
                if (IsThisBlocked(potential[i].TileLocation, false, false, false))
                {
                    potential.RemoveAt(i);
                }
            }

            if (potential.Count > 0)
            {
                return potential[random.Next(0, potential.Count)].TileLocation;
            }

            return null;
        }

        /// <summary>
        /// True when (X - 1, Y), (X - 1, Y - 1) and (X, Y - 1) are all free for object placement,
        /// meaning StartLoc is a corner of a fully free 2 by 2 block.
        /// </summary>
        internal static bool CheckCanBeRogueExit(Vector2Int StartLoc)
        {
            int howmanytiles = 0;
     
            List<TileStatus> potential = GetSurroundingLocationsForObjectPlacement(StartLoc, true);

            for (int i = 0; i < potential.Count; i++)
            {
                if(potential[i].TileLocation.X == StartLoc.X - 1)
                {
                    if(potential[i].TileLocation.Y == StartLoc.Y)
                    {
                        howmanytiles++;
                    }
                    if (potential[i].TileLocation.Y == StartLoc.Y - 1)
                    {
                        howmanytiles++;
                    }
                    
                }

                if(potential[i].TileLocation.X == StartLoc.X && potential[i].TileLocation.Y == StartLoc.Y - 1)
                {
                    howmanytiles++;
                }
            }

            return howmanytiles == 3;
        }

        /// <summary>
        /// Filters neighbours with the object-placement form of IsThisBlocked, so HasBlockingItem
        /// applies its placement rules.
        /// </summary>
        internal static List<TileStatus> GetSurroundingLocationsForObjectPlacement(Vector2Int StartLoc, bool IncludeDiagonals = false)
        {
            List<TileStatus> potential = GetSurroundingLocations(StartLoc, IncludeDiagonals);
            
            for (int i = potential.Count - 1; i > -1; i--)
            {
                if (IsThisBlocked(potential[i].TileLocation, true, false, false))
                {
                    potential.RemoveAt(i);
                }
            }

            return potential;
        }

        /// <summary>
        /// Walks up to Range cells from StartLoc in one direction and adds qualifying cells to
        /// validtiles, skipping any already present so several calls can build one list. Occupants
        /// of the side being targeted do not block: with GetPlayer true, player characters can be
        /// passed and enemies block, and with GetPlayer false it is the other way round. A blocked
        /// cell ends the line when BlockLineOfSight is set and is otherwise just skipped.
        /// </summary>
        internal static void GetTargetLine(ref List<TileStatus> validtiles, DirectionPressed thisway, Vector2Int StartLoc,
            int Range, bool BlockLineOfSight, bool GetPlayer, bool OnlyAddTilesWithMonsters)
        {
            // Up increases Y. Example: Range 3 from Y = 4 examines Y = 5, 6 and 7 in that order.
            if (thisway == DirectionPressed.Up)
            {
                for (int i = 1; i < Range + 1; i++)
                {
                    // The bounds include the outermost row or column at both ends. Grid indexing
                    // uses StartLoc directly while IsThisBlocked treats it as play-area coordinates.
                    if (i + StartLoc.Y < TileMath.BottomRight.Y)
                    {
                        if (!IsThisBlocked(StartLoc + new Vector2Int(0, i), false, GetPlayer, !GetPlayer))
                        {
                            if (!OnlyAddTilesWithMonsters || currentmaptiles[StartLoc.X, StartLoc.Y + i].monsterrenderer != null)
                            {
                                if (!validtiles.Contains(currentmaptiles[StartLoc.X, StartLoc.Y + i]))
                                {
                                    validtiles.Add(currentmaptiles[StartLoc.X, StartLoc.Y + i]);
                                }
                            }
                        }
                        else
                        {
                            if (BlockLineOfSight)
                            {
                                return;
                            }
                        }
                    }
                }
            }
            else if (thisway == DirectionPressed.Down)
            {
                // Down decreases Y. Steps that would go below zero are skipped instead of ending
                // the loop.
                for (int i = 1; i < Range + 1; i++)
                {
                    if (StartLoc.Y - i >= 0)
                    {
                        if (!IsThisBlocked(StartLoc + new Vector2Int(0, -i), false, GetPlayer, !GetPlayer))
                        {
                            if (!OnlyAddTilesWithMonsters || currentmaptiles[StartLoc.X, StartLoc.Y - i].monsterrenderer != null)
                            {
                                if (!validtiles.Contains(currentmaptiles[StartLoc.X, StartLoc.Y - i]))
                                {
                                    validtiles.Add(currentmaptiles[StartLoc.X, StartLoc.Y - i]);
                                }
                            }
                        }
                        else
                        {
                            if (BlockLineOfSight)
                            {
                                return;
                            }
                        }
                    }
                }
            }
            else if (thisway == DirectionPressed.Left)
            {
                // Left decreases X, with steps below zero skipped.
                for (int i = 1; i < Range + 1; i++)
                {
                    if (StartLoc.X - i >= 0)
                    {
                        if (!IsThisBlocked(StartLoc + new Vector2Int(-i, 0), false, GetPlayer, !GetPlayer))
                        {
                            if (!OnlyAddTilesWithMonsters ||currentmaptiles[StartLoc.X - i, StartLoc.Y].monsterrenderer != null)
                            {
                                if (!validtiles.Contains(currentmaptiles[StartLoc.X - i, StartLoc.Y]))
                                {
                                    validtiles.Add(currentmaptiles[StartLoc.X - i, StartLoc.Y]);
                                }
                            }
                        }
                        else
                        {
                            if (BlockLineOfSight)
                            {
                                return;
                            }
                        }
                    }
                }
            }
            else if (thisway == DirectionPressed.Right)
            {
                // Right increases X while it stays below BottomRight.X.
                for (int i = 1; i < Range + 1; i++)
                {
                    if (StartLoc.X + i < TileMath.BottomRight.X)
                    {
                        if (!IsThisBlocked(StartLoc + new Vector2Int(i, 0), false, GetPlayer, !GetPlayer))
                        {
                            if (!OnlyAddTilesWithMonsters || currentmaptiles[StartLoc.X + i, StartLoc.Y].monsterrenderer != null)
                            {
                                if (!validtiles.Contains(currentmaptiles[StartLoc.X + i, StartLoc.Y]))
                                {
                                    validtiles.Add(currentmaptiles[StartLoc.X + i, StartLoc.Y]);
                                }
                            }
                        }
                        else
                        {
                            if (BlockLineOfSight)
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the neighbours of a play-area location in the order left column, centre column,
        /// right column, adding diagonals when requested. TopLeft is subtracted to get grid
        /// indices, and BottomRight is treated as an exclusive bound. Example: at the TopLeft
        /// corner only (X, Y + 1) and (X + 1, Y) come back, plus (X + 1, Y + 1) when diagonals are
        /// included.
        /// </summary>
        internal static List<TileStatus> GetSurroundingLocations(Vector2Int StartLoc, bool IncludeDiagonals = false)
        {
            List<TileStatus> potential = new List<TileStatus>();

            // Grid indices of the neighbouring columns and rows, computed in advance and used only
            // after the matching bounds test passes.
            int MinusLoc = StartLoc.X - 1 - TileMath.TopLeft.X;
            int YMinusLoc = StartLoc.Y - 1 - TileMath.TopLeft.Y;
            int YPlusLoc = StartLoc.Y + 1 - TileMath.TopLeft.Y;
            int PlussedX = StartLoc.X + 1 - TileMath.TopLeft.X;

            if (StartLoc.X > TileMath.TopLeft.X)
            {
                potential.Add(currentmaptiles[MinusLoc, StartLoc.Y - TileMath.TopLeft.Y]);

                if (IncludeDiagonals)
                {
                    if (StartLoc.Y > TileMath.TopLeft.Y)
                    {
                        potential.Add(currentmaptiles[MinusLoc, YMinusLoc]);
                    }

                    if (StartLoc.Y < TileMath.BottomRight.Y - 1)
                    {
                        potential.Add(currentmaptiles[MinusLoc, YPlusLoc]);
                    }
                }
            }
            if (StartLoc.Y > TileMath.TopLeft.Y)
            {
                potential.Add(currentmaptiles[StartLoc.X - TileMath.TopLeft.X, YMinusLoc]);
            }
            if (StartLoc.Y < TileMath.BottomRight.Y - 1)
            {
                potential.Add(currentmaptiles[StartLoc.X - TileMath.TopLeft.X, YPlusLoc]);
            }
            if (StartLoc.X < TileMath.BottomRight.X - 1)
            {
                potential.Add(currentmaptiles[PlussedX, StartLoc.Y - TileMath.TopLeft.Y]);

                if (IncludeDiagonals)
                {
                    if (StartLoc.Y > TileMath.TopLeft.Y)
                    {
                        potential.Add(currentmaptiles[PlussedX, YMinusLoc]);
                    }

                    if (StartLoc.Y < TileMath.BottomRight.Y - 1)
                    {
                        potential.Add(currentmaptiles[PlussedX, YPlusLoc]);
                    }
                }
            }

            return potential;
        }
    }
}
