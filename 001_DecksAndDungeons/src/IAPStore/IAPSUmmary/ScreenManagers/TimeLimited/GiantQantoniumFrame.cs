/*
 * Draws a framed panel with a large icon over two SpinnyStuff layers, a SavingsThing badge and two
 * lines of pulsing goldenrod text. The constructor starts both spins and sets up the sprites.
 * UpdateGiantQantoniumFrame advances the spins. DrawGiantQantoniumFrame draws everything relative
 * to Offset + Location.
 */
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers.TimeLimited
{
    class GiantQantoniumFrame
    {
        GameObjectNineSlice Frame;
        float Width;
        float HEight;

        public Vector2 Location;

        GameObject SavingsThing;
        GameObject Quantonium;

        SpinnyStuff spinnystuff;
        SpinnyStuff spinnystuffAlt;
        public GiantQantoniumFrame()
        {
            spinnystuff = new SpinnyStuff(Cards.RarityType.Legendary, true, true);
            // The second layer is an Epic one; Update passes it half the DeltaTime, so it runs at
            // half speed.
            spinnystuffAlt = new SpinnyStuff(Cards.RarityType.Epic, false, false);

            spinnystuff.StartFlip();
            spinnystuffAlt.StartFlip();

            Frame = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7);
            Frame.scale = RenderMath.GetPixelSizeBestMatch(2f);

            SavingsThing = new GameObject();
            SavingsThing.DrawRect = new Rectangle(248, 840, 67, 69);
            SavingsThing.SetDrawOriginToCentre();
            SavingsThing.scale = 10;

            // X stays -230, and Draw sets Location.Y to -10 on each call, so the drawn point is
            // Offset + (-230, -10).
            this.Location.X = -230;
            Location.Y += 10;

            this.Quantonium = new GameObject();
            Quantonium.DrawRect = new Rectangle(55, 244, 35, 31);
            Quantonium.SetDrawOriginToCentre();
            Quantonium.scale = 5f;
        }

        public void UpdateGiantQantoniumFrame(float DeltaTime)
        {
            this.spinnystuff.UpdateSpinnySTuff(DeltaTime);
            this.spinnystuffAlt.UpdateSpinnySTuff(DeltaTime * 0.5f);
        }

        public void DrawGiantQantoniumFrame(Vector2 Offset)
        {
            // The frame size is set to 300 by 370 on every draw.
            Width = 300;
            HEight = 370;

            Location.Y = -10;

            Offset = Offset + Location;

            Frame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset, new Vector2(Width, HEight));

            // Both layers are centred on the icon's vLocation and drawn on the blend batch. Their
            // size follows UltraWideSreenDownardsMultiplier.
            spinnystuff.DrawSpinnySTuff(Quantonium.vLocation + Offset, 1f, AssetContainer.pointBlendBatch02, 5f * Galvovio.UltraWideSreenDownardsMultiplier);
            spinnystuffAlt.DrawSpinnySTuff(Quantonium.vLocation + Offset, 0.6f, AssetContainer.pointBlendBatch02, 1.3f * Galvovio.UltraWideSreenDownardsMultiplier);

            this.Quantonium.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset);

            this.SavingsThing.vLocation = new Vector2(-70, -70);
            this.SavingsThing.Draw(AssetContainer.pointspritebatch05, AssetContainer.CardSheet, Offset);
            this.SavingsThing.scale = 1;

            // The text alpha pulses with the shared flash. For example, an fAlpha of 0.4 gives 0.5
            // + 0.2 = 0.7, so for non-negative fAlpha it never drops below 0.5.
            float Alpha = 0.5f + (FlashingAlpha.Medium.fAlpha * 0.5f);

            // The line built from text 1127, filled with "X2", is drawn only when the multiplier
            // is exactly 1.
            if (Galvovio.UltraWideSreenDownardsMultiplier == 1f)
            {
                TextFunctions.DrawJustifiedText(string.Format(GalvoVio.Localization.Localization.GetText(1127), "X2"), 3f, Offset + new Vector2(0, 130), Color.Goldenrod, Alpha, AssetContainer.springFont, AssetContainer.pointspritebatch05, true);
            }

            TextFunctions.DrawJustifiedText("8800 " + GalvoVio.Localization.Localization.GetText(97), 3.5f, Offset + new Vector2(0, 160), Color.Goldenrod, Alpha, AssetContainer.springFont, AssetContainer.pointspritebatch05, true);
        }
        
    }
}
