/*
 * Shows the pet monsters assigned to one monster pen tile as small sprites that wander inside the
 * pen. The component asks the player's pet list which monster is on its tile and how many there
 * are, moves any extra pets to an empty pen or to the basement, and keeps one MovingMonster per
 * pet, adding new sprites or letting old ones fade out. CheckMonster has to be called again
 * whenever the pets change. UpdateDungeonComponent animates the sprites and removes finished ones,
 * and DrawDungeonComponent draws them relative to the tile. Each MovingMonster pauses, glides to a
 * random nearby point, takes a night-time tint, and shows an element icon, plus a star when it is
 * the player's selected pet.
 */
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.PlayerDir.Mnstr;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.GamePlay.Dungeon.Conponents
{
    class MonsterPenMonsterComponent : DungeonComponentBase
    {
        private List<MovingMonster> movingmonsters;
        /// <summary>
        /// The type the current sprites were built for; CharacterType.Count stands for no monster.
        /// </summary>
        private CharacterType shownmonster;

        public MonsterPenMonsterComponent(GalvoVio.Vector2Int _TileLocation, Player player) : base(ComponentType.MonsterPen, _TileLocation)
        {
            movingmonsters = new List<MovingMonster>();
            // Passing false builds the first sprites without the fade-in.
            CheckMonster(player, false);
        }

        public void CheckMonster(Player player, bool WillfadeIn)
        {
            int count;
            int Skin = 0;
            var monsterhere = player.petmonsters.GetMonsterHere(TileLocation, out count, ref Skin);
            // When more than one pet is on this tile, the pets here are sorted and the first one
            // stays. Each of the others moves to the first empty pen location, or to the basement
            // when no pen is empty, and ScrubAllMonsterPens is raised in both cases.
            if (count > 1)
            {
                List<MonsterPet> ll = new List<MonsterPet>();
                for (int i = 0; i < player.petmonsters.pets.Count; i++)
                {
                    if (player.petmonsters.pets[i].LocationInOverworld.CompareMatches(TileLocation))
                    {
                        ll.Add(player.petmonsters.pets[i]);
                    }
                }
                ll.Sort(new Comparison<MonsterPet>(MonsterPet.SortMonsterPet));
                for (int i = 1; i < ll.Count; i++)
                {
                    if (player.homelayout.GetEmptyMonsterPenLocations(player).Count > 0)
                    {
                        ll[i].LocationInOverworld = new GalvoVio.Vector2Int(player.homelayout.GetEmptyMonsterPenLocations(player)[0]);
                        GameFlags.ScrubAllMonsterPens = true;
                    }
                    else
                    {
                        player.petmonsters.pets.Remove(ll[i]);
                        player.petmonsters.BasementPets.Add(ll[i]);
                        GameFlags.ScrubAllMonsterPens = true;
                    }
                }
            }


            GalvoVio.Vector2Int Loc = null;
            bool IsEquippedMonsterHere = false;

            // When there is no selected pet, IsEquippedMonsterHere stays false and no sprite gets
            // a star.
            if (player.petmonsters.GetSelectedPetMonster_MonsterPet(-1) != null)
            {
                Loc = player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).LocationInOverworld;
                IsEquippedMonsterHere = TileLocation.CompareMatches(Loc);
            }
            

          
            // Sprites of a different monster are dropped so sprites for the pet now here get created.
            if (monsterhere != CharacterType.Count && monsterhere != shownmonster)
            {
                movingmonsters.Clear();
            }
            shownmonster = monsterhere;
            // Runs over the larger of the pet count and the sprite count. Existing sprites are
            // checked again, which fades them out when the pen is now empty, and missing sprites
            // are added only when a real monster is here. Example: a count of 2 with one sprite
            // checks sprite 0 and adds sprite 1.
            for (int i =0; i < Math.Max(count, movingmonsters.Count); i ++)
            {
                if (i < movingmonsters.Count)
                {
                    movingmonsters[i].CheckMonster(monsterhere, IsEquippedMonsterHere);
                }
                else if (monsterhere != CharacterType.Count) {
                    movingmonsters.Add(new MovingMonster(monsterhere, WillfadeIn,Skin, IsEquippedMonsterHere));
                }
            }

            // Sprites added above were only constructed, not checked, so when the counts match
            // every sprite is checked once more to set its element icon and star.
            if (movingmonsters.Count == count)
            {
                for (int i = 0; i < movingmonsters.Count; i++)
                {
                    movingmonsters[i].CheckMonster(monsterhere, IsEquippedMonsterHere);
                }
            }
        }

        public override bool UpdateDungeonComponent(float DeltaTIme)
        {
            // Walks backwards so that removing a sprite whose fade-out has finished does not skip
            // the next one; the method returns false on every call.
            for (int i = movingmonsters.Count -1; i > -1;  i--)
            {
                if (movingmonsters[i].UpdateMovingMonster(DeltaTIme))
                {
                    movingmonsters.RemoveAt(i);
                }
            }
            return false;
        }

        public override void DrawDungeonComponent(Vector2 LocationInWorldSpace, SpriteBatch DraWithThisBatch)
        {
            // Moves the tile position 32 units left and up; each sprite then adds its own offset,
            // which lies between -47 and 14 on each axis.
            LocationInWorldSpace.X -= 32;
            LocationInWorldSpace.Y -= 32;
            for (int i = 0; i < movingmonsters.Count; i++)
            {
                movingmonsters[i].DrawMovingMonster(LocationInWorldSpace, DraWithThisBatch);
            }
        }
    }



    /// <summary>
    /// One wandering pet sprite, with an optional star and element icon; once simplemonster becomes
    /// null, update and draw do nothing for this sprite.
    /// </summary>
    class MovingMonster
    {
        private ElementType elementforicon;
        private bool DeletingMonster;
        /// <summary>
        /// Offsets from the pen's shifted origin: StartLocation and TargetLocation mark the ends of
        /// the current glide, and Location is the point that gets drawn.
        /// </summary>
        private Vector2 Location, TargetLocation, StartLocation;
        private float PauseForMovement;
        private GalvoVio.Lerp.SinLerper sinlerp;
        private SimpleEnemyRenderer simplemonster;
        private GalvoVio.GameObject SelectedStar;
        private GalvoVio.Objects.SinSocillator sinner;
        private GamePlay.StatusEffect.StatusIcon staticicon;

        public MovingMonster(CharacterType monsterhere, bool WillfadeIn, int Skin, bool IsEquippedMonster)
        {
            DeletingMonster = false;
            simplemonster = new SimpleEnemyRenderer(monsterhere,true, Skin, false);
            // The start spot is one of four corners, picked at random: (-32, -32), (-32, 0), (0,
            // -32) or (0, 0).
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                Location.X = -32;
            }
            else
            {
                Location.X = 0;
            }
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                Location.Y = -32;
            }
            else
            {
                Location.Y = 0;
            }
            // Making the target equal to the location puts the sprite in the pause state, so the
            // first update takes the pause branch and creates sinlerp before the glide branch
            // reads it.
            TargetLocation = Location;
            StartLocation = Location;
            PauseForMovement = GalvoVio.MathStuff.getRandomFloat(0, 5);
            if (WillfadeIn)
            {
                // The alpha arguments 0 then 1 run opposite to the 1 then 0 used for the fade-out
                // in CheckMonster.
                simplemonster.SetAlpha(false, 0.3f,0,1);
                
            }
            SelectedStar = null;
            if (IsEquippedMonster)
            {
                MakeStar();
            }
        }

        void MakeStar()
        {
            sinner = new GalvoVio.Objects.SinSocillator(1,1);
            SelectedStar = new GalvoVio.GameObject();
            SelectedStar.DrawRect = new Rectangle(421, 132, 25, 22);
            SelectedStar.SetDrawOriginToCentre();
            // Adds the monster's origin height and the star's own height to the star's origin, so
            // the star is placed relative to the size of the monster sprite.
            SelectedStar.DrawOrigin.Y += simplemonster.DrawOrigin.Y + SelectedStar.DrawRect.Height;
            SelectedStar.scale = 4;
            SelectedStar.SetAlpha(false, 0.3f, 0, 1);
        }

        public void CheckMonster(CharacterType monsterhere, bool IsSSelectedMonster)
        {
            // The icon is cleared first, so neutral, no-element and any element not listed below
            // end up with no icon.
            staticicon = null;
            elementforicon = GData.EnmyDta.GetEnemy(monsterhere).Element;

            if (IsSSelectedMonster)
            {
                if (SelectedStar == null)
                {
                    MakeStar();
                }
            }
            else
            {
                SelectedStar = null;
            }

            // Forest shows the Mould icon, Water shows Ice, and Fire shows Fire.
            if (elementforicon!= ElementType.Count && elementforicon != ElementType.Neutral)
            {

                if (elementforicon == ElementType.Forest)
                {
                    staticicon = new GamePlay.StatusEffect.StatusIcon(GamePlay.StatusEffect.MainStatus.Mould, 0, false, true);
                }else if (elementforicon == ElementType.Water)
                {
                    staticicon = new GamePlay.StatusEffect.StatusIcon(GamePlay.StatusEffect.MainStatus.Ice, 0, false, true);
                }
                else if (elementforicon == ElementType.Fire)
                {
                    staticicon = new GamePlay.StatusEffect.StatusIcon(GamePlay.StatusEffect.MainStatus.Fire, 0, false, true);
                }
            }


            if (simplemonster != null)
            {
                // A change to CharacterType.Count fades the sprite out and marks it for deletion;
                // a change to another real type drops the renderer. Through the component, only
                // the Count case reaches this point, because a new real type clears the
                // component's list first.
                if (monsterhere!=simplemonster.charactertype)
                {
                    if (monsterhere == CharacterType.Count)
                    {
                        simplemonster.SetAlpha(false, 0.3f,1,0);
                        DeletingMonster = true;
                    }
                    else
                    {
                        DeletingMonster = false;
                        simplemonster = null;
                    }
                }
            }
        }

        public bool UpdateMovingMonster(float DeltaTIme)
        {
            if (simplemonster != null)
            {
                if (SelectedStar!= null)
                {
                    SelectedStar.UpdateColours(DeltaTIme);
                    sinner.UpdateSinOscillator(DeltaTIme);
                }


                // Pause state: the timer counts down while the sprite sits at its target. When it
                // drops below 0, a new target is chosen with each axis between -47 and 14, since
                // Random.Next leaves out its upper bound. sinlerp is rebuilt on every paused
                // frame, so each glide starts from 0.
                if (PauseForMovement >=0 && TargetLocation == Location)
                {
                    PauseForMovement-=DeltaTIme;
                    if (PauseForMovement<0)
                    {
                        int limit = 15;
                        StartLocation = Location;
                        TargetLocation = new Vector2(Game1.Rnd.Next(-(32 + limit), (limit)), Game1.Rnd.Next(-(32 + limit), (limit)));
                    }
                    sinlerp = new GalvoVio.Lerp.SinLerper();
                    sinlerp.SetLerp(GalvoVio.SinCurveType.TanH, 0.5f, 0, 1, true);
                }
                else if (sinlerp.CurrentValue <1)
                {
                    // Glide state: the position eases from StartLocation to TargetLocation along
                    // the lerp; when the lerp reaches 1, the sprite snaps to the target and a new
                    // pause is drawn, which returns it to the pause state.
                    sinlerp.UpdateSinLerper(DeltaTIme);
                    if (sinlerp.CurrentValue < 1)
                    {
                        Location = StartLocation + ((TargetLocation - StartLocation) * sinlerp.CurrentValue);
                    }
                    else
                    {
                        Location = TargetLocation;
                        PauseForMovement = GalvoVio.MathStuff.getRandomFloat(0, 5);
                    }
                }

                float MaxToGo = 0.6f;

                // Red and green drop by up to 60 percent with night time while blue stays at 1; at
                // a NightTimeValue of 1 the tint is (0.4, 0.4, 1).
                simplemonster.SetAllColours(1 - Overworld.NightTime.NightTimeManager.NightTimeValue * MaxToGo, 1 - Overworld.NightTime.NightTimeManager.NightTimeValue * MaxToGo, 1);
                simplemonster.UpdateColours(DeltaTIme);
                simplemonster.UpdateSimpleEnemyRenderer(DeltaTIme);
                // Only a sprite fading out for deletion is removed, and only once its alpha is
                // exactly 0; returning true tells the component to drop it.
                if (DeletingMonster && simplemonster.fAlpha == 0)
                {
                    simplemonster = null;
                    return true;
                }
            }
            return false;
        }

        public void DrawMovingMonster(Vector2 LocationInWorldSpace, SpriteBatch DraWithThisBatch)
        {
            if (simplemonster != null)
            {
                // The sprite's scale follows the world zoom at three quarters.
                simplemonster.scale = GalvoVio.Galvovio.WorldOriginandScale.Z * 0.75f;
                simplemonster.DrawSimpleEnemyRenderer(GalvoVio.RenderMath.TranslateWorldSpaceToScreenSpace(LocationInWorldSpace + Location), DraWithThisBatch);
                if (staticicon != null)
                {
                    staticicon.scale = 0.5f;
                    // The icon is drawn at the pen's shifted origin, not at the sprite's wandering
                    // position, so it stays still while the monster moves.
                    staticicon.DrawOrigin = new Vector2(-25, 60 + (40 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y));
                    staticicon.WorldDrawStatusIcon(LocationInWorldSpace, DraWithThisBatch);
                }
                if (SelectedStar != null)
                {
                    SelectedStar.scale = simplemonster.scale;
                    SelectedStar.vLocation = GalvoVio.RenderMath.TranslateWorldSpaceToScreenSpace(LocationInWorldSpace + Location);
                    // The star bobs above the sprite: it is lifted by (oscillator offset + 1) * 2
                    // times the zoom, so an offset of 0 at zoom 2 raises it 4 units.
                    SelectedStar.vLocation.Y -= (sinner.CurrentOffset + 1) * 2 * GalvoVio.Galvovio.WorldOriginandScale.Z;
                    SelectedStar.Draw(DraWithThisBatch, AssetContainer.SpriteSheet);
                }
            }
        }
    }
}
