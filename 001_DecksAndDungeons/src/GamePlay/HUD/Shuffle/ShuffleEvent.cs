/*
 * Shows a short banner when a shuffle happens. DoShuffle builds a new text box on each call,
 * UpdateShuffleEvent runs it and starts its exit after 2 seconds, and DrawShuffleEvent draws it.
 * The snow variant uses other localized text and tints, and picks a second text when DoShuffle is
 * called for a defrost.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.GamePlay.HUD.Shuffle
{
    class ShuffleEvent
    {
        SimpleTextBox textbox;
        float ExitTime;

        string TXT;
        bool IsSnow;
        public ShuffleEvent(bool _IsSnow = false)
        {
            IsSnow = _IsSnow;
            TXT = GalvoVio.Localization.Localization.GetText(624).ToUpper();
            if (IsSnow)
            {
                TXT = GalvoVio.Localization.Localization.GetText(1407);
            }
        }
        public void DoShuffle(bool IsDefrost = false)
        {
            // Resetting ExitTime gives each new banner its full 2 seconds, since the previous text
            // box is replaced below.
            ExitTime = 0;
            if (IsSnow)
            {
                TXT = GalvoVio.Localization.Localization.GetText(1407);
                if (IsDefrost)
                {
                    TXT = GalvoVio.Localization.Localization.GetText(1408);

                }
            }
            float X = 3;
            if (DebugFlags.IsPremiumPCVersion)
            {
                X = RenderMath.GetPixelSizeBestMatch(2);
            }
            textbox = new SimpleTextBox(TXT, 400, !IsSnow, X, true);
            textbox.Location = new Vector2(512, 300);
            // Tints for snow: amber frame and text for a defrost, pale blue otherwise. The normal
            // banner keeps its default colours.
            if(IsSnow)
            {
                if (IsDefrost)
                {
                    textbox.FrameForWHoleThing.SetAllColours(new Vector3(1f, 0.7f, 0f));
                    textbox.text.paragraph.linemaker.SetAllColours(new Vector3(1f, 0.7f, 0f));
                }
                else
                {
                    textbox.FrameForWHoleThing.SetAllColours(new Vector3(0.8f, 0.8f, 1f));
                    textbox.text.paragraph.linemaker.SetAllColours(new Vector3(0.8f, 0.8f, 1f));
                }
            }
        }
        public void UpdateShuffleEvent(float DeltaTime, Player player)
        {
            if (textbox != null)
            {
                textbox.UpdateSimpleTextBox(DeltaTime, player);
                ExitTime += DeltaTime;
                // From 2 s on, LerpOff is called on every later frame. The box is kept rather than
                // set to null, so it is still updated and drawn.
                if (ExitTime > 2)
                {
                    textbox.LerpOff();
                }
            }
        }
        public void DrawShuffleEvent()
        {
            if (textbox != null)
            {
                textbox.DrawSimpleTextBox(Vector2.Zero, 6, AssetContainer.pointspritebatch05);
            }
        }
    }
}
