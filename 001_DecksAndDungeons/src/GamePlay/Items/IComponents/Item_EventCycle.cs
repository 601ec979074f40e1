using GalvoVio;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Items;
using DecksAndDungeons.GamePlay.Items.OnMap;
using DecksAndDungeons.Characters;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.Particles;

namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    /// <summary>
    /// A component that steps a floor tile item through a repeating cycle of turns, such as spikes coming out every few turns.
    /// </summary>
    class Item_EventCycle
    {
        /// <summary>
        /// ThisCycle runs from 0 to FullCycle - 1 and wraps; spikes are out only at 0.
        /// </summary>
        public int FullCycle;
        public int ThisCycle;

        //Extremeties
        //This one is weird as the items has two draw rects, and hte main render item has one based on the ThisCycle. This is because extremties must have the special rendering plane, exclusivly rendering with spikes
        public bool SpikesAreOut;

        bool HasSetRectangles = false;
        public Item_EventCycle(int _FullCycle, int _ThisCycle)
        {
            FullCycle = _FullCycle;
            ThisCycle = _ThisCycle;
        }

        public void UpdateEventCycle(ItemRenderer itemrenderer)
        {
            // The rectangles are set lazily on the first update because the constructor has no
            // renderer.
            if(HasSetRectangles == false)
            {
                HasSetRectangles = true;
                SetRects(itemrenderer);
            }
        }

        void SetRects(ItemRenderer itemrenderer)
        {
            if (ThisCycle == 0)
            {
                SpikesAreOut = true;
                // At step 0 the sprite is 27x27 instead of 27x24 and its origin moves down 1 pixel
                // to line up with the shorter frames.
                itemrenderer.DrawRect = new Microsoft.Xna.Framework.Rectangle(0, 55, 27, 27);
                itemrenderer.SetDrawOriginToCentre();
                itemrenderer.DrawOrigin.Y += 1f;
            }
            else if (ThisCycle == FullCycle - 1)
            {
                SpikesAreOut = false;
                itemrenderer.DrawRect = new Microsoft.Xna.Framework.Rectangle(0, 83, 27, 24);
                itemrenderer.SetDrawOriginToCentre();
            }
            else
            {
                SpikesAreOut = false;
                itemrenderer.DrawRect = new Microsoft.Xna.Framework.Rectangle(28, 55, 27, 24);
                itemrenderer.SetDrawOriginToCentre();
            }
        }
        public void StartTurn(bool IsEnemyTurn, ItemRenderer itemrenderer, ItemType itemtype)
        {
            // The cycle advances only on the player's turn, so one full cycle takes FullCycle
            // player turns.
            if(IsEnemyTurn == false)
            {
                ThisCycle++;
                if (ThisCycle >= FullCycle)
                {
                    ThisCycle = 0;
                }
                
                SetRects(itemrenderer);
            }
        }
    }
}
