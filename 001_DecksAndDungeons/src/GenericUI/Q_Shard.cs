/*
 * Builds and draws a small reward icon, choosing a sprite-sheet rectangle and texture from a
 * BattlePassDisplay.RewardType. Both constructors set scale before calling SetRect, because
 * card-like reward types multiply the current scale down to 0.2 of it (times the ultrawide
 * multiplier) and switch to the card sheet. Rogue-store draw types also get a MouseOver frame
 * object. SetUpAsMonster or SetUpAsCard can attach a renderer, and DrawQ_Shard then draws that
 * renderer in place of the sprite.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

using DecksAndDungeons.IAPStore.IAPSUmmary;
using BattlePassDisplay = DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.Characters;

using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;


namespace DecksAndDungeons.GenericUI
{
    class Q_Shard : GameObject
	{
        /// <summary>
        /// Texture that Draw uses for the icon; SetRect and the rogue-store branches replace it
        /// with the card sheet, and DrawQ_Shard can reassign it when drawing the mouse-over.
        /// </summary>
        Texture2D DrawWithThis= AssetContainer.SpriteSheet;
        bool IsRogueStore = false;

        /// <summary>
        /// Frame drawn behind the icon; only the rogue-store SoftDraw, PremiumDraw and AnyCard
        /// branches create it.
        /// </summary>
        GameObject MouseOver;

        BattlePassDisplay.RewardType rewardtype;

        SimpleEnemyRenderer simplemonster;

        CardRendererer cardRenderer;

        /// <summary>
        /// The flags are checked in the order coin, merc contract, pill, so the first true flag
        /// wins; with none set the icon stays the Q shard set just before them.
        /// </summary>
        public Q_Shard( float _BaseScale = 3, bool IsCoin = false, bool SideOn = false, bool IsMercContract = false,bool IsPill = false)
        {

            scale = _BaseScale;

            SetRect(BattlePassDisplay.RewardType.Q);


            if (IsCoin)
            {
                SetRect(BattlePassDisplay.RewardType.Coin,SideOn);
            }
            else if (IsMercContract)
            {
                SetRect(BattlePassDisplay.RewardType.Merc);
            }
            else if (IsPill)
            {
                SetRect(BattlePassDisplay.RewardType.Pill);
            }

            SetDrawOriginToCentre();

        }

        /// <summary>
        /// For AnyCard SetRect has no case, so DrawRect and scale are set only by the rogue-store
        /// branch below.
        /// </summary>
        public Q_Shard(BattlePassDisplay.RewardType _rewardtype, float _BaseScale = 3, bool CoinIsSideOn=false,bool _IsRogueStore = false)
        {

            rewardtype = _rewardtype;

            IsRogueStore = _IsRogueStore;

            // Must precede SetRect, which multiplies scale for card types; for EpicCard with the
            // default 3 this gives 3 × 0.2 × multiplier, i.e. 0.6 × multiplier.
            scale = _BaseScale;

            SetRect(rewardtype,CoinIsSideOn);

            // SetRect has already scaled SoftDraw and PremiumDraw down, so these branches swap
            // only the rectangle and sheet and leave scale alone.
            if (IsRogueStore && rewardtype == BattlePassDisplay.RewardType.SoftDraw)
            {
                MouseOver = new GameObject();
                MouseOver.DrawRect = new Rectangle(274, 666, 54, 68);
                MouseOver.SetDrawOriginToCentre();

				DrawWithThis = AssetContainer.CardSheet;
				DrawRect = new Rectangle(376, 750, 46, 60);

			}

			if (IsRogueStore && rewardtype == BattlePassDisplay.RewardType.PremiumDraw)
			{
				DrawWithThis = AssetContainer.CardSheet;
				DrawRect = new Rectangle(376, 689, 46, 60);

				MouseOver = new GameObject();
				MouseOver.DrawRect = new Rectangle(274, 666, 54, 68);
				MouseOver.SetDrawOriginToCentre();

			}


			if (IsRogueStore && rewardtype ==  BattlePassDisplay.RewardType.AnyCard)
			{
				DrawRect = new Rectangle(376, 689, 46, 60);
				scale *= 0.2f * Galvovio.UltraWideSreenDownardsMultiplier;

				MouseOver = new GameObject();
				MouseOver.DrawRect = new Rectangle(274, 666, 54, 68);
				MouseOver.SetDrawOriginToCentre();

				DrawWithThis = AssetContainer.CardSheet;

			}

			SetDrawOriginToCentre();

        }

        /// <summary>
        /// The renderer copies vLocation once here, so the icon must be positioned before this
        /// call; later moves are not passed on.
        /// </summary>
        public void SetUpAsMonster(CharacterType monster,Vector2 SizeMax,int SKin=0,float MaxDrawScale = 10)
        {
           simplemonster = new SimpleEnemyRenderer(monster, false, SKin);
            simplemonster.SetMaxSize(SizeMax.X,SizeMax.Y,MaxDrawScale);
            simplemonster.vLocation = vLocation;
        }

        /// <summary>
        /// No location is given to the card renderer here, and DrawQ_Shard passes it only Offset.
        /// </summary>
        public void SetUpAsCard(Cards.CardType cardType,int cardLevel, Vector2 size,float maxDrawScale = 10)
        {
        
             cardRenderer = new CardRendererer(false);
            cardRenderer.SetNewCard(new GamePlay.Deck.Held_Card(cardType, cardLevel));
            cardRenderer.SetMaxSize(size.X , size.Y , maxDrawScale);
            
        }

        /// <summary>
        /// Reward types without a case keep the DrawRect and scale they already had.
        /// </summary>
        private void SetRect(BattlePassDisplay.RewardType _rewardtype,bool SideOnCOin = false)
        {

            rewardtype = _rewardtype;

            switch (rewardtype)
            {

                case BattlePassDisplay.RewardType.Coin:
                    DrawRect = new Rectangle(156, 168, 19, 17);
                    if (SideOnCOin == true)
                    {
                        DrawRect = new Rectangle(136, 168, 19, 19);
                    }
                    break;

                case BattlePassDisplay.RewardType.EpicCard:

                    if (DebugFlags.IsPremiumPCVersion == true)
                    {
                        DrawRect = new Rectangle(525, 487, 101, 166);
                    }
                    else
                    {
                        DrawRect = new Rectangle(436, 858, 101, 166);
                    }

                    scale *= 0.2f * Galvovio.UltraWideSreenDownardsMultiplier;

                    DrawWithThis = AssetContainer.CardSheet;

                    break;

                case BattlePassDisplay.RewardType.Merc:
                    DrawRect = new Rectangle(52, 168, 18, 23);
                    break;

                case BattlePassDisplay.RewardType.Pill:
                    DrawRect = new Rectangle(328, 201, 21, 21);
                    break;

                case BattlePassDisplay.RewardType.Dust:
                    DrawRect = new Rectangle(93, 258, 23, 21);
                    break;

                case BattlePassDisplay.RewardType.PremiumDraw:
                    DrawRect = new Rectangle(334, 858, 101, 166);
                    scale *= 0.2f * Galvovio.UltraWideSreenDownardsMultiplier;


                    DrawWithThis = AssetContainer.CardSheet;

                    break;

                case BattlePassDisplay.RewardType.Q:
                    DrawRect = new Rectangle(156, 186, 19, 22);
                    break;

                case BattlePassDisplay.RewardType.RareCard:
                    DrawRect = new Rectangle(436, 858, 101, 166);
                    scale *= 0.2f * Galvovio.UltraWideSreenDownardsMultiplier;
                    DrawWithThis = AssetContainer.CardSheet;

                    break;

                case BattlePassDisplay.RewardType.SoftDraw:


                    if (DebugFlags.IsPremiumPCVersion == true )
                    {
                        DrawRect = new Rectangle(423, 487, 101, 166);
                    }
                    else
                    {
                        DrawRect = new Rectangle(0, 858, 101, 166);

                    }
                       DrawWithThis = AssetContainer.CardSheet;

                    scale *= 0.2f * Galvovio.UltraWideSreenDownardsMultiplier;

					break;

                case BattlePassDisplay.RewardType.NoAdverts:

                    DrawRect = new Rectangle(273, 183, 13, 13);

					break;


                case BattlePassDisplay.RewardType.Axe:

                    DrawRect = new Rectangle(206, 149, 29, 26);
                    break;

                case BattlePassDisplay.RewardType.MonsterKey:

                    DrawRect = new Rectangle(586, 256, 24, 24);
                    break;

            }

        }

        public void UpdateQ_Shard()
        {
        
        
        
        }

        /// <summary>
        /// ScaleMultiplier reaches only the mouse-over frame and the plain sprite, not an attached
        /// monster or card renderer.
        /// </summary>
        public void DrawQ_Shard(Vector2 Offset, SpriteBatch spritebatch, float ScaleMultiplier = 1, bool DrawMouseOver = false)
        {
            if (DrawMouseOver == true)
            {

                // The sheet chosen here is written to the DrawWithThis field, so it is also the
                // texture for the plain sprite draw below and for later calls.
                DrawWithThis = AssetContainer.DungeonSheet;

                if (IsRogueStore == true)
                {
                    DrawWithThis = AssetContainer.CardSheet;
                }
                
                MouseOver.vLocation = vLocation;
                MouseOver.Draw(spritebatch, DrawWithThis, Offset, scale * ScaleMultiplier, fAlpha);
            }


            
                // A monster renderer takes precedence over a card renderer, and either one
                // replaces the plain sprite.
                if(simplemonster != null)
            {
                simplemonster.DrawSimpleEnemyRenderer(Offset);
            }
            
            else if(cardRenderer != null)
            {
                cardRenderer.DrawCardRendererer(Offset);
            }
                else
                Draw(spritebatch, DrawWithThis, Offset, scale * ScaleMultiplier, fAlpha);

        }

    }


}
