/*
 * Draws one map item from its ItemInfo. At construction it places the sprite at the tile's world
 * position, picks either a one-shot intro strip or the base animation, and sets the draw origin.
 * UpdateItemRenderer advances colours and animation and switches to the base strip once the intro
 * finishes. DrawItemRenderer draws with the item's texture, and KillThis starts a fade.
 */
using DecksAndDungeons.Items;
using GalvoVio;
using System;
using Vector2 = Microsoft.Xna.Framework.Vector2;

namespace DecksAndDungeons.GamePlay.Items.OnMap
{
    internal class ItemRenderer : AnimatedGameObject
    {
        private bool PlaingIntro;

        public ItemInfo iteminfo;
        public ItemType itemtype;
        private bool SPikesAreOn;
        public Vector2Int RefLocation;

        public ItemRenderer(ItemInfo _iteminfo, Vector2Int Location,ItemType _itemtype)
        {
            RefLocation = Location;
            itemtype = _itemtype;
            SetAlpha(1);
            vLocation = TileMath.GetTileToWorldSpace(Location);
            iteminfo = _iteminfo;
            SetDrawOriginToCentre();
            if (iteminfo.HasIntro)
            {
                // The intro runs once at 0.2 seconds per frame; an intro without frames throws,
                // since UpdateItemRenderer waits for the intro to finish.
                PlaingIntro = true;
                DrawRect = iteminfo.IntroAnimationbaseRectangle;
                if (iteminfo.IntroFrames > 0)
                {
                    SetUpSimpleAnimation(iteminfo.IntroFrames, 0.2f, 1);
                    PlayOnlyOnce = true;
                }
                else
                {
                    throw new Exception("Intro will never end!?");
                }
            }
            else
            {
                DrawRect = iteminfo.baseRectangle;
                IsAnimating = false;
                // The animation runs only when Frames is positive and Looping is true; custom
                // colours are applied only on this non-intro path.
                if (iteminfo.Frames > 0)
                {
                    SetUpSimpleAnimation(iteminfo.Frames, iteminfo.FrameRate, 1);
                    PlayOnlyOnce = false;
                    IsAnimating = true;
                }
                if (_iteminfo.Looping == false)
                {
                    IsAnimating = false;
                }
                if (iteminfo.UsesCustomColour)
                {
                    SetAllColours(iteminfo.CustomColour);
                }
            }
            SetDrawOriginToCentre();
            // Fire uses the centre origin shifted by 9 on Y; a custom origin from ItemInfo is set
            // afterwards and overrides both.
            if (_itemtype == ItemType.Fire)
            {
                SetDrawOriginToPoint(DrawOriginPosition.Centre);
                DrawOrigin.Y -= 9;
            }
            if (iteminfo.HasCustomOrigin())
            {
                DrawOrigin = iteminfo.CustomOrigin;
            }
        }

        public void KillThis()
        {
            // Skipped once the target alpha is already zero, so repeated calls don't restart the
            // fade.
            if(fTargetAlpha != 0)
                SetAlpha(false, 0.2f, 1, 0);
        }

        public void UpdateItemRenderer(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            if (PlaingIntro == true)
            {
                // UpdateAnimation reports true when the play-once intro completes. The base strip
                // then loops if it has frames; otherwise animation stops.
                if (UpdateAnimation(DeltaTime))
                {
                    PlaingIntro = false;
                    DrawRect = iteminfo.baseRectangle;
                    if (iteminfo.Frames > 0)
                    {
                        SetUpSimpleAnimation(iteminfo.Frames, iteminfo.FrameRate, 1);
                        PlayOnlyOnce = false;
                    }
                    else
                    {
                        IsAnimating = false;
                    }
                }
            }
            else
            {
                UpdateAnimation(DeltaTime);
            }
        }
        public void DrawItemRenderer()
        {
            WorldOffsetDraw(AssetContainer.pointspritebatch, iteminfo.DrawTexture);
        }
    }
}
