/*
 * Holds the state of one map tile: the monster occupying it, its blocked, wall and hole flags, and
 * a list of items or effects lying on it. Most queries scan that list and stop at the first object
 * that matches. Attacks, bomb detonation and exit animations are passed on to the objects.
 * AddTileEffect creates a new effect from attack values and links any fire to the dungeon's
 * lighting.
 */
using System.Collections.Generic;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.Items;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.MapStatus
{
    class TileStatus
    {
        public MonsterRenderer monsterrenderer;     //This lets my system know that an monster is taking up this tile so no other thing can move onto it 
        public Vector2Int TileLocation;
        public List<TileItem_Or_Effect> tileobjects;
        /// <summary>
        /// Only SetBlocked sets this here, and nothing in this class clears it.
        /// </summary>
        public bool IsBlocked;
        public bool IsWall;
        public bool IsHole;

        public TileStatus(Vector2Int _TileLocation)
        {
            TileLocation = new Vector2Int(_TileLocation);
            tileobjects = new List<TileItem_Or_Effect>();
        }

        /// <summary>
        /// Each call replaces IsWall, so calling it with the default argument on a wall tile clears
        /// the wall flag while keeping the tile blocked.
        /// </summary>
        public void SetBlocked(bool _IsWall = false)
        {
            IsWall = _IsWall;
            IsBlocked = true;
        }

        public void SetMonsterRendererNull()
        {
            monsterrenderer = null;
        }

        public void SetMonsterRenderer(MonsterRenderer _monsterrenderer)
        {
            monsterrenderer = _monsterrenderer;
        }

        public bool AttackedThisTile(AttackValues attackvalues)
        {
            bool ProcSomething = false;

            // The hit sound plays once per tile, even when the tile holds no objects.
            attackvalues.PlaySoundEffectOnAttackHit();

            for (int i = 0; i < tileobjects.Count; i++)
                ProcSomething |= tileobjects[i].AttackedHere(attackvalues);

            return ProcSomething;
            
        }

        public bool HasBlockingItem(bool CheckingForObjectPlacement)
        {
            for (int i = 0; i < tileobjects.Count; i++)
            {
                if (tileobjects[i].IsBlocking(CheckingForObjectPlacement))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A bomb counts as a crate or pot unless ExcludeBomb is set. Even then, the bomb is still
        /// checked by IsPotOrCrate.
        /// </summary>
        public bool HasCrateOrPot(bool ExcludeBomb = false)
        {
            for (int i = 0; i < tileobjects.Count; i++)
            {
                if (tileobjects[i].IsABomb())
                {
                    if (!ExcludeBomb)
                        return true;
                }
                if (tileobjects[i].IsPotOrCrate())
                    return true;

            }
            return false;
        }

        public void RemoveItemOrEffect(TileItem_Or_Effect itemoreffect)
        {
            // Iterating backwards lets RemoveAt run without skipping the next element, so every
            // reference to the same object is removed.
            for (int i = tileobjects.Count - 1; i > -1; i--)
            {
                if (tileobjects[i] == itemoreffect)
                    tileobjects.RemoveAt(i);
            }
        }

        public bool IsThisTileOnFire()
        {
            for (int i = tileobjects.Count - 1; i > -1; i--)
            {
                if (tileobjects[i].IsThisOnFire())
                    return true;
            }
            return false;
        }

        public bool CheckHasTrap()
        {
            // Either an open or a closed trap counts.
            for (int i = tileobjects.Count - 1; i > -1; i--)
            {
                if (tileobjects[i].IsAnOpenTrap())
                    return true;

                if (tileobjects[i].IsAClosedTrap())
                    return true;
            }
            return false;
        }

        public bool HasABomb()
        {
            for (int i = tileobjects.Count - 1; i > -1; i--)
            {
                if (tileobjects[i].IsABomb())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Every object on the tile receives this call, and each decides for itself whether to
        /// react.
        /// </summary>
        public void AddHeroToExit()
        {
            for (int i = tileobjects.Count - 1; i > -1; i--)
            {
                tileobjects[i].AddHeroToExit();
            }
        }

        public void StartRogueExitAnimation()
        {
            for (int i = tileobjects.Count - 1; i > -1; i--)
            {
                tileobjects[i].StartRogueExitAnimation();
            }
        }

        public void BlowUpBomb()
        {
            // Only objects that report being a bomb are detonated. Others on the tile are left
            // alone.
            for (int i = tileobjects.Count - 1; i > -1; i--)
            {
                if (tileobjects[i].IsABomb())
                    tileobjects[i].BlowUpBomb();
            }
        }

        public void AddItem(TileItem_Or_Effect itemoreffect)
        {
            tileobjects.Add(itemoreffect);
        }

        public TileItem_Or_Effect AddTileEffect(AttackValues attackvalues, Vector2Int TileLocation, bool WasCreatedInPlayerTurn)
        {
            // The parameter TileLocation hides the field of the same name, so the effect is built
            // at the position passed in.
            TileItem_Or_Effect tileobj = attackvalues.GetTileObjectOrEffect(TileLocation, WasCreatedInPlayerTurn, attackvalues.GetDamage());

            if (tileobj.itemtype == ItemType.Fire)      //If this is fire make a light source at this spot
            {
                for (int i = 0; i < tileobjects.Count; i++)
                {
                    // Any CinderPit already on the tile makes new fire permanent. With several
                    // pits the flag is simply set more than once.
                    if (tileobjects[i].itemtype == ItemType.CinderPit)  //cindorpit burns for ever as long as it has a torch, its a permanent fixture
                    {
                        tileobj.lifetimer.SetEternalFlame();
                    }
                }
                // Fire is registered as a torch before it is added to this tile's list.
                GamePlayManager.darkdungeon.AddTorch(tileobj);
            }

            // Every new effect is stored here, and the same instance is returned so the caller can
            // keep a reference to it.
            tileobjects.Add(tileobj);
            return tileobj;
        }
    }
}
