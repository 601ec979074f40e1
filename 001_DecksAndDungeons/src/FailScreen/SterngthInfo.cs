/*
 * One fail-screen suggestion panel for a SummaryType: a framed text hint, a go button and a
 * shortcut icon that send the player to a matching screen. The constructor picks the text, icon
 * and slot position from the type. UpdateSterngthInfo ignores input until the panel's own slide-in
 * lerp reaches 0, then switches game state and starts the screen and music fades. DrawSterngthInfo
 * sizes the frame to the wrapped text's line count and shifts everything by the same lerp.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Overworld.ShortCuts;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.FailScreen
{
    internal class SterngthInfo
    {
        public SterngthInfo(SummaryType _summarytype)
        {
            this.summarytype = _summarytype;
            string str = "NOTHING INTERESTING";
            switch (this.summarytype)
            {
                case SummaryType.FuseCards:
                    str = Localization.GetText(179);
                    break;
                case SummaryType.GetNewCards:
                    // In the premium PC build with rogue mode, the go button is hidden and its
                    // presses are discarded, leaving only the shortcut icon to act.
                    if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)
                    {
                        this.SkipGoButton = true;
                        str = "Buy weapon cards from the shop keeper inside the towers";
                    }
                    else
                    {
                        str = Localization.GetText(180);
                    }
                    break;
                default:
                    str = Localization.GetText(181);
                    break;
            }
            this.questipnn = new QuestionMarkButton();
            this.FrameForWHoleThing = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7, -1);
            this.FrameForWHoleThing.scale = 2f;
            // The text pixel scale is 3 by default; the premium PC build instead asks RenderMath
            // for the best match to 2.
            float pixelScaleForCurrentResolution = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                pixelScaleForCurrentResolution = RenderMath.GetPixelSizeBestMatch(2f);
            }
            this.text = new SimpleTextHandler(str, true, 0.3f, pixelScaleForCurrentResolution);
            this.lerpontoscreen = new LerpHandler_Float();
            this.lerpontoscreen.SetLerp(true, 1f, 0f, 3f, false);
            // Panels stack by enum value, 150 apart starting at y = 200: value 0 sits at 200,
            // value 1 at 350 and value 2 at 500.
            this.Location = new Vector2(718f, (float)(200 + (int)_summarytype * 150));
            // Before tutorial 6 is complete and with ShiftedCatch set, CatchAndFuse moves to y =
            // 350, the slot that value 1 would use.
            if (!PStats.TutorialsComplete[6])
            {
                if (DebugFlags.ShiftedCatch)
                {
                    if (_summarytype == SummaryType.CatchAndFuse)
                    {
                        this.Location = new Vector2(718f, 350f);
                    }
                }
            }
            this.text.AutoCompleteParagraph();
            this.button = new TextButton(Localization.GetText(182), 50f);
            this.button.vLocation.X = 200f;
            switch (this.summarytype)
            {
                case SummaryType.GetNewCards:
                    this.FrameICon = new ShortCutButton(ShortCutType.Shop);
                    break;
                case SummaryType.FuseCards:
                    this.FrameICon = new ShortCutButton(ShortCutType.DeckManagement);
                    break;
                case SummaryType.CatchAndFuse:
                    this.FrameICon = new ShortCutButton(ShortCutType.MonsterFusion);
                    break;
            }
            // The icon sits 190 left of the panel. Its Location already includes the panel
            // position, so drawing passes it only the slide offset.
            this.FrameICon.Location = this.Location + new Vector2(-190f, 0f);
            this.text.paragraph.linemaker.LocalLineHeightMult = Galvovio.ScreenRationReductionMultiplier.Y;
        }

        public void UpdateSterngthInfo(Player player, float DeltaTime)
        {
            this.lerpontoscreen.UpdateLerpHandler(DeltaTime);
            if (this.lerpontoscreen.Value == 0f)
            {
                // The button is still updated when SkipGoButton is set, but its result is
                // discarded. The shortcut icon's press is then OR-ed in.
                bool Pressed = this.button.UpdateTextButton(player, this.Location, DeltaTime, 0f);
                if (this.SkipGoButton)
                {
                    Pressed = false;
                }
                Pressed |= this.FrameICon.UpdateShortCutButton(player, DeltaTime, false);
                // Requiring a screen fade alpha of 0 keeps a press from starting a second
                // transition while a fade is running.
                if (Pressed && Game1.screenfade.fAlpha == 0f)
                {
                    switch (this.summarytype)
                    {
                        case SummaryType.GetNewCards:
                            // The store is given the overworld setup state as its previous state,
                            // and StoreGoToThis is set to IAPPageType.Count.
                            player.livestats.IAPPrevious = GAMESTATE.OverWorldSetUp;
                            Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                            player.livestats.StoreGoToThis = IAPPageType.Count;
                            break;
                        case SummaryType.FuseCards:
                            Game1.SetNextGameState(GAMESTATE.DeckManagementSetUp);
                            break;
                        case SummaryType.CatchAndFuse:
                            Game1.SetNextGameState(GAMESTATE.MonsterFusionSetUp);
                            break;
                    }
                    Game1.screenfade.BeginFade(true);
                    // Music fades out over 0.3, with RandomOverWorldMusic passed as the song
                    // argument.
                    MusicManager.BeginFadeOut(0.3f, SongTitle.RandomOverWorldMusic, false);
                }
            }
        }

        public void DrawSterngthInfo(Vector2 Offset)
        {
            // This is the slide offset: a lerp Value of 1 puts the panel 1024 to the right, and a
            // Value of 0 puts it at its Location.
            Offset.X += this.lerpontoscreen.Value * 1024f;
            float LineHeight = 25f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                LineHeight = 18f;
            }
            // The frame height grows with the wrapped lines. For example, 3 lines at a LineHeight
            // of 25 give 50 + 75 = 125, or 104 with the premium PC height of 18.
            this.FrameForWHoleThing.DrawGameObjectNineSlice(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, this.Location + Offset, new Vector2(500f, 50f + LineHeight * (float)this.text.paragraph.Numberoflines));
            // The text is raised 13.5 for each line beyond the first to centre it on the frame;
            // for example, 3 lines shift it up 27.
            this.text.DrawSimpleTextHandler(Offset + this.Location + new Vector2(0f, -27f * (((float)this.text.paragraph.Numberoflines - 1f) * 0.5f)), 1f, AssetContainer.pointspritebatch05);
            if (!this.SkipGoButton)
            {
                this.button.DrawTextButton(Offset + this.Location, AssetContainer.pointspritebatch05, 1f);
            }
            this.FrameICon.DrawShortCutButton(Offset, AssetContainer.pointspritebatch05);
        }

        private ShortCutButton FrameICon;

        private SimpleTextHandler text;

        private GameObjectNineSlice FrameForWHoleThing;

        private LerpHandler_Float lerpontoscreen;

        public Vector2 Location;

        private QuestionMarkButton questipnn;

        private TextButton button;

        private SummaryType summarytype;

        private bool SkipGoButton;
    }
}
