/*
 * Builds and draws one row of the PVP battle record list, or the header row that titles its
 * columns. The constructor turns a BattleRecordEntry into a win/lose label, a score change, an
 * opponent name, a portrait and an AtkDef icon. It tints these by result, then lays them out left
 * to right along X. UpdatePVP_BattleRecordRender reports a tap on the row's horizontal band, and
 * DrawThisThing draws everything at Offset + Location.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.PVP;
using GalvoVio;
using GalvoVio.Localization;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;


namespace DecksAndDungeons.PVPMainMenu.PVPRecords
{
    /// <summary>
    /// A small sprite icon that picks one of two fixed sprite sheet regions by IsAttack. It is
    /// centred on its origin, so vLocation marks its middle.
    /// </summary>
    class AtkDef: GameObject
    {

        public AtkDef(bool IsAttack)
        {
            if (IsAttack)
            {
                this.DrawRect = new Microsoft.Xna.Framework.Rectangle(92, 280, 24, 24);

            }
            else
            {
                this.DrawRect = new Microsoft.Xna.Framework.Rectangle(1, 199, 24, 26);
            }
            this.SetDrawOriginToCentre();
        }
        public void DrawAtkDef(Microsoft.Xna.Framework.Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset);
        }
    }

    class PVP_BattleRecordRender
    {
        StringInBox WinLose;
        StringInBox ScoreBox;
        StringInBox NameString;
        StringInBox LINE;
        ProfilePortrait profileportrait;
        public Microsoft.Xna.Framework.Vector2 Location;
        AtkDef atk;
        public BattleRecordEntry thisentry;
        /// <summary>
        /// IsFirst builds the header row and never reads battlerecordentry. Every other row
        /// dereferences the entry and its enemycstate.
        /// </summary>
        public PVP_BattleRecordRender(bool IsFirst, BattleRecordEntry battlerecordentry)
        {
            thisentry = battlerecordentry;


            float Width = 170;
            if (battlerecordentry != null)
            {
                if (battlerecordentry.LocalBattle)
                    Width = 170;
            }


            float HotScoreWidth = 180;
            float NameWidth = 300;
            // Each StringInBox gets its width divided by this scale, and the same factor is passed
            // as its text scale.
            float scale = 3 * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier;

            if (IsFirst)
            {

                this.WinLose = new StringInBox(GalvoVio.Localization.Localization.GetText(191),
                   scale, Width / scale);

                this.ScoreBox = new StringInBox(GalvoVio.Localization.Localization.GetText(976),
                   scale, HotScoreWidth / scale);

                this.NameString = new StringInBox(GalvoVio.Localization.Localization.GetText(977),
                    scale, NameWidth / scale);
                // The header's icon is blacked out, and no portrait is made for the header.
                atk = new AtkDef(false);
                this.atk.SetAllColours(0, 0, 0);
            }
            else
            {
                string Result = GalvoVio.Localization.Localization.GetText(982);
                // ss is the score change shown in the row: 1 for a win, -1 for a loss, and 2 for a
                // revenge entry in a local battle. It also picks the colour scheme below.
                int ss = 1;

                atk = new AtkDef(battlerecordentry.LocalBattle);
                if (!battlerecordentry.WasWin)
                {
                    Result = GalvoVio.Localization.Localization.GetText(983);
                    ss = -1;
                }
                if (battlerecordentry.WasRevenge)
                {
                    if (battlerecordentry.LocalBattle)
                        ss = 2;
                }
                this.WinLose = new StringInBox(Result,
                     scale, Width / scale);
                if (ss > 0)
                {
                    this.WinLose.SetAllColours(0.1f, 0.4f, 0.1f);
                    string score = "";
                    // Positive changes get an explicit plus sign, so ss = 2 gives "+2". For local
                    // battles that text is inserted into a localized format string instead of
                    // shown bare.
                    score = "+" + ss.ToString();
                    if (battlerecordentry.LocalBattle)
                    {
                        score = string.Format(GalvoVio.Localization.Localization.GetText(984), ("+" + ss.ToString()));
                    }
                    this.ScoreBox = new StringInBox(score,
                       scale, HotScoreWidth / scale);
                }
                else
                {
                    this.WinLose.SetAllColours(0.5f, 0.1f, 0.1f);
                    // Negative values already carry their minus sign, so ss = -1 prints "-1".
                    this.ScoreBox = new StringInBox(ss.ToString(),
                       scale, HotScoreWidth / scale);
                }


                if (battlerecordentry.LocalBattle)
                {
                    if (battlerecordentry.DidNotFinish)
                    {
                        // A local battle that did not finish shows a localized text in place of
                        // the opponent's name.
                        this.NameString = new StringInBox(GalvoVio.Localization.Localization.GetText(985),
                     scale, NameWidth / scale);

                    }
                    else
                    {
                        this.NameString = new StringInBox(battlerecordentry.enemycstate.Name,
                     scale, NameWidth / scale);
                    }
                }
                else
                {
                    this.NameString = new StringInBox(battlerecordentry.enemycstate.Name,
                    scale, NameWidth / scale);
                }




                this.profileportrait = new ProfilePortrait(battlerecordentry.enemycstate.ProfileImage,1, false);
                // These dark red tints apply to every entry row. For local battles they are
                // replaced just below with green or red tones, chosen by the sign of ss.
                this.ScoreBox.SetAllColours(0.3f, 0, 0);

                this.NameString.SetAllColours(0.2f, 0, 0);

                if (battlerecordentry.LocalBattle)
                {
                    if (ss > 0)
                    {
                        this.WinLose.SetAllColours(0.0f, 0.2f, 0.0f);
                        this.ScoreBox.SetAllColours(0.0f, 0.3f, 0.0f);

                        this.NameString.SetAllColours(0.0f, 0.2f, 0.0f);
                    }
                    else
                    {
                        this.WinLose.SetAllColours(0.2f, 0.0f, 0.0f);

                        this.ScoreBox.SetAllColours(0.3f, 0, 0);
                        this.NameString.SetAllColours(0.2f, 0, 0);


                    }
                }
            }




            this.atk.scale = 1;

            float spacer = 20;

            float X = 100;
            // With the fixed widths, the layout walk puts the atk icon at 70 and WinLose at 100.
            // ScoreBox goes at 100 + 170 + 20 = 290, the portrait starts from 290 + 180 + 20 =
            // 490, and NameString sits at 490 + 50 = 540.
            this.atk.vLocation = new Microsoft.Xna.Framework.Vector2(X -30 , 0);

            this.WinLose.vLocation.X = X;
            X += Width + spacer;

            this.ScoreBox.vLocation.X = X;
            X += HotScoreWidth + spacer;

            if (profileportrait != null)
            {
                // Shifts the portrait right by half its frame size so its centred origin sits just
                // past X. gameobject.scale is still the 32 set by the ProfilePortrait constructor
                // here, since no draw has run yet.
                this.profileportrait.Location.X = X + this.profileportrait.gameobject.DrawRect.Width * this.profileportrait.gameobject.scale * 0.5f;
            }
            X += 50;

            this.NameString.vLocation.X = X;
            X += NameWidth + spacer;

            // A blank box as wide as the row, drawn faintly behind it. Its height also sets the
            // row's tap band in UpdatePVP_BattleRecordRender.
            this.LINE = new StringInBox(" ",
             scale, 1040 / scale);
            this.LINE.SetAlpha(0.4f);

        }

        public bool UpdatePVP_BattleRecordRender(Player player, Microsoft.Xna.Framework.Vector2 Offset)
        {
            Offset += this.Location;

            // An X above 0 in the first release tap marks a release this frame. Only Y is tested
            // after that, so a tap anywhere across the row's band counts.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                float Height = this.LINE.GetHeight();
                // The band is centred on the row: with Offset.Y = 300 and a LINE height of 40,
                // taps with 280 < Y < 320 hit.
                if (player.player.touchinput.ReleaseTapArray[0].Y > Offset.Y - Height * 0.5f
                    && player.player.touchinput.ReleaseTapArray[0].Y < Offset.Y + Height * 0.5f)
                {
                    return true;
                }
            }

            return false;
        }

        public void DrawThisThing(Microsoft.Xna.Framework.Vector2 Offset)
        {
            Offset += this.Location;

            // The background line is drawn first so the text, portrait and icon draw over it.
            this.LINE.SetAllColours(0, 0, 0);
            this.LINE.DrawStringInBox(Offset, 1, 1);

            this.WinLose.DrawStringInBox(Offset, 1, 1);
            this.ScoreBox.DrawStringInBox(Offset, 1, 1);
            this.NameString.DrawStringInBox(Offset, 1, 1);

            if (profileportrait != null)
            {
                profileportrait.DrawProfilePortrait(Offset, AssetContainer.pointspritebatch03);
            }

            atk.DrawAtkDef(Offset);
        }
    }

}
