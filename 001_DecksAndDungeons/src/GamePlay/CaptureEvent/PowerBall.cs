/*
 * Builds and draws the power ball from the card sheet: the ball, a highlight, a second highlight
 * layer that copies the first one's origin, rotation and scale, and a card icon. The constructor
 * takes the icon from the net card's info, or from a fixed rectangle when given CardType.Count,
 * and gives the ball and highlight a quarter turn. DrawPowerBall recomputes the origins on each
 * call.
 */
using DecksAndDungeons.Cards;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.CaptureEvent
{
    class PowerBall : GalvoVio.GameObject
    {
        GalvoVio.GameObject CardIcon;
        public GalvoVio.GameObject BallHighLight;
        public GalvoVio.GameObject BallHighLightLyer2;
        bool IsNet;

        bool WillRotate = true;

        public PowerBall(CardType nettype)
        {
            BallHighLight = new GalvoVio.GameObject();
            // The highlight frame sits to the right of the ball frame in the sheet, one pixel past
            // the ball's 64-pixel width.
            BallHighLight.DrawRect = new Rectangle(64 + 1, 195, 64, 64);
            BallHighLight.SetDrawOriginToPoint(DrawOriginPosition.Centre);
            DrawRect = new Rectangle(0, 195, 64, 64);
            SetDrawOriginToPoint(DrawOriginPosition.Centre);
            BallHighLightLyer2 = new GalvoVio.GameObject(BallHighLight);

            // CardType.Count means there is no net card, so IsNet stays false and the fixed icon
            // below is used.
            if (nettype != CardType.Count)
            {
                SetCard(nettype);
            }

            if (!IsNet)
            {
                CardIcon = new GalvoVio.GameObject();
                CardIcon.DrawRect = new Rectangle(1025 - 254, 268, 42, 36);
            }

            if (WillRotate)
            {
                SetDrawOriginToPoint(DrawOriginPosition.Centre); 
                Rotation = MathHelper.PiOver2;
                BallHighLight.Rotation = Rotation;

                if (DebugFlags.IsPremiumPCVersion)
                {
                    scale = 0.5f;
                    BallHighLight.scale = 0.5f;
                    // By this point CardIcon has been created by one of the branches above.
                    CardIcon.scale *= 0.5f;
                }
            }

        }

        public void SetCard(CardType NetType)
        {
            IsNet = true;
            CardIcon = new GalvoVio.GameObject();
            CardIcon.DrawRect = CardData.GetCardInfo(NetType).CardIconRect;
        }

        public void DrawPowerBall(Vector2 Offset)
        {
            Offset.Y -= 3 * Galvovio.UltraWideSreenUpwardsMultiplier;

            // The origin is reset to centre before the 3-pixel shift, so the shift does not build
            // up from frame to frame; the ball copies the resulting X so both sprites line up.
            BallHighLight.SetDrawOriginToPoint(DrawOriginPosition.Centre);

            BallHighLight.DrawOrigin.X -= 3;

            DrawOrigin.X = BallHighLight.DrawOrigin.X;

            Draw(AssetContainer.pointspritebatch05, AssetContainer.CardSheet, Offset);

            // The lower highlight is drawn only when the second layer is partly transparent,
            // because an opaque layer covers it.
            if (BallHighLightLyer2.fAlpha < 1)
            {
                BallHighLight.Draw(AssetContainer.pointspritebatch05, AssetContainer.CardSheet, Offset);
            }

            BallHighLightLyer2.DrawOrigin = BallHighLight.DrawOrigin;
            BallHighLightLyer2.Rotation = BallHighLight.Rotation;
            BallHighLightLyer2.scale = BallHighLight.scale;
            BallHighLightLyer2.Draw(AssetContainer.pointspritebatch05, AssetContainer.CardSheet, Offset);


            if (CardIcon != null)
            {
                CardIcon.SetDrawOriginToCentre();

                if (WillRotate)
                {
                    // The icon origin is reset to centre on each draw before this, so the offset
                    // stays at 34 pixels rather than growing.
                    CardIcon.DrawOrigin.X += 34;
                }
                else
                {
                    CardIcon.DrawOrigin.Y -= 30;
                }

                CardIcon.Draw(AssetContainer.pointspritebatch05, AssetContainer.CardSheet, Offset);

            }

        }
    }
}
