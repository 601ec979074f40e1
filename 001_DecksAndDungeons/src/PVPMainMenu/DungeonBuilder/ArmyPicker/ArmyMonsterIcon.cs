/*
 * Draws and hit-tests one monster slot in the army picker: a nine-slice frame, the monster sprite,
 * an element badge, an optional level label, and a flashing highlight when Selected. A slot is
 * empty when characterType is CharacterType.Count and the renderer is null. ForceMonster and
 * AddLerper fill the slot, and RemoveEntry empties it. AddLerper also starts a fly-in from a start
 * point; while it runs, UpdateArmyMonsterIcon slides the sprite into place and refuses taps.
 * Callers set Location, then pass the same Offset to the update and draw methods each frame.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder.ArmyPicker
{
    class ArmyMonsterIcon
    {
        public bool Selected;
        public Vector2 Location;
        public Vector2 Vscale;
        SimpleEnemyRenderer simplerenderer;
        public bool IsUnlocked;
        public bool Seen;
        GameObjectNineSlice FrameForWHoleThing;
        public int UID;
        /// <summary>
        /// CharacterType.Count marks an empty slot; the constructor skips the renderer for it and
        /// RemoveEntry sets it back.
        /// </summary>
        public CharacterType characterType;
        /// <summary>
        /// True while the fly-in started by AddLerper runs; cleared when the lerp value reaches 1
        /// or by RemoveEntry.
        /// </summary>
        public bool HasLerper = false;
        LerpHandler_Float lerper;
        /// <summary>
        /// Screen point the monster flies in from, such as the ribbon entry that was tapped.
        /// </summary>
        Vector2 LerperOffset;
        /// <summary>
        /// Blocks taps on this slot until the fly-in ends.
        /// </summary>
        bool LerperIsAddingMonster;
        float BaseScale;
        bool IsLocked;
        GamePlay.StatusEffect.StatusIcon icon;
        GameObject Hightlight;
        /// <summary>
        /// Zero-based level printed as a label; -1 hides it.
        /// </summary>
        int Level = -1;
        public ArmyMonsterIcon(CharacterType enemy, int Skin, int _UID=-1, float MainScale=2,bool AddStatusIcon=true, int RenderTheLevel=-1)
        {
            Level = RenderTheLevel;


            Hightlight = new GameObject();
            Hightlight.DrawRect = Game1.WhitePixelRect;
            Hightlight.SetDrawOriginToCentre();


            BaseScale = MainScale;
            characterType = enemy;
            UID = _UID;
            FrameForWHoleThing = new GameObjectNineSlice(new Rectangle(135,0,21,21),7);
            FrameForWHoleThing.scale = 2;

            if(enemy!=CharacterType.Count)
            {
                simplerenderer = new SimpleEnemyRenderer(enemy, true, Skin);
                simplerenderer.scale = MainScale;
            }
           

            // Frame and hit size: 32 by 32 scaled by MainScale, with the height stretched by the
            // screen ratio. With the default MainScale of 2 the box is 64 wide.
            Vscale = new Vector2(32, 32*Galvovio.ScreenRatioUpwardsMultiplier.Y)*MainScale;

            // Only Forest, Fire and Water get a badge, shown with the Mould, Fire and Ice status
            // icons; other elements leave icon null and no badge is drawn.
            ElementType ty = GData.EnmyDta.enmys[(int)enemy].Element;

            if(ty== ElementType.Forest)
                icon = new GamePlay.StatusEffect.StatusIcon(GamePlay.StatusEffect.MainStatus.Mould, 0);
            else if (ty == ElementType.Fire)
                icon = new GamePlay.StatusEffect.StatusIcon(GamePlay.StatusEffect.MainStatus.Fire, 0);
            else if (ty == ElementType.Water)
                icon = new GamePlay.StatusEffect.StatusIcon(GamePlay.StatusEffect.MainStatus.Ice, 0);

            if (icon != null)
                icon.scale = MainScale * 0.25f;
        }

        public void AddCrown()
        {
            // Needs a filled slot, because the renderer is null on an empty one.
            simplerenderer.AddCrown();
        }
        /// <summary>
        /// Fills the slot at once, with no fly-in and no check against the player's pets; HasLerper
        /// and the lock state keep their values.
        /// </summary>
        public void ForceMonster(int _UID,CharacterType monster, int Skin)
        {
            UID = _UID;
            characterType = monster;
            simplerenderer = new SimpleEnemyRenderer(monster, true, Skin);
            simplerenderer.scale = BaseScale;
        }

        /// <summary>
        /// Removes the entry of this monster
        /// </summary>
        public void RemoveEntry()
        {
            // Clearing both flags stops any running fly-in, so the slot takes taps again and the
            // update no longer touches the null renderer.
            LerperIsAddingMonster = false;
            HasLerper = false;

            simplerenderer =null;
            characterType =CharacterType.Count;
            UID = -1;

        }

        /// <summary>
        /// Returns true if this monster here have been touched
        /// </summary>
        public bool UpdateArmyMonsterIcon(Player player, Vector2 Offset, float DeltaTime)
        {
            if (HasLerper)
            {
                lerper.UpdateLerpHandler(DeltaTime);

                // The offset from the slot to the start point shrinks linearly as the lerp value
                // rises. Example: slot at (100,100), Offset zero, start at (400,700): the offset
                // is (300,600) at value 0, (150,300) at 0.5 and zero at 1.
                simplerenderer.vLocation = (LerperOffset - (Location + Offset))*(1 - lerper.Value);

                if(lerper.Value==1)
                {
                    LerperIsAddingMonster = false;

                    HasLerper = false;

                    simplerenderer.vLocation =Vector2.Zero;
                }
                    
            }

            // A tap counts only when a release was recorded this frame (X above 0), the slot is
            // neither locked nor mid fly-in, and the release point falls in the Vscale box at
            // Location + Offset.
            return (player.player.touchinput.ReleaseTapArray[0].X > 0 && !IsLocked&&!LerperIsAddingMonster && MathStuff.CheckPointCollision(true, Location + Offset, 1, Vscale.X, Vscale.Y, player.player.touchinput.ReleaseTapArray[0]));
        }
        /// <summary>
        /// Looks the UID up in the player's pets to get its monster type. If several pets share the
        /// UID the last one wins, and an unknown UID throws instead of filling the slot.
        /// </summary>
        public void AddLerper(int _UID,Player player, Vector2 StartLoc,int Skin)
        {
            CharacterType ty = CharacterType.Count;

            for (int i = 0; i < player.petmonsters.pets.Count; i++)
            {
                if (player.petmonsters.pets[i].UID == _UID)
                {
                    ty = player.petmonsters.pets[i].monster;
                }
            }
            if (ty == CharacterType.Count)
            {
                throw new System.Exception("THIS UID IS NOT IN THE PLAYERS LIST OF STUFF");
            }
            UID = _UID;
            HasLerper = true;
            characterType = ty;
            simplerenderer = new SimpleEnemyRenderer(ty, true, Skin);
            simplerenderer.scale = BaseScale;

            lerper = new LerpHandler_Float();
            // The update treats a lerp value of 1 as the end of the fly-in.
            lerper.SetLerp(true, 0, 1, 3);

            LerperOffset = StartLoc;

            LerperIsAddingMonster = true;



        }
        public void SetLocked(bool _IsLocked=true)
        {
            // On an empty slot this does nothing, so IsLocked keeps its old value.
            if(simplerenderer!=null)
            {
                if (_IsLocked == true)
                {
                    IsLocked = true;
                    // Black colours draw the monster as a silhouette; white restores normal
                    // colours.
                    simplerenderer.SetAllColours(0, 0, 0);
                }
                else
                {
                    simplerenderer.SetAllColours(1, 1, 1);
                    IsLocked = false;
                }
            }
          

        }
        public void DrawArmyMonsterIcon(Vector2 Offset)
        {

            FrameForWHoleThing.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Location + Offset, Vscale);

            if(simplerenderer!=null)
            simplerenderer.DrawSimpleEnemyRenderer(Location + Offset);

            if (icon!=null && simplerenderer!=null)
            {
                // The badge is placed relative to the renderer, so an emptied slot shows no badge.
                icon.vLocation = Location + Offset + simplerenderer.vLocation;
                icon.vLocation += new Vector2(10, -10 * Galvovio.ScreenRatioUpwardsMultiplier.Y) * simplerenderer.scale;
                icon.DrawStatusIcon();
            }

            if(Level>-1 && simplerenderer!=null)
            {
                // Level is zero-based, so 0 prints as L1; the label size and position scale with
                // the renderer.
                TextFunctions.DrawTextWithDropShadow("L" + (Level +1).ToString(), simplerenderer.scale*0.07f, Location + Offset+new Vector2(-5,5 * Galvovio.ScreenRatioUpwardsMultiplier.Y)* simplerenderer.scale, Color.Goldenrod, 1, AssetContainer.CleanFont, AssetContainer.pointspritebatch03, false, true);
            }


            if (Selected)
            {
                // The highlight is a centred white pixel stretched to 4 less than the slot width.
                Hightlight.scale = Vscale.X-4;
                // The alpha is half the shared flashing alpha plus 0.2, so a flashing alpha of 0.6
                // gives 0.5.
                Hightlight.fAlpha = GalvoVio.Objects.FlashingAlpha.Medium.fAlpha * 0.5f;
                Hightlight.fAlpha += 0.2f;
                Hightlight.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Location + Offset);
            }
          
        }

    }
}
