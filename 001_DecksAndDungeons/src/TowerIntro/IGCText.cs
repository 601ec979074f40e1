/*
 * Shows a three-paragraph intro text between two black bars. Each tap or button press on a
 * finished paragraph loads the next localized entry, and after the third the text fades out while
 * a lerper slides the bars off screen. The owner calls UpdateIGCText every frame and treats a true
 * result, once the lerper passes 0.6, as the cue to continue. If the player is already in a custom
 * cutscene, update returns false and draw does nothing.
 */
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.TowerIntro
{
    class IGCText
    {
        private BlackOut blackout;

        private SimpleTextHandler paragraph;
        private int Index;
        /// <summary>
        /// Only advanced while Exiing is set, so the bars hold their starting place until the last
        /// paragraph is dismissed.
        /// </summary>
        private GalvoVio.Lerp.SinLerper sinlerp;
        private bool Exiing;
        private bool Blocked;
        public IGCText(Player player)
        {
            if (player.livestats.IsPlayingCustomCutScene)
            {
                Blocked = true;
            }
            this.blackout = new BlackOut(150);
            this.paragraph = new SimpleTextHandler(GalvoVio.Localization.Localization.GetText(134), false, 0.9f, 3f);
            this.sinlerp = new GalvoVio.Lerp.SinLerper();
            this.sinlerp.SetLerp(GalvoVio.SinCurveType.Linear, 3f, 0f, 1f, true);
        }
        public bool UpdateIGCText(float DeltaTime, Player player)
        {
            if (Blocked) { return false; }
            // Input is read only after the screen fade has fully cleared, but the exit block below
            // runs whatever the fade state is.
            if (Game1.screenfade.fAlpha == 0f)
            {
                this.paragraph.UpdateSimpleTextHandler(DeltaTime);
                if (!this.Exiing)
                {
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0f || player.inputmap.PressedThisFrame[0])
                    {
                        // A press only moves on when TryToCompleteParagraph returns true: Index 0
                        // and 1 load the second and third entries, and Index 2 starts the exit.
                        if (this.paragraph.TryToCompleteParagraph())
                        {
                            if (this.Index == 0)
                            {
                                this.Index++;
                                this.paragraph = new SimpleTextHandler(GalvoVio.Localization.Localization.GetText(135), false, 0.9f, 3f);
                            }
                            else if (this.Index == 1)
                            {
                                this.Index++;
                                this.paragraph = new SimpleTextHandler(GalvoVio.Localization.Localization.GetText(136), false, 0.9f, 3f);
                            }
                            else
                            {
                                this.Exiing = true;
                                // Starts fading the current paragraph's lines out; DrawIGCText
                                // reads the same fAlpha back when drawing.
                                this.paragraph.paragraph.linemaker.SetAlpha(true, 1f, 1f, 0f);
                            }
                        }

                    }
                }
            }
            if (this.Exiing)
            {
                this.paragraph.paragraph.linemaker.UpdateColours(DeltaTime);
                this.sinlerp.UpdateSinLerper(DeltaTime);
            }
            return this.sinlerp.CurrentValue > 0.6f;
        }

        public void DrawIGCText()
        {
            if (Blocked) { return; }
            // The top bar at y 0 and the bottom bar at y 618 move apart by 300 units times the
            // lerp value. For example, 0.5 puts them at -150 and 768.
            this.blackout.DrawBlackOut(Microsoft.Xna.Framework.Vector2.Zero + new Microsoft.Xna.Framework.Vector2(0f, this.sinlerp.CurrentValue * -300), AssetContainer.pointspritebatch05);
            this.paragraph.DrawSimpleTextHandler(new Microsoft.Xna.Framework.Vector2(50, 30), this.paragraph.paragraph.linemaker.fAlpha, AssetContainer.pointspritebatch05);
            this.blackout.DrawBlackOut(new Microsoft.Xna.Framework.Vector2(0f, 618f) + new Microsoft.Xna.Framework.Vector2(0f, this.sinlerp.CurrentValue * 300f), AssetContainer.pointspritebatch05);
        }
    }
 }
