/*
 * Shows a card's attack pattern as a grid of cells covering the bounding box of its upward-facing
 * attack locations. The player's cell and each attack cell are marked in the grid. The constructor
 * also fills the attack-sweep list for the card's selection type. Update advances one shared 0 to
 * 1 cycle timer and passes it to every cell, so the cells animate in step. Draw sets the sweep
 * scale and shifts the grid by a buffer before drawing each cell.
 */
using System;
using System.Collections.Generic;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;

namespace DecksAndDungeons.GenericUI.WeaponAttackShape
{
    class WeaponAttackShapeRenderer
    {
        RangeType AttackShape;
        int Range;
        List<AttackSweepHUD> atacksweep;
        WeaponShapeFrame[,] AttackLocations;
        float ScaleMult;
        float CycleTime;

        Vector2Int Center;
        int XBuffer;
        int YBuffer;

        public WeaponAttackShapeRenderer(Held_Card cardinfo)
        {
            AttackShape = cardinfo.cardinfo.AttackShape;
            Range = cardinfo.cardinfo.GetRange(cardinfo.LVL);

            RangeLocations locations = CardData.GetAllLocations(cardinfo.cardinfo.AttackShape, cardinfo.cardinfo.GetRange(cardinfo.LVL), (cardinfo.cardinfo.SelectionType == WeaponSelectionType.DirectAOE));

            GamePlay.HUD.CHaracterHUD.Attacks.AttackHUD.SetUpAttackSweepHUD(ref atacksweep, cardinfo.cardinfo.SelectionType, cardinfo.cardinfo.AttackShape, cardinfo.cardinfo.GetRange(cardinfo.LVL), DirectionPressed.Up);

            locations.GetUpardsArraySize(out int minX, out  int maxX, out int minY, out int maxY);

            // Each dimension spans from the minimum to the maximum offset. For example, minX -2
            // and maxX 3 give a width of 5, and cell index x stands for the relative column x +
            // minX.
            AttackLocations = new WeaponShapeFrame[(-1*minX) + maxX, (-1 * minY) + maxY];

            for (int x = 0; x < AttackLocations.GetLength(0); x++)
            {
                for (int y = 0; y < AttackLocations.GetLength(1); y++)
                {
                    AttackLocations[x, y] = new WeaponShapeFrame(x + minX, y + minY);
                }
            }

            // Offset (0,0) is the player, found by subtracting the minimums; Center keeps that
            // index for the buffer calculation below.
            AttackLocations[(minX) * -1, (minY) * -1].SetPlayerLocation();
            Center = new Vector2Int(minX * -1, minY * -1);

            for (int i = 0; i < locations.LocationsUp.Length; i++)
            {
                // Attack offsets are turned into array indices the same way, by subtracting the
                // minimums.
                AttackLocations[locations.LocationsUp[i].X - minX, locations.LocationsUp[i].Y - minY].SetAttack();
            }

            ScaleMult = 1f;
            // Only the second dimension is compared. For example, 8 rows give a scale multiplier
            // of 4 / 8 = 0.5, while 4 or fewer rows keep 1.
            int LongestSide = AttackLocations.GetLength(1);
            if (LongestSide > 4)
            {
                ScaleMult = 4f / LongestSide;
            }



            // When the player cell sits fewer than 4 cells from the grid start, the buffer counts
            // the missing cells; a centre of 1 gives a buffer of 3. A centre of 4 or more leaves
            // the buffer at 0.
            if (Center.X < 4)
            {
                XBuffer = 4 - Center.X;
            }

            if (Center.Y < 4)
            {
                YBuffer = 4 - Center.Y;
            }

        }

        public void UpdateWeaponAttackShapeRenderer(float DeltaTime)
        {
            CycleTime += DeltaTime * 1f;
            // The timer resets to 0 once it passes 1 and drops any overshoot, so each cycle lasts
            // a little over one second.
            if (CycleTime > 1f)
            {
                CycleTime = 0f;
            }

            for (int x = 0; x < AttackLocations.GetLength(0); x++)
            {
                for (int y = 0; y < AttackLocations.GetLength(1); y++)
                {
                    AttackLocations[x, y].UpdateWeaponShapeFrame(CycleTime);
                }
            }
        }
        public void DrawWeaponAttackShapeRenderer(Vector2 Offset,float Scale,SpriteBatch spritebatch)
        {

            for (int i = 0; i < atacksweep.Count; i++)
            {
                atacksweep[i].scale = Scale;
            }

            // Each buffer cell moves the grid by half of a 20-unit step; the vertical step also
            // uses the screen-ratio multiplier.
            Offset += new Vector2(XBuffer * 20*0.5f, YBuffer * 0.5f *20* Galvovio.ScreenRatioUpwardsMultiplier.Y);

            for (int x = 0; x < AttackLocations.GetLength(0); x++)
            {
                for (int y = 0; y < AttackLocations.GetLength(1); y++)
                {
                    AttackLocations[x, y].DrawWeaponShapeFrame(x,y,Offset,ScaleMult,spritebatch);
                }
            }
        }
    }
}
