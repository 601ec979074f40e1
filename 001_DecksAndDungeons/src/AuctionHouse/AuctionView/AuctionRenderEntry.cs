/*
 * One row in the auction list. It shows a tinted background, a card picture, the card name, a
 * rarity line and a dust-priced buy button. Once the entry has been purchased, the row shows a
 * green tick on a green background and has no button. Update and Draw both add Location to the
 * caller's offset, so the button is hit-tested where it is drawn. Update returns true when the
 * button reports a purchase and flags a press the player could not afford.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using GalvoVio.Localization;
using DecksAndDungeons.Cards;



namespace DecksAndDungeons.AuctionHouse.AuctionView
{
    class AuctionRenderEntry
    {
        DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards.CardRendererer cardrenderer;

        GameObject BackGround;
        Vector2 VSCaaleBG;


        GameObject Heading;

        public Vector2 Location;

        CompView.Entry.TimeCountDown timecountdown;

        string CardName;

        GenericUI.SellOrBuyButton buybutt;

        GenericUI.SimpleTextHandler paragraph;

        GenericUI.GreenTick tick;

   

        public AuctionRenderEntry(DecksAndDungeons.PlayerDir.AS.AEntry aentry,Player player)
        {
            // Labelled with text 586 and priced at the entry's cost in Dust. The button is placed
            // at (256, -35) relative to the row centre.
            buybutt = new GenericUI.SellOrBuyButton(Localization.GetText(586),
                       aentry.cost.GetUnvallidatedValue(), RewardType.Dust, false, player, true, false, false);
            buybutt.Location = new Vector2(256, -35);
            cardrenderer = new GamePlay.HUD.CHaracterHUD.Cards.CardRendererer(true, -1);


            cardrenderer.SetNewCard(new GamePlay.Deck.Held_Card(aentry.cardtype, 1));

            BackGround = new GameObject();
            BackGround.SetAllColours(0.4f, 0f, 0.1f);
            BackGround.SetAlpha(0.7f);
            BackGround.DrawRect = Game1.WhitePixelRect;
            BackGround.SetDrawOriginToCentre();
            VSCaaleBG = new Vector2(920, 150);

            cardrenderer.SetScale(2f * Galvovio.ScreenRationReductionMultiplier.Y);
            // The 920-wide background is centred, so its left edge is at -460; the card is pulled
            // right by scale times 48. Example: with a scale of 2, X = -(460 - 96) = -364.
            cardrenderer.vLocation.X = -(460f - cardrenderer.scale *48);
            Heading = new GameObject();
            Heading.SetAllColours(ColourData.Gold);
            Heading.vLocation = new Vector2(-290, -60f);


            // Only X is set here; Y stays 0 unless the caller moves the row.
            Location.X = 512;
            timecountdown = new CompView.Entry.TimeCountDown();



            CardName = DecksAndDungeons.Cards.CardData.GetCardName(aentry.cardtype);
            string CardDesc = CardData.GetCardDescription(aentry.cardtype);
            // The paragraph shows the card's rarity text, or text 587 once the entry has been
            // purchased.
            CardDesc = DecksAndDungeons.Cards.CardInfo.GetRarityToString(DecksAndDungeons.Cards.CardData.GetCardInfo(aentry.cardtype).rarity);

            // The tick doubles as the purchased marker. Update and Draw skip the buy button
            // whenever it is set.
            if (aentry.HasBeenPurchased)
            {
                CardDesc = Localization.GetText(587);
                tick = new GenericUI.GreenTick();
                BackGround.SetAllColours(0.1f, 0.3f, 0.1f);
            }




            paragraph = new GenericUI.SimpleTextHandler(CardDesc, false, 0.6f, 3f);
            paragraph.AutoCompleteParagraph();
            paragraph.paragraph.linemaker.SetAllColours(ColourData.Gold);
        }


        /// <summary>
        /// Returns true only on the frame the buy button reports a completed press. An unaffordable
        /// press returns false and sets the out flag instead.
        /// </summary>
        public bool UpdateAuctionRenderEntry(Vector2 Offset, Player player, float DeltaTime, out bool _TriedToPressButCouldNotAfford)
        {
            _TriedToPressButCouldNotAfford = false;
            Offset += Location;




            if (tick == null)
            {
                bool WasPressedButTookntEnoughMoney;
                if (buybutt.UpdateSellOrBuyButton(player, Offset, DeltaTime, out WasPressedButTookntEnoughMoney,
                    140f, false))
                {
                    return true;
                }

                if (WasPressedButTookntEnoughMoney)
                {
                    _TriedToPressButCouldNotAfford = true;
                }
            }

            return false;
        }


        public void DrawAuctionRenderEntry(Vector2 Offset)
        {
            Offset += Location;
            // The background origin is centred, so the 920 by 150 rectangle is centred on the row
            // position.
            BackGround.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCaaleBG);
            cardrenderer.DrawCardRendererer(Offset, false, false, 1, false, false);

            if (tick != null)
            {
                tick.DrawGreenTick(AssetContainer.pointspritebatch03,cardrenderer.vLocation + Offset);

            }
            TextFunctions.DrawTextWithDropShadow(CardName, 5f, Offset + Heading.vLocation, Heading.GetColour(), Heading.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false);

            // The rarity text starts at the heading's X and sits on the row's centre line.
            paragraph.paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch03,
                Offset + new Vector2(Heading.vLocation.X, 0), false);

            if (tick == null)
            {
                buybutt.DrawSellOrBuyButton(AssetContainer.pointspritebatch, Offset);
            }
        }
    }
}
