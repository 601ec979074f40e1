using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.GamePlay
{
    /// <summary>
    /// The offer made when a room is lost (the hero fallen, or out of energy): revive by watching
    /// an advert, or leave. Update is true when the advert is asked for; IwishNow is set when the
    /// player turns the offer down, and the room then ends as lost. ExitNow closes it after a
    /// revive.
    /// </summary>
    class AdvertRetryManager
    {
        SimpleTextBox textbox;
        WatchAdvertButton revive;
        TextButton exit;
        BlackOut blackout;
        bool Closed;

        public AdvertRetryManager(bool HeroIsDead, Player player)
        {
            blackout = new BlackOut();
            textbox = new SimpleTextBox(Localization.GetText((int)StringID.GonkyRetryText), 600f, true, 3f);
            textbox.Location = new Vector2(512f, 280f);
            revive = new WatchAdvertButton(Localization.GetText((int)StringID.Revive), player, 250f);
            revive.Location = new Vector2(512f, 450f);
            revive.FadeIn();
            exit = new TextButton(Localization.GetText((int)StringID.Exit), 250f);
            exit.vLocation = new Vector2(512f, 540f);
        }

        public bool UpdateAdvertRetryManager(Player player, float DeltaTime, out bool IwishNow)
        {
            IwishNow = false;
            if (Closed)
                return false;
            textbox.UpdateSimpleTextBox(DeltaTime, player);
            if (revive.UpdateWatchAdvertButton(Vector2.Zero, player, DeltaTime))
            {
                return true;
            }
            if (exit.UpdateTextButton(player, Vector2.Zero, DeltaTime) || player.inputmap.PressedThisFrame[(int)ButtonPressed.Back])
            {
                player.inputmap.ClearAllInput(player);
                IwishNow = true;
            }
            return false;
        }

        public void ExitNow()
        {
            Closed = true;
        }

        public void DrawAdvertRetryManager()
        {
            if (Closed)
                return;
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch03, 0.6f);
            textbox.DrawSimpleTextBox(Vector2.Zero);
            revive.DrawWatchAdvertButton(Vector2.Zero, AssetContainer.pointspritebatch03);
            exit.DrawTextButton(Vector2.Zero, AssetContainer.pointspritebatch03);
        }
    }
}
