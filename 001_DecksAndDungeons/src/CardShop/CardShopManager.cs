/*
 * Runs the card shop screen: a room background plus two buy buttons and a close button, each
 * polled once per update. Buying sets the player's PRm flag (false for normal, true for rare),
 * queues the OpenCardsSetUp state and starts a screen fade. Closing queues OverWorldSetUp the same
 * way. The reveal screen passes PRm on to the pack it opens. ShopKeeperText supplies random
 * shopkeeper lines and holds most of them back until the player has bought four packs.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using DecksAndDungeons.CardShop.CardReveal;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Camera;

namespace DecksAndDungeons.CardShop
{
    class CardShopManager
    {
        private CardWorld cardworld;
        private CloseButton close;
        private TextButton BuyNormalCards;
        private TextButton BuyRareCards;
        private ScreenHeading heading;

        /// <summary>
        /// Sets an 8 by 8 map limit and installs a fresh global camera manager for the shop,
        /// replacing the previous state's camera. The buttons and heading go at fixed screen
        /// positions.
        /// </summary>
        public CardShopManager()
        {
            TileMath.SetMapLimits(new Vector2Int(0, 0), new Vector2Int(8, 8));
            cardworld = new CardWorld();
            GamePlayManager.cameramanager = new CameraManager(false, false, false);

            BuyNormalCards = new TextButton("Normal Cards",300f);
            BuyNormalCards.vLocation = new Vector2(256, 200);

            BuyRareCards = new TextButton("Rare Cards", 300f);
            BuyRareCards.vLocation = new Vector2(768, 200);

            close = new CloseButton();

            heading = new ScreenHeading("Card Shop",256,false);
            heading.Location = new Vector2(192,80);
        }

        public void UpdateCardShopManager(Player player, float DeltaTime)
        {
            cardworld.UpdateCardWorld();

            // Each buy branch returns at once, so one update queues at most one state change and
            // later buttons are not polled that frame.
            if (BuyNormalCards.UpdateTextButton(player, Vector2.Zero,DeltaTime))
            {
                // PRm false marks a normal pack; the card reveal hands this value to MainCardPack.
                player.livestats.PRm = false;
                Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                Game1.screenfade.BeginFade(true);
                return;
            }

            if (BuyRareCards.UpdateTextButton(player, Vector2.Zero,DeltaTime))
            {
                player.livestats.PRm = true;
                Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                Game1.screenfade.BeginFade(true);
                return;
            }

            // The close button is checked last and needs no return, since nothing follows it.
            if (close.UpdateCloseButton(Vector2.Zero,player))
            {
                Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                Game1.screenfade.BeginFade(true);
            }
        }

        public void DrawCardShopManager()
        {
            // The room is drawn first so that the buttons and heading are drawn after it.
            cardworld.DrawCardWorld();
            close.DrawCloseButton(Vector2.Zero);

            BuyNormalCards.DrawTextButton(Vector2.Zero);
            heading.DrawScreenHeading(Vector2.Zero);
            BuyRareCards.DrawTextButton(Vector2.Zero);
        }
    }

    /// <summary>
    /// Static room background: a centred 144 by 144 tile from the Interiors sheet, drawn relative
    /// to the world offset. Its update does nothing.
    /// </summary>
    class CardWorld : GameObject
    {
        public CardWorld()
        {
            DrawRect = new Rectangle(0, 0, 144, 144);
            SetDrawOriginToCentre();
        }

        public void UpdateCardWorld()
        {

        }

        public void DrawCardWorld()
        {
            WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
        }
    }
    class ShopKeeper
    {
        public ShopKeeper()
        {
        }
    }
    class ShopKeeperText
    {
        /// <summary>
        /// Picks one of twenty lines with Game1.Rnd. Next(0,20) yields 0 to 19; cases 0 to 18 are
        /// explicit and 19 falls to the default line.
        /// </summary>
        public string GetText(int TotalCardPacksPurchased)
        {
            string text = "";

            int lolger = Game1.Rnd.Next(0,20);

            // Below four purchases (including zero or a negative count), the roll is redone over
            // 16 to 19. Only cases 16, 17, 18 and the default can then appear; a count of 3 gives
            // one of those four. The first roll still uses up a random value.
            if(TotalCardPacksPurchased < 4)
            {
                lolger = Game1.Rnd.Next(16, 20); // Texts with spoilers are only shown after the fourth purchase
            }

            // Every possible value reaches an assignment, so the empty starting text is never
            // returned.
            switch (lolger)
            {
                case 0:
                    text = "I sell packs of cards as they are meant to be sold! Each pack is a suprise! If you don't like it, go to the auction house, but I see that as cheating!";
                    break;
                case 1:
                    text = "Cards are like weapons, but they are cards, I don't get how cards have become so big in videogames, doesn't it break immersion?";
                    break;
                case 2:
                    text = "Grab a pack of cards, you never know! You might get lucky.";
                    break;
                case 3:
                    text = "This is a card pack, which is technically not a loot box, because it's cards not loot, and there is no box. Trading cards have come in random packs since forever.";
                    break;
                case 4:
                    text = "My partner says I am way too nerdy, but I just love collectables, I sell them so I can live vicariously through my customers.";
                    break;
                case 5:
                    text = "Over on the northern hemisphere, I hear they use dice as weapons! Here we use cards.";
                    break;
                case 6:
                    text = "Remember to manage your decks rarity through merging. If you have a great card, you might actually be better off not merging it, so you draw it more often.";
                    break;
                case 7:
                    text = "You can control your luck, having duplicates of your favourite cards, they will come up more often.";
                    break;
                case 8:
                    text = "Cards and board games are great, way better then the video games that people used to play before the great collapse. Cards feel so tactile, and I love their smell.";
                    break;
                case 9:
                    text = "Cards are really hard to make, so the more powerful they are the more time they take to make, so the less of them get put in the packs, or at least that's what I hear.";
                    break;
                case 10:
                    text = "My friend keeps his cards in these weird plastic envelopes so they don't get damaged. I think cards were meant to be held and played with.";
                    break;
                case 11:
                    text = "When you draw a card, you don't actually draw it... it's a figure of speech! If you drew them yourself with a pen, I would go out of business pretty fast.";
                    break;
                case 12:
                    text = "I wish I had the courage to actually go out there and fight with these cards, but watching people open these random packs is more than enough excitement for me.";
                    break;
                case 13:
                    text = "Cards make the best weapons because they are portable. Imagine if you had to carry actual swords, axes, hammers, torches, daggers & bombs- it would weigh so much, you wouldnt be able to walk!";
                    break;
                case 14:
                    text = "Some people dont understand how cards can be weapons, I guess thats why those people are too afraid to go out and fight to save our way of life.";
                    break;
                case 15:
                    text = "The monsters tend to stay in the towers, but that only because of brve adventurers like you! I feel so honoured to be able to help you be supplying you with these battle cards.";
                    break;
                case 16:
                    text = "I sell random card packs, some can be purchased with coins, but for the really special packs I have to use something more valuable! Look I have to keep my business running somehow.";
                    break;
                case 17:
                    text = "The cards I sell can be used as weapons, did you know you can merge them together to make them stronger?";
                    break;
                case 18:
                    text = "You will need more cards if you are going to succeed in battle! Even though the cards I sell are random, you can aways combine them to build more powerful weapons.";
                    break;
                default:
                    text = "Collect and combine cards to make yourself battle ready!";
                    break;
            }

            return text;
        }
    }

}
