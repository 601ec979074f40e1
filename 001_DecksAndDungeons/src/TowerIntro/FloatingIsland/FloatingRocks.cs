/*
 * Builds sixteen small sprites and makes them bob up and down. Each sprite is cut from the shared
 * Interiors texture at its own source rectangle and placed at its own position. The collection
 * creates one rock per index from 0 to 15, passes each frame's delta time to every rock's
 * oscillator, and draws every rock at its fixed base position shifted by that oscillator's current
 * offset. Base positions are set once in the constructor, so all motion comes from the offset
 * applied at draw time. Update should run before draw in a frame so the drawn offset is current.
 */
using GalvoVio;
using GalvoVio.Objects;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

using DecksAndDungeons;

namespace DecksAndDungeons.TowerIntro.FloatingIsland
{
    class FloatingRocks
    {
        /// <summary>
        /// Filled once in the constructor and never added to or removed from afterwards, so update
        /// and draw always walk the same sixteen rocks in creation order.
        /// </summary>
        List<FloatingRock> floatingrocks;

        public FloatingRocks()
        {
            floatingrocks = new List<FloatingRock>();
            // The bound must match the cases in FloatingRock's switch, because each index selects
            // one rock's sprite and position. An index with no case keeps the default rectangle
            // and location.
            for (int i = 0; i < 16; i++)
            {
                floatingrocks.Add(new FloatingRock(i));
            }
        }

        public void UpdateFloatingRocks(float DeltaTime)
        {
            for (int i = 0; i < floatingrocks.Count; i++)
            {
                floatingrocks[i].UpdateFloatingRock(DeltaTime);
            }
        }

        public void DrawFloatingRocks()
        {
            for (int i = 0; i < floatingrocks.Count; i++)
            {
                floatingrocks[i].DrawFloatingRock();
            }

        }
    }

    class FloatingRock : GalvoVio.GameObject
    {
        /// <summary>
        /// Per-rock oscillator whose CurrentOffset is the vertical bob; only UpdateFloatingRock
        /// advances it.
        /// </summary>
        SinSocillator sinner;
        public FloatingRock(int RockType)
        {
            // Both constructor arguments are drawn at random for every rock, so the rocks are
            // unlikely to bob in step with each other.
            sinner = new SinSocillator(MathStuff.getRandomFloat(0.1f,0.8f), MathStuff.getRandomFloat(1, 3));

            // Every case follows the same pattern: it sets the source rectangle in the Interiors
            // texture, centres the draw origin after that rectangle is assigned, and gives an
            // unscaled layout position.
            switch (RockType)
            {
                case 0:
                    DrawRect = new Rectangle(1893, 1851, 27, 18);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(412, 340);
                    break;

                case 1:
                    DrawRect = new Rectangle(1864, 1851, 13, 12);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(282, 350);
                    break;
                case 2:
                    DrawRect = new Rectangle(1855, 1851, 8, 12);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(250f, 190f);
                    break;
                case 3:
                    DrawRect = new Rectangle(2011, 1990, 15, 20);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(385f, 140f);
                    break;
                case 4:
                    DrawRect = new Rectangle(2027, 1970, 13, 14);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(302f, 352f);
                    break;
                case 5:
                    DrawRect = new Rectangle(1878, 1851, 14, 14);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(305f,150f);
                    break;
                case 6:
                    DrawRect = new Rectangle(2029, 2028, 19, 20);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(253f, 165f);
                    break;
                case 7:
                    DrawRect = new Rectangle(1836, 1851, 9, 9);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(315f, 159f);
                    break;
                case 8:
                    DrawRect = new Rectangle(1846, 1851, 8, 12);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(370f, 150f);
                    break;
                case 9:
                    DrawRect = new Rectangle(2028, 1985, 20, 21);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(465f, 175f);
                    break;
                case 10:
                    DrawRect = new Rectangle(1774, 1851, 18, 19);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(465f, 290);
                    break;
                case 11:
                    DrawRect = new Rectangle(2029, 2007, 19, 20);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(233,325);
                    break;
                case 12:
                    DrawRect = new Rectangle(1741, 1954, 8, 12);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(210, 280);
                    break;
                case 13:
                    DrawRect = new Rectangle(1817, 1851, 8,9);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(380f, 368);
                    break;
                case 14:
                    DrawRect = new Rectangle(2011, 1970, 15, 19);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(393f, 360);
                    break;
                case 15:
                    DrawRect = new Rectangle(1826, 1851, 9, 9);
                    SetDrawOriginToCentre();
                    vLocation = new Vector2(290, 370);
                    break;



            }
            // Only Y is scaled, after the switch, so every hand-placed height is stretched by the
            // same vertical screen-ratio factor while X stays as written. For example, a
            // multiplier of 1.5 moves case 0 from Y 340 to 510.
            vLocation.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
        }

        public void UpdateFloatingRock(float DeltaTime)
        {
            // Only the oscillator moves; vLocation is never changed after construction.
            sinner.UpdateSinOscillator(DeltaTime);
        }

        public void DrawFloatingRock()
        {
            // The offset is doubled and added to Y only for this draw call and is never stored. An
            // offset of 1.5 draws the rock 3 units further along Y, while vLocation stays
            // unchanged.
            WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Interiors, vLocation + new Vector2(0, 2 * sinner.CurrentOffset), scale, Rotation, DrawRect, 1, GetColour());
        }

    }
}
