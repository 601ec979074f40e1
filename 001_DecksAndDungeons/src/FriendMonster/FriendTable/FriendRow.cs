/*
 * Draws one row of a friend monster table: a profile portrait, the owner's name, the monster's
 * name with its HP and damage at the given level, and an optional button. The constructor fixes
 * everything from its arguments. The player's own row gets a green background, gold stripes and a
 * fixed name label. UpdateFriendRow reports button presses, and DrawFriendRow paints the row at
 * Location plus an offset, scaling sizes by the screen ratio.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using System;

namespace DecksAndDungeons.FriendMonster.FriendTable
{
    internal class FriendRow
    {
        public FriendRow(string _DisaplyName, CharacterType _monster, int _SKIN, int _Level, string _FriendPIXID, bool _IsYou, bool DisableButton = false)
        {
            this.FriendPIXID = _FriendPIXID;
            this.monster = _monster;
            this.SKIN = _SKIN;
            this.Level = _Level;
            this.IsYou = _IsYou;
            this.DisaplyName = _DisaplyName;
            // Both shapes draw the white pixel rect, tinted and stretched at draw time. Centred
            // origins let the row be drawn around its midpoint.
            this.WhiteStripe = new GameObject();
            this.WhiteStripe.DrawRect = Game1.WhitePixelRect;
            this.WhiteStripe.SetDrawOriginToCentre();
            this.BLACKBG = new GameObject();
            this.BLACKBG.DrawRect = Game1.WhitePixelRect;
            this.BLACKBG.SetDrawOriginToCentre();
            this.BLACKBG.SetAllColours(0f, 0f, 0f);
            // The background is 800 by 80 and each stripe is 800 by 3, before screen-ratio
            // scaling.
            this.WhiteVSCALE = new Vector2(800f, 3f);
            this.VSCALE = new Vector2(800f, 80f);
            if (this.IsYou)
            {
                this.BLACKBG.SetAllColours(0f, 0.3f, 0f);
                this.WhiteStripe.SetAllColours(ColourData.Gold);
            }
            // The portrait takes the monster value as an int id with the given skin and sits 360
            // left of the row centre.
            this.portrait = new ProfilePortrait((int)this.monster, 2f, false, this.SKIN);
            this.portrait.Location.X = -360f;
            this.MonsterName = EnemyData.GetEnemyDisplayName(this.monster);
            // HP and damage are computed once here for the given level and are only read when
            // drawing.
            this.mnst = lvlsim.GetMonsterStats(this.monster, this.Level);
            this.USeThis = new TextButton(Localization.GetText(22), 150f);
            // The player's own row uses text id 1288 instead of 22; DisableButton then overrides
            // either choice with no button.
            if (this.IsYou)
            {
                this.USeThis = new TextButton(Localization.GetText(1288), 150f);
            }
            if (DisableButton)
            {
                this.USeThis = null;
            }
            // Only the player's own row builds this paragraph, which is drawn instead of
            // DisaplyName. It sits 320 left of centre and 25 ratio-scaled units up.
            if (this.IsYou)
            {
                this.nameParagraph = new SimpleTextHandler(Localization.GetText(1287), false, 0.9f, 3f);
                this.nameParagraph.AutoCompleteParagraph();
                this.nameParagraph.Location = new Vector2(-320f, 0f) + new Vector2(0f, -25f * Galvovio.ScreenRatioUpwardsMultiplier.Y);
                this.nameParagraph.SetAllColours(Color.Goldenrod.ToVector3());
            }
        }

        public bool UpdateFriendRow(Vector2 Offset, Player player, float DeltaTime)
        {
            // With no button, the row never reports a press.
            return this.USeThis != null && this.USeThis.UpdateTextButton(player, Offset + this.Location, DeltaTime, 140f);
        }

        public void DrawFriendRow(Vector2 Offset)
        {
            Offset += this.Location;
            this.BLACKBG.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, this.VSCALE * Galvovio.ScreenRatioUpwardsMultiplier);
            // The stripes sit on the top and bottom edges; with VSCALE.Y at 80 and a ratio of 1,
            // they are drawn at y = +40 and y = -40.
            this.WhiteStripe.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + new Vector2(0f, this.VSCALE.Y * 0.5f * Galvovio.ScreenRatioUpwardsMultiplier.Y), this.WhiteVSCALE * Galvovio.ScreenRatioUpwardsMultiplier);
            this.WhiteStripe.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + new Vector2(0f, this.VSCALE.Y * -0.5f * Galvovio.ScreenRatioUpwardsMultiplier.Y), this.WhiteVSCALE * Galvovio.ScreenRatioUpwardsMultiplier);
            this.portrait.DrawProfilePortrait(Offset, AssetContainer.pointspritebatch);
            if (this.IsYou)
            {
                this.nameParagraph.DrawSimpleTextHandler(Offset, 1f, true);
            }
            else
            {
                this.DisaplyName.DrawTextWithDropShadow(3f, Offset + new Vector2(-320f, 0f), Color.Goldenrod, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, this.IsYou, false, false, 0f, 1);
            }
            this.MonsterName.DrawJustifiedText(3f, Offset + new Vector2(0f, -15f * Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.Goldenrod, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, true, false);
            (string.Format(Localization.GetText(144), Math.Round((double)this.mnst.HP)) + " " + string.Format(Localization.GetText(654), Math.Round((double)this.mnst.Damage))).DrawJustifiedText(3f, Offset + new Vector2(0f, 15f * Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.Goldenrod, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, true, false);
            if (this.USeThis != null)
            {
                // The button X is set to 300 on every draw, placing it right of centre relative to
                // the row offset.
                this.USeThis.vLocation.X = 300f;
                this.USeThis.DrawTextButton(Offset, AssetContainer.pointspritebatch, 1f);
            }
        }

        private GameObject BLACKBG;

        private GameObject WhiteStripe;

        private Vector2 VSCALE;

        private Vector2 WhiteVSCALE;

        public Vector2 Location;

        private ProfilePortrait portrait;

        public string DisaplyName;

        private string MonsterName;

        private MNSTLVL mnst;

        private TextButton USeThis;

        public bool IsYou;

        public CharacterType monster;

        public int SKIN;

        public int Level;

        public string FriendPIXID;

        private SimpleTextHandler nameParagraph;
    }
}
