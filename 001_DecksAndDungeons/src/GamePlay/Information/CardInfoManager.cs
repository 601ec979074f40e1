/*
 * Builds the detail panel for one held card. The constructor turns the card's type, level, damage
 * and wound values into heading and body text for a TextBase, and sets up a square card renderer
 * and an attack-shape renderer for the same card. DrawCardInfoManager draws the text, the card and
 * the shape with one shared Offset. TextBase lays out a gold heading and a gold body through two
 * SimpleTextHandler instances.
 */
using GalvoVio;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using DecksAndDungeons.GenericUI.WeaponAttackShape;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Localization;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.Deck;

namespace DecksAndDungeons.GamePlay.Information
{
    class CardInfoManager
    {
        TextBase textbase;
        CardRendererer cardrendrer;
        WeaponAttackShapeRenderer weaponattackshape;

        public CardInfoManager(Held_Card card)
        {
            this.weaponattackshape = new WeaponAttackShapeRenderer(card);
            this.cardrendrer = new CardRendererer(_IsSquare: true);
            cardrendrer.SetNewCard(card);
            this.cardrendrer.vLocation = new Vector2(800, 150);

            string Heading = CardData.GetCardName(card.cardinfo.cardtype);
            string body = "~" + CardData.GetCardDescription(card.cardinfo.cardtype);
            // Body segments are joined with '~'. The level is shown one above LVL, so LVL 0 reads
            // as 1.
            body += Localization.GetText(459) + ": " + (card.LVL + 1);
            // For traps, the GetDamage value is labelled as a number of trapped turns rather than
            // as damage.
            if(card.cardinfo.cardclass == CardClass.Trap)
            {
                body += "~Trapped Turns: " + card.cardinfo.GetDamage(card.LVL);
            }
            else
            {
                body += "~" + Localization.GetText(424) + card.cardinfo.GetDamage(card.LVL);
            }
            // The wound line is added only for a positive wound value, so cards without wounds
            // show no zero entry.
            if(card.cardinfo.GetWound(card.LVL) > 0)
            {
                body += "~" + Localization.GetText(1133) + ": " + card.cardinfo.GetWound(card.LVL);
            }
            this.textbase = new TextBase(Heading, body);
                
            
            cardrendrer.SetScale(2);
        }

        public void UpdateCardInfoManager()
        {
        }
        public void DrawCardInfoManager(Vector2 Offset)
        {
            textbase.DrawTextBase(Offset, AssetContainer.pointspritebatch03);

            this.cardrendrer.DrawCardRendererer(Offset);
            // The attack shape is drawn at a fixed (800, 550) from the offset, in the same sprite
            // batch as the text.
            weaponattackshape.DrawWeaponAttackShapeRenderer(Offset + new Vector2(800, 550), 1f, AssetContainer.pointspritebatch03);
        }
    }

    class TextBase
    {
        SimpleTextHandler texthandler;
        SimpleTextHandler HEADINGtexthandler;
        public TextBase(string Heading, string Body)
        {
            // Heading line height is 5, or on the premium PC build the best-matching pixel size
            // for 3. The body below uses 3, or the match for 2.
            float LineHeight = 5f;
            if (DebugFlags.IsPremiumPCVersion == true)
                LineHeight = RenderMath.GetPixelSizeBestMatch(3f);
            HEADINGtexthandler = new SimpleTextHandler(Heading, false, 0.6f, LineHeight);
            HEADINGtexthandler.Location = new Vector2(100, 100);
            HEADINGtexthandler.paragraph.linemaker.SetAllColours(ColourData.Gold);
            HEADINGtexthandler.AutoCompleteParagraph();

            LineHeight = 3f;
            if (DebugFlags.IsPremiumPCVersion == true)
                LineHeight = RenderMath.GetPixelSizeBestMatch(2f);
            texthandler = new SimpleTextHandler(Body, false, 0.5f, LineHeight);
            texthandler.Location = new Vector2(100, 150);
            // Together the two steps shift the body by 20 × (multiplier − 1). With a multiplier of
            // 1 it stays at Y 150; with 1.5 it moves down 10.
            texthandler.Location.Y += 20f * Galvovio.UltraWideSreenUpwardsMultiplier;
            texthandler.Location.Y -= 20f;
            texthandler.paragraph.linemaker.SetAllColours(ColourData.Gold);
            texthandler.AutoCompleteParagraph();
            texthandler.paragraph.linemaker.LocalLineHeightMult = Galvovio.UltraWideSreenDownardsMultiplier;
        }
        public void DrawTextBase(Vector2 Offset, SpriteBatch UseThis)
        {
            HEADINGtexthandler.DrawSimpleTextHandler(Offset, 1f, UseThis);
            texthandler.DrawSimpleTextHandler(Offset, 1f, UseThis);
        }

    }
}
