using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.GenericUI
{
    /// <summary>
    /// A framed paragraph at Location that slides in from the right when made and slides off to
    /// the left after LerpOff. lerpontoscreen runs 1 (off right) to 0 (on screen) to -1 (off
    /// left); callers move their own buttons with it by Value * 1024.
    /// </summary>
    class SimpleTextBox
    {
        public SimpleTextHandler text;
        public GameObjectNineSlice FrameForWHoleThing;
        public LerpHandler_Float lerpontoscreen;
        public Vector2 Location = new Vector2(512, 384);
        float Width;
        float Scale;
        bool Centred;
        bool showicon;
        bool IsLerpingOff = false;
        GameObject icon;

        /// <summary>
        /// Width is the frame's width in screen pixels; the text wraps 40 pixels inside it.
        /// showicon adds a flashing marker at the frame's lower right, asking for a tap.
        /// </summary>
        public SimpleTextBox(string _text, float _Width, bool _Centred, float _Scale, bool showicon = false)
        {
            Width = _Width;
            Scale = _Scale;
            Centred = _Centred;
            this.showicon = showicon;
            FrameForWHoleThing = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7);
            SetNewText(_text);
            lerpontoscreen = new LerpHandler_Float();
            lerpontoscreen.SetLerp(false, 1, 0, 3);
            if (showicon)
            {
                icon = new GameObject();
                icon.DrawRect = Game1.WhitePixelRect;
                icon.SetDrawOriginToCentre();
            }
        }

        /// <summary>
        /// Replaces the text; the new text types out from the start.
        /// </summary>
        public void SetNewText(string _text)
        {
            text = new SimpleTextHandler(_text, Centred, (Width - 40) / Galvovio.defaultScreenWidth, Scale);
        }

        public void LerpOff()
        {
            IsLerpingOff = true;
            lerpontoscreen.SetLerp(false, 0, -1, 3, true);
        }

        /// <summary>
        /// True once the box has arrived on screen and is not leaving.
        /// </summary>
        public bool LerpOnComplete()
        {
            return !IsLerpingOff && lerpontoscreen.IsComplete();
        }

        /// <summary>
        /// True once the box has slid all the way off after LerpOff.
        /// </summary>
        public bool UpdateSimpleTextBox(float DeltaTime, Player player)
        {
            lerpontoscreen.UpdateLerpHandler(DeltaTime);
            text.UpdateSimpleTextHandler(DeltaTime);
            return IsLerpingOff && lerpontoscreen.IsComplete();
        }

        public void DrawSimpleTextBox(Vector2 Offset = default(Vector2))
        {
            DrawSimpleTextBox(Offset, 20, AssetContainer.pointspritebatch05);
        }

        /// <summary>
        /// Margin is the frame's space round the text, on every side.
        /// </summary>
        public void DrawSimpleTextBox(Vector2 Offset, float Margin, SpriteBatch spritebatch = null)
        {
            spritebatch = spritebatch ?? AssetContainer.pointspritebatch05;
            Vector2 Slide = new Vector2(lerpontoscreen.Value * 1024f, 0);
            float Height = text.GetHeightOfParagraph() + Margin * 2;
            Vector2 Centre = Location + Offset + Slide;
            FrameForWHoleThing.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Centre, new Vector2(Width, Height));
            Vector2 TextStart = new Vector2(Centred ? 0 : -Width * 0.5f + Margin, -Height * 0.5f + Margin);
            text.DrawSimpleTextHandler(Centre + TextStart, 1f, spritebatch);
            if (showicon)
            {
                icon.Draw(spritebatch, AssetContainer.SpriteSheet, Centre + new Vector2(Width * 0.5f - 20, Height * 0.5f - 20), new Vector2(10, 10), FlashingAlpha.Medium.fAlpha);
            }
        }
    }
}
