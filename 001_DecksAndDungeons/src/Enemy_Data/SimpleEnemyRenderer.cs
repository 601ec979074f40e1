/*
 * Draws one animated character sprite on its own, outside the map, for example in the event skin
 * display. The constructor takes the texture and source rectangle from CharacterData for the type
 * and skin, centres the origin and can start a looping animation. Callers size it with SetMaxSize
 * or by setting scale. They call UpdateSimpleEnemyRenderer each frame, then draw it either at a
 * screen offset or through the world offset. An optional crown made by AddCrown is drawn on top
 * and follows the sprite's position at one third of its scale. The tap checks test the first touch
 * against the sprite's scaled bounds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DecksAndDungeons.Characters;
using System;
using DecksAndDungeons.GamePlay.Characters.Hero;
using DecksAndDungeons.PlayerDir;
using System.Linq;

using GalvoVio;
using DecksAndDungeons.TitleScreen;
using GalvoVio.Localization;

namespace DecksAndDungeons.Enemy_Data
{
    class SimpleEnemyRenderer : AnimatedGameObject
    {

        public CharacterType charactertype;
        public Texture2D thistexture;
        public int SkinUsed;

        GameObject Crown;

        public SimpleEnemyRenderer(CharacterType _charactertype, bool WillAnimate = true, int Skin = 0, bool LookingUp = false)
        {
            SkinUsed = Skin;
            thistexture = CharacterData.GetThisTexture(_charactertype, Skin);
            charactertype = _charactertype;
            DrawRect = CharacterData.GetCharacterInfo(charactertype).Base_Down;
            // LookingUp switches to the base type's Base_Up frame.
            if (LookingUp == true)
            {
                DrawRect = CharacterData.GetCharacterInfo(charactertype).Base_Up;
            }
            // Any skin above 0 replaces the rectangle with the skin character's Base_Down frame,
            // so a skinned renderer ignores LookingUp.
            if (Skin > 0)
            {
                DrawRect = CharacterData.GetCharacterInfo(CharacterData.GetSkin(_charactertype, Skin)).Base_Down;
            }
         

            // The origin is centred only after the final rectangle is chosen, so it matches the
            // frame actually drawn.
            SetDrawOriginToCentre();

            if (WillAnimate == true)
            {
                // BlueSpiky and its variant pass 5 to SetUpSimpleAnimation, DemonGuard passes 7,
                // and every other type passes 4. All of them use 0.2f and 1.
                if (charactertype == CharacterType.BlueSpiky || charactertype == CharacterType.BlueSpikyVariant)
                {
                    SetUpSimpleAnimation(5, 0.2f, 1);
                }
                else if (charactertype == CharacterType.DemonGuard)
                {
                    SetUpSimpleAnimation(7, 0.2f, 1);
                }
                else
                {
                    SetUpSimpleAnimation(4, 0.2f, 1);
                }
            }
        }
        /// <summary>
        /// The scale becomes the smaller of the width and height ratios, each capped at MAX, so the
        /// sprite fits the box and keeps its proportions. For example, a 20x40 rectangle in a
        /// 100x100 box with MAX 3 gives a width ratio of 5, capped to 3, and a height ratio of 2.5,
        /// so the scale is 2.5.
        /// </summary>
        public void SetMaxSize(float Width, float Height, float MAX)
        {
            var sizetwo = SetMaxHeight(Height, MAX);
            scale = Math.Min(SetMaxWidth(Width, MAX), sizetwo);
        }
        float SetMaxHeight(float Height, float MAX)
        {
            // This is float division, so a zero-height rectangle with a positive Height gives
            // infinity, which is then capped to MAX.
            var size = Height / DrawRect.Height;
            if (size > MAX)
            {
                return MAX;
            }
            return size;
        }
        float SetMaxWidth(float Width, float MAX)
        {
            var size = Width / DrawRect.Width;
            if (size > MAX)
            {
                return MAX;
            }
            return size;

        }

        /// <summary>
        /// This will make add another texture to the drawn enemy
        /// </summary>
        public void AddCrown()
        {
            // Each call replaces any earlier crown. The explicit DrawOrigin of (42, 42) overrides
            // the centred origin and shifts the crown away from the sprite's centre. SetAllColours
            // sets it to 1, 1, 0.
            Crown = new GameObject();
            Crown.DrawRect = new Rectangle(417, 47, 19, 15);
            Crown.SetDrawOriginToCentre();
            Crown.scale = 1;
            Crown.SetDrawOriginToCentre();
            Crown.DrawOrigin = new Vector2(42, 42);
            Crown.SetAllColours(1, 1, 0);
        }



        public void UpdateSimpleEnemyRenderer(float DeltaTime)
        {
            UpdateAnimation(DeltaTime);
        }

        /// <summary>
        /// Both checks need a release tap this frame (X &gt; 0), so a tap at X = 0 never counts.
        /// This check tests the current multitouch location, while CheckTaps tests the release
        /// position. Both stretch the height by ScreenRatioUpwardsMultiplier.Y.
        /// </summary>
        public bool CheckMouseOver(Vector2 Offset, Player player)
        {
            return player.player.touchinput.ReleaseTapArray[0].X > 0 && GalvoVio.MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]);
        }

        public bool CheckTaps(Vector2 Offset, Player player)
        {
            return player.player.touchinput.ReleaseTapArray[0].X > 0 && GalvoVio.MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]);
        }

        public void DrawSimpleEnemyRenderer(Vector2 Offset)
        {
            // This overload draws with pointspritebatch03.
            DrawSimpleEnemyRenderer(Offset, AssetContainer.pointspritebatch03);
        }


        public void DrawSimpleEnemyRenderer(Vector2 Offset, SpriteBatch drawWithThis)
        {
            Draw(drawWithThis, thistexture, Offset);
            if (Crown != null)
            {
                // The crown's position and scale are copied from the sprite on every draw, so
                // moving or rescaling the sprite needs no separate crown update.
                Crown.vLocation = vLocation;
                Crown.scale = scale * 0.3333f;

                Crown.Draw(drawWithThis, AssetContainer.SpriteSheet, Offset);
            }
        }

        public void WorldDrawSimpleEnemyRenderer(SpriteBatch drawWithThis)
        {
            WorldOffsetDraw(drawWithThis, thistexture);
            if (Crown != null)
            {
                Crown.scale = scale * 0.3333f;
                Crown.vLocation = vLocation;

                Crown.WorldOffsetDraw(drawWithThis, AssetContainer.SpriteSheet);
            }
        }
    }
}
