/*
 * Draws one reward tile made of a nine-slice frame, a reward icon and a caption below the icon.
 * The caption is a count in the number font or, for the no-adverts reward, a localized label in
 * springFont. The constructor adjusts the icon by reward type and then multiplies every size by
 * the overall scale, so a later SetUpAsMonster or SetUpAsCard call receives already scaled
 * dimensions. Callers set Location, and DrawFreeStuffVersion2 adds it to the draw offset on every
 * frame.
 */
using DecksAndDungeons;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;                
using GalvoVio.Text;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
    class FreeStuffVersion2
    {
        GameObjectNineSlice Frame;
        float Width;
        float HEight;
        GenericUI.Q_Shard shard;
        public Vector2 Location;
        string Total;
        float TextScale;
        bool UseNumberFont;
        float OverAllScale;
        bool SkipFrameDraw;

        /// <summary>
        /// Width, height, icon offset and text scale all follow _OverAllScale. For example, 1.5
        /// gives a 225 by 300 tile, an icon Y of -45 and a text scale of 2.7. The count is plain
        /// ToString text, so 1500 shows as "1500".
        /// </summary>
        public FreeStuffVersion2(RewardType rewardtype, int _Total, float _Width = 150,  float _OverAllScale = 1)
        {
            
            OverAllScale = _OverAllScale;

            Total = _Total.ToString();
            Width = _Width;
            HEight = 200;

            Frame = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7);

            shard = new GenericUI.Q_Shard(rewardtype, 4, true);
            Frame.scale = RenderMath.GetPixelSizeBestMatch(2);

            shard.vLocation.Y = -30 * OverAllScale;
            TextScale = 1.8f * OverAllScale;
            UseNumberFont = true;

            // The no-adverts reward swaps in the store's no-adverts button icon at two thirds
            // size. It also replaces the count with localized string 664 and switches the caption
            // to springFont.
            if(rewardtype == RewardType.NoAdverts)
            {
                shard.DrawRect = IAPStore.IAPSideBar.IAPButton.GetIconRect(IAPPageType.NoAdverts);
                shard.SetDrawOriginToCentre();

                shard.scale *= 0.6666f;
                Total = Localization.GetText(664);
                UseNumberFont = false;
            }

            // Card rewards shrink their icon to 70 percent, and the overall scale below multiplies
            // on top of that: 0.7 times 1.5 gives 1.05.
            switch (rewardtype)
            {
                case RewardType.EpicCard:
                case RewardType.AnyCard:
                case RewardType.RareCard:
                    shard.scale *= 0.7f;
                    break;
                    
            }

            Width *= OverAllScale;
            HEight *= OverAllScale;
            shard.scale *= OverAllScale;
        }

        public void SetUpAsMonster(CharacterType characterType, int Skin)
        {
            shard.SetUpAsMonster(characterType, new Vector2(Width, HEight * 0.7f), Skin);
        }
        /// <summary>
        /// DoNotDrawFrame defaults to true, so a card tile hides its frame unless the caller passes
        /// false.
        /// </summary>
        public void SetUpAsCard(CardType cardType, int cardLevel, bool DoNotDrawFrame = true)
        {
            shard.SetUpAsCard(cardType, cardLevel, new Vector2(Width, HEight * Galvovio.UltraWideSreenDownardsMultiplier));
            SkipFrameDraw = DoNotDrawFrame;
        }
        
        public void UpdateFreeStuffVersion2()
        {
        }

        /// <summary>
        /// With DoNotChangeGape true, the frame keeps its constructed size. With false, the frame
        /// height and caption offset also stretch by the screen ratio and ultra-wide multipliers,
        /// while the icon is drawn at factor 1.
        /// </summary>
        public void DrawFreeStuffVersion2(Vector2 Offset, SpriteBatch spritebatch, bool DoNotChangeGape  = false)
        {

            Offset += Location;
            if (DoNotChangeGape == true)
            {
                if (SkipFrameDraw == false)
                {
                    Frame.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(Width, HEight));
                }

                shard.DrawQ_Shard(Offset, spritebatch, Galvovio.UltraWideSreenDownardsMultiplier);

              
                if (UseNumberFont)
                {
                    TextFunctions.DrawJustifiedText(Total, TextScale * Galvovio.UltraWideSreenDownardsMultiplier, Offset + new Vector2(0, OverAllScale * 80 ), Color.White, 1, AssetContainer.ChevyRayRoundabout, spritebatch);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(Total, 3 * Galvovio.UltraWideSreenDownardsMultiplier, Offset + new Vector2(0, OverAllScale * 70), Color.White, 1, AssetContainer.springFont, spritebatch);
                }

            }
            else
            {
                if (SkipFrameDraw == false)
                {
                    Frame.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(Width, HEight * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier));
                }
                shard.DrawQ_Shard(Offset, spritebatch,1);
                if(UseNumberFont)
                {
                    TextFunctions.DrawJustifiedText(Total, TextScale * Galvovio.UltraWideSreenDownardsMultiplier, Offset + new Vector2(0, OverAllScale * (80) * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier), Color.White, 1, AssetContainer.ChevyRayRoundabout, spritebatch);
                }
                else
                {
                    // Outside English, the label uses the rescale factor for a length of Width
                    // minus 10 at base size 3, which is 140 units on a 150-wide tile.
                    float vscale = 1;
                    if (PlayerDir.PStats.thislanguage != Language.English)
                    {
                        vscale = TextFunctions.GetStringPercentageReScaledToSpecificLength(Total, Width - 10, 3, AssetContainer.springFont);
                    }
                    TextFunctions.DrawJustifiedText(Total, 3 * vscale, Offset + new Vector2(0, OverAllScale * 70 * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier), Color.White, 1, AssetContainer.springFont, spritebatch);
                }
            }
        }
    }
}
