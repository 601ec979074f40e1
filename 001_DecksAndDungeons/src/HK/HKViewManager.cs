/*
 * Shows a message on a black screen with one text button under it. Pressing the button once sends
 * the player's save data to cloud save under the label "SUSPECT SAVE" and sends an email through
 * the game's emailer. After that the button is no longer updated or drawn, so the action cannot
 * repeat while this manager exists.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GenericUI;


namespace DecksAndDungeons.HK
{
    class HKViewManager
    {
        bool IsDoing;
        SimpleTextHandler simpletext;
        TextButton savetocloud;

        public HKViewManager()
        {
            simpletext = new SimpleTextHandler("Your save data appears to be compromised." +
                "~~Please press the button below to email us, and update your cloud save, we can then investigate the issue.", true);
            savetocloud = new TextButton("Save to cloud and contact aldezo", 900);
            savetocloud.vLocation = new Vector2(512f, 600f);
        }

        public void UpdateHKViewManager(float DeltaTime,Player player)
        {
            simpletext.UpdateSimpleTextHandler(DeltaTime);
            // IsDoing is a one-shot latch. It is set before the save and email calls, and it also
            // hides the button in DrawHKViewManager.
            if (!IsDoing)
            {
                if (savetocloud.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                {
                    IsDoing = true;
                    // The out results of the cloud save and of the user-ID lookup are discarded,
                    // so a failed save does not change what this screen does.
                    BrasaVel.CloudSave.CloudSaveManager.TryToSaveToCloud(Spring.Comms.SocialType.SpringAccount, out _, player.socialmanager.GetUser().GetPixUID(out _), player.SaveThisPlayer(true, false), "SUSPECT SAVE");
                    Utils.DND_Emailer.SendEmail(player, false, true);
                }
            }
        }

        public void DrawHKViewManager()
        {
            Game1.ClsCLR.SetAllColours(0f, 0f, 0f);

            simpletext.DrawSimpleTextHandler(new Vector2(512f, 300), 1f, true);
            if (!IsDoing)
            {
                savetocloud.DrawTextButton(Vector2.Zero);
            }
        }

    }
}
