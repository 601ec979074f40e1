/*
 * Draws a framed panel with a fixed NormalSpear card over a spinning Legendary SpinnyStuff
 * backdrop, plus the X2Dmg sprite and a text label. The constructor builds the pieces and starts
 * the spin. UpdateFreeSpear only advances the spin. DrawFreeSpear recomputes positions and scales
 * every frame from the screen ratio multipliers.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;
using GalvoVio.Localization;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers.TimeLimited
{
    class FreeSpear : GameObject
    {
        public Vector2 Location;

        GameObject X2Dmg;
        CardRendererer Leftcardrendrere;
        SpinnyStuff spinnystuff;

        GameObjectNineSlice Frame;

        public FreeSpear(Player player)
        {
            Frame = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7);
            Frame.scale = RenderMath.GetPixelSizeBestMatch(2f);

            spinnystuff = new SpinnyStuff(RarityType.Legendary, true, true);

            X2Dmg = new GameObject();
            X2Dmg.DrawRect = new Rectangle(130, 735, 84, 24);

            // Languages other than English use the sprite region at X 215, beside the English one
            // at X 130.
            if (player.stats.GetLanguage() != Language.English)
            {
                X2Dmg.DrawRect = new Rectangle(215, 735, 84, 24);
            }

            DrawRect = new Rectangle(130, 735, 84, 24);

            SetDrawOriginToCentre();

            Leftcardrendrere = new CardRendererer(true);
            Leftcardrendrere.SetNewCard(new Held_Card(CardType.NormalSpear, 0));

            this.spinnystuff.StartFlip();
        }

        public void UpdateFreeSpear(float DeltaTime)
        {
            spinnystuff.UpdateSpinnySTuff(DeltaTime);
        }

        public void DrawFreeSpear(Vector2 Offset)
        {
            // Location is reset on every draw, so values set from outside are overwritten;
            // everything below is placed relative to Offset + (-180, -10).
            Location.X = -180;
            Location.Y = -10;

            Offset = Offset + Location;

            // The nine-slice frame is stretched to 350 by 340 around that point.
            Frame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset, new Vector2(350, 340));

            spinnystuff.DrawSpinnySTuff(Offset + new Vector2(0, 10), 6);

            // The X2Dmg scale follows ScreenRationReductionMultiplier.Y and its X follows
            // ScreenRatioUpwardsMultiplier.Y; it is anchored at its left edge.
            X2Dmg.scale = 3f * Galvovio.ScreenRationReductionMultiplier.Y;
            X2Dmg.SetDrawOriginToPoint(DrawOriginPosition.Left);
            X2Dmg.vLocation = new Vector2(-30 * Galvovio.ScreenRatioUpwardsMultiplier.Y, -115);
            X2Dmg.Draw(AssetContainer.pointspritebatch05, AssetContainer.CardSheet, Offset);

            Leftcardrendrere.SetDrawOriginToCentre();
            Leftcardrendrere.vLocation = Vector2.Zero;

            // The card's horizontal scale follows the same reduction multiplier, while its
            // vertical scale stays 3.
            Leftcardrendrere.DrawCardRendererer(Offset + new Vector2(0, 40), AssetContainer.pointspritebatch05, new Vector2(3f * Galvovio.ScreenRationReductionMultiplier.Y, 3));

            // The label is text 923 in upper case, drawn 140 below the panel point.
            TextFunctions.DrawJustifiedText(Localization.GetText(923).ToUpper(), 4f, Offset + new Vector2(0, 140), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch05, true);
        }
    }
}
