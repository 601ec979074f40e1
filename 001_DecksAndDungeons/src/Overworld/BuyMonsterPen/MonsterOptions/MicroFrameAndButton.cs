/*
 * A framed panel with gold text and one text button. MonsterOptionsManager places three of them
 * side by side. Update reports a press from the button or from a caller-supplied confirm flag, but
 * reports false whenever the panel is locked. Draw dims a locked button and can force the
 * highlight for the controller-selected panel. Both offset by the caller's offset plus Location
 * plus lerper.Value × 1024.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.Overworld.BuyMonsterPen.MonsterOptions
{
    class MicroFrameAndButton
    {
        GameObjectNineSlice Franme;
        Vector2 Vscale;
        SimpleTextHandler text;
        TextButton BuyButton;
        LerpHandler_Float lerper;
        public Vector2 Location;
        private bool Locked;
        public MicroFrameAndButton (string TEXT, string ButtonText, string Heading)
        {
            Franme = new GameObjectNineSlice(new Rectangle(145, 650, 21, 21), 7, -1);
            Franme.scale = 3f;
            // The frame is 250 × 200, shrunk to 250 × 120 on the premium PC build.
            Vscale = new Vector2(250f, 200f);
            BuyButton = new TextButton(ButtonText, 150f);
            float TextScale = 3f;
            // The premium PC build uses a best-match pixel scale for both text and frame instead
            // of 3.
            if (DebugFlags.IsPremiumPCVersion)
            {
                TextScale = RenderMath.GetPixelSizeBestMatch(2f);
                Franme.scale = TextScale;
            }

            text = new SimpleTextHandler(TEXT, true, 0.24f, TextScale);
            text.paragraph.linemaker.SetAllColours(ColourData.Gold);
            text.paragraph.linemaker.LocalLineHeightMult = GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y;
            text.Location.Y = -60f;
            lerper = new LerpHandler_Float();
            text.AutoCompleteParagraph();
            BuyButton.vLocation.Y = 65f * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier;
            if (DebugFlags.IsPremiumPCVersion)
            {
                // The premium build halves the text and button vertical offsets, so text Y -60
                // becomes -30.
                text.Location.Y *= 0.5f;
                BuyButton.vLocation.Y *= 0.5f;
                Vscale.Y *= 0.6f;
            }

            BuyButton.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), true);
        }
        public void SetTextALpha(float ALP)
        {
            text.paragraph.linemaker.SetAlpha(ALP);
        }
        public void SetLocked()
        {
            Locked = true;
        }
        public void SetFrameGreen()
        {
            // Each frame swap builds a new nine-slice, so the scale has to be set again.
            Franme = new GameObjectNineSlice(new Rectangle(167, 650, 21, 21), 7, -1);
            Franme.scale = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                Franme.scale = RenderMath.GetPixelSizeBestMatch(2f);
            }
        }
        public void SetFrameGold()
        {
            Franme = new GameObjectNineSlice(new Rectangle(291, 650, 21, 21), 7, -1);
            Franme.scale = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                Franme.scale = RenderMath.GetPixelSizeBestMatch(2f);
            }
        }

        public bool UpdateMicroFrameAndButton(Player player, float DeltaTime, Vector2 Offset, bool PressedPlay)
        {
            Offset += Location;
            Offset.X += lerper.Value * 1024f;

            // The button is updated before the lock check, so it runs every frame even when
            // locked.
            bool TryBytton = BuyButton.UpdateTextButton(player, Offset, DeltaTime, 0f);
            if (PressedPlay)
            {
                TryBytton = true;
            }
            // Locked overrides both a click and PressedPlay.
            if (Locked)
            {
                return false;
            }
            else
            {
                return TryBytton;
            }
        }
        public void DrawSellOrBuyButton(SpriteBatch spritebatch, Vector2 Offset, bool ControllerSelected)
        {
            Offset += Location;
            Offset.X += lerper.Value * 1024f;
            Franme.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset, Vscale);
            text.DrawSimpleTextHandler(Offset, text.paragraph.linemaker.fAlpha, spritebatch);
            float STDAlpha = 1f;
            if (Locked)
            {
                STDAlpha = 0.4f;
            }
            // MouseOver is forced on only when a controller is in use, giving the selected panel
            // its highlight.
            if (ControllerSelected && GameFlags.IsUsingController)
            {
                BuyButton.MouseOver = true;
            }
            BuyButton.DrawTextButton(Offset, spritebatch, STDAlpha);
        }
    }
}
