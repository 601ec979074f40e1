/*
 * Draws a vertical list of reward rows, each a gold frame holding a reward icon and a "name~total"
 * label. FreeStuffArray collects rows through AddSTuff and draws them downward from
 * LocationOfTopOne. Each FreeStuffThing builds its frame, icon and label once in its constructor
 * and only draws afterwards.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System.Collections.Generic;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
    internal class FreeStuffArray
    {
        private List<FreeStuffThing> freestuffffss;
        public Vector2 LocationOfTopOne;
        public FreeStuffArray()
        {
            freestuffffss = new List<FreeStuffThing>();
        }

        public void AddSTuff(RewardType rewardtype, int Total)
        {
            freestuffffss.Add(new FreeStuffThing(rewardtype, Total));
        }


        public void UpdateFreeStuffArray()
        {
            
        }

        public void DrawFreeStuffArray(Vector2 Offset)
        {
            Offset += LocationOfTopOne;
            for (int i = 0; i < freestuffffss.Count; i++)
            {
                freestuffffss[i].DrawFreeStuffThing(AssetContainer.pointspritebatch03, Offset);
                // Rows are 75 screen-scaled pixels apart while each frame is 70 tall, leaving a
                // 5-pixel gap between rows.
                Offset.Y += 75* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }
        }
    }

    internal class FreeStuffThing
    {
        private GenericUI.Q_Shard thing;
        private GameObject Frame;
        private SimpleTextHandler text;
        public FreeStuffThing(RewardType rewardtype, int Total)
        {
            Frame = new GameObject();
            Frame.DrawRect = Game1.WhitePixelRect;
            Frame.SetDrawOriginToCentre();
            Frame.SetAllColours(ColourData.Gold);
            thing = new GenericUI.Q_Shard(rewardtype, 3, true, false);
            // When Total is zero or less, the number is left off and only the separator is kept.
            if (Total > 0)
            {
                text = new SimpleTextHandler(RewardPackage.GetRewardTypeToString(rewardtype) + "~" + Total.ToString(), false, 0.3f, 3);
            }
            else
            {
                text = new SimpleTextHandler(RewardPackage.GetRewardTypeToString(rewardtype) + "~", false, 0.3f, 3);
            }
            text.AutoCompleteParagraph();
        }

       public void DrawFreeStuffThing(SpriteBatch spritebatch, Vector2 Offset)
        {
            // The frame is drawn 350 by 70 screen-scaled pixels around the row centre, with the
            // icon 140 to the left of centre and the label 100 to the left and 25 up.
            Frame.Draw(spritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(350, 70 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 1);
            thing.DrawQ_Shard(Offset + new Vector2(-140, 0), spritebatch, 1, false);
            text.DrawSimpleTextHandler(Offset + new Vector2(-100, -25), 1, spritebatch);
        }

    }
}
