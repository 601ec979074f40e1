/*
 * Shows a dimmed prompt before a boss level with two buttons, both of which call
 * TryAndStartNormalLevel, one with false and one with true. The text box reports the player's
 * autoplay value. A shared lerp slides the box and buttons in from the right while the black
 * overlay stays in place.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.LevelSelect;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.FriendMonster.BossStart
{
    internal class BossStartMaager
    {
        public BossStartMaager(Player player)
        {
            // Text id 512 is a format string filled with the value from
            // player.stats.GetAutoPlay().
            this.boxxx = new SimpleTextBox(string.Format(Localization.GetText(512), player.stats.GetAutoPlay()), 800f, true, 3f, true);
            this.boxxx.Location = new Vector2(512f, 300f);
            this.StartBossPlayButton = new TextButton(Localization.GetText(513), 250f);
            this.StartBossPlayButton.vLocation = new Vector2(662f, 530f);
            this.PlayNormalLevelButton = new TextButton(Localization.GetText(514), 250f);
            this.PlayNormalLevelButton.vLocation.X = 362f;
            // Both buttons share one row, 300 apart horizontally.
            this.PlayNormalLevelButton.vLocation.Y = this.StartBossPlayButton.vLocation.Y;
            this.blackoutforboxxxx = new BlackOut(768f);
            this.blackoutforboxxxx.SetAlpha(0.7f);
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, 1f, 0f, 3f, false);
        }

        public void UpdateBossStartMaager(Player player, float DeltaTime)
        {
            this.boxxx.UpdateSimpleTextBox(DeltaTime, player);
            this.lerper.UpdateLerpHandler(DeltaTime);
            this.blackoutforboxxxx.UpdateColours(DeltaTime);

            // Only one button can act per frame: the normal start is checked first and returns, so
            // the other button is not updated that frame.
            if (this.PlayNormalLevelButton.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0f))
            {
                LevelSelectManager.TryAndStartNormalLevel(player, false);
                return;
            }

            if (this.StartBossPlayButton.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0f))
            {
                LevelSelectManager.TryAndStartNormalLevel(player, true);
                return;
            }
        }

        public void DrawBossStartMaager()
        {
            // The 0.7-alpha black overlay is drawn first and unshifted, so it covers the scene
            // beneath the sliding box and buttons.
            this.blackoutforboxxxx.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch03);
            this.boxxx.DrawSimpleTextBox(new Vector2(this.lerper.Value * 1024f, 0f));
            this.PlayNormalLevelButton.DrawTextButton(new Vector2(this.lerper.Value * 1024f, 0f), 1f);
            this.StartBossPlayButton.DrawTextButton(new Vector2(this.lerper.Value * 1024f, 0f), 1f);
        }

        private TextButton StartBossPlayButton;

        private SimpleTextBox boxxx;

        private TextButton PlayNormalLevelButton;

        private LerpHandler_Float lerper;

        private BlackOut blackoutforboxxxx;
    }
}
