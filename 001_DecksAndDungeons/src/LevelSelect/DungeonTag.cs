/*
 * Draws one clickable marker on the level-select map: a dungeon, the PVP entry or the daily loot
 * entry, placed at a fixed offset multiplied by the map's scale. Each frame UpdateDungeonTag eases
 * a lerp value toward 1 when selected or 0.6 otherwise, and DrawDungeonTag uses that value to size
 * the tag, its lock icon and its label. The caller passes the map location as Offset to both
 * methods. It reads back the selected tag's screen position and a zoom factor through the ref
 * arguments.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SpringIAP;
using Spring.Comms;
using BrasaVel;
using GalvoVio;
using DecksAndDungeons.Characters;
using GalvoVio.Buttons;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.Cards;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Items;
using DecksAndDungeons.FriendMonster;
using GalvoVio.Localization;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using BattlePassDisplay = DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Audio;

namespace DecksAndDungeons.LevelSelect
{
    class DungeonTag : GameObject
    {
        public bool Selected = false;

        LerpHandler_Float lerper;

        GameObject LockedIcon, Percent;
        int Perc = -2;
        public bool PVP;
        public bool IsDaily;
        Q_Shard coin;
        /// <summary>
        /// MapIndex 0 to 6 picks the position, and any other index leaves vLocation unchanged. The
        /// PVP and daily blocks further down overwrite the position, so they must stay after the
        /// switch.
        /// </summary>
        public DungeonTag(float MapScale, int MapIndex, bool Locked, int Percentage, Player player, bool ISPVP = false, bool _IsDaily=false)
            : base()
        {
            IsDaily = _IsDaily;
            if (IsDaily)
            {
                coin = new Q_Shard(BattlePassDisplay.RewardType.Coin, 0.6f, true, false);
                // The daily coin is greyed and faded while the daily dungeon is not unlocked.
                if (!player.stats.HasUnlockedDaily())
                {
                    coin.SetAllColours(0.3f, 0.3f, 0.3f);
                    coin.SetAlpha(0.3f);
                }
            }
            Perc = Percentage;
            DrawRect = new Rectangle(900, 0, 36, 36);
            SetDrawOriginToCentre();
            scale = 2f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch(1f);
            }
            lerper = new LerpHandler_Float();
            // Starts the lerp at 0.5 at both ends, so the first update retargets it to 0.6 or 1.
            lerper.SetLerp(true, 0.5f, 0.5f, 3f, false);
            switch (MapIndex)
            {
                case 0: vLocation= new Vector2(-275f,-60f)*MapScale; break;
                case 1: vLocation = new Vector2(-191f, -85f) * MapScale; break;
                case 2: vLocation = new Vector2(-94f, -10f) * MapScale; break;
                case 3: vLocation = new Vector2(-47f, -95f) * MapScale; break;
                case 4: vLocation = new Vector2(105f, -52f) * MapScale; break;
                case 5: vLocation = new Vector2(152f, -67f) * MapScale; break;
                case 6: vLocation = new Vector2(251f, -31f) * MapScale; break;
            }
            // A locked PVP tag still gets a label rather than a lock icon. LockedIcon stays null
            // otherwise, and DrawDungeonTag uses that null test to choose between icon and text.
            if (Locked && !ISPVP)
            {
                LockedIcon = new GameObject();
                LockedIcon.DrawRect = new Rectangle(97, 244, 11, 13);
                LockedIcon.SetDrawOriginToCentre();
            }
            else
            {
                Percent = new GameObject();
                Percent.scale = 3f;
                SetAllColours(ColourData.Gold);


            }
            if (ISPVP)
            {

                PVP = true;
                vLocation = new Vector2(250f, -31f) * MapScale; 
                DrawRect = new Rectangle(900, 37, 36, 47);
                // Uses a taller 47-pixel frame and moves the draw origin 12 pixels down from the
                // centre set earlier.
                DrawOrigin.Y += 12f;
            }
            if(IsDaily)
            {
                vLocation = new Vector2(199f, -130f) * MapScale;
                bool nope;
                // Only the out flag is used. When it comes back false the coin is faded to 0.3
                // alpha, the same fade as a locked daily.
                player.stats.Vault.GetTimeUntilNextCheckIn(Game1.timemanager, out nope);
                if(!nope)
                {
                    coin.SetAlpha(0.3f);
                }
            }
        }
        public bool UpdateDungeonTag(Vector2 Offset, Player player, float DeltaTime, ref Vector2 _Location, ref float _Scale)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // Retargets only when the target differs, so an ease already in progress is not
            // restarted every frame.
            if (Selected)
            {
                if (lerper.TargetValue != 1f)
                {
                    lerper.SetLerp(false, 0f, 1f, 3f, true);
                }
            }
            else
            {
                if (lerper.TargetValue != 0.6f)
                {
                    lerper.SetLerp(false, 0f, 0.6f, 3f, true);
                }
            }
            if (Selected)
            {
                _Location = Offset+vLocation;
                // Maps the lerp range 0.6 to 1 onto a zoom of 0 to 1, e.g. at 0.8 the zoom is (0.8
                // - 0.6) * 2.5 = 0.5.
                _Scale = (lerper.Value - 0.6f) * 2.5f;
            }


            // A release tap with X at or below 0 counts as no tap. Otherwise the hit box is the
            // tag's rectangle at its base scale, with the height stretched by the screen ratio,
            // around the tag's screen position.
            if(player.player.touchinput.ReleaseTapArray[0].X>0f && MathStuff.CheckPointCollision(true, vLocation+Offset, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.2f, 1f, 0f);
                return true;
            }
            return false;
        }
        public void DrawDungeonTag(Vector2 Offset)
        {
            // The lerp value multiplies the scale and is also passed as the last argument, so
            // unselected tags draw at 0.6 of their full size.
            Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors, Offset,lerper.Value*scale ,lerper.Value);
            if (LockedIcon != null)
            {
                LockedIcon.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, lerper.Value * scale, lerper.Value);
            }
            else
            {
                // Offset applied to the label text, with a smaller vertical nudge on the premium
                // PC build.
                Vector2 AddOn = new Vector2(2f, 4f);
                if (DebugFlags.IsPremiumPCVersion)
                {
                    AddOn = new Vector2(2f, 2f);
                }
                if(IsDaily)
                {
                    coin.DrawQ_Shard(Offset + vLocation, AssetContainer.pointspritebatch03, 1.5f * lerper.Value * scale);
                }
                else
                {
                    if (PVP)
                    {
                        TextFunctions.DrawJustifiedText(Localization.GetText(1067), 1.5f * lerper.Value * scale, Offset + vLocation + AddOn, Color.White, lerper.Value, AssetContainer.springFont, AssetContainer.pointspritebatch03);
                    }
                    else
                    {
                        TextFunctions.DrawJustifiedText(Perc.ToString() + '%', 1.5f * lerper.Value * scale, Offset + vLocation + AddOn, Color.White, lerper.Value, AssetContainer.springFont, AssetContainer.pointspritebatch03);
                    }
                }
            }
        }
    }
}
