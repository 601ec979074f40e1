/*
 * Runs the screen that fetches and shows a player's PVP battle records. The constructor asks
 * player.pvpstuff for the records and takes one of three states. It can keep a wait renderer while
 * no reply has come, show a wait renderer with a forced error text and Failed set, or build a
 * BattleResultTable at once. UpdatePVPRecordsManager polls the reply each frame and swaps the wait
 * renderer for the table on Success, and DrawPVPRecordsManager draws whichever of them is live. A
 * close button slides in and becomes active once the table is up or an error is shown.
 */
namespace DecksAndDungeons.PVPMainMenu.PVPProgress
{
    class PVPRecordsManager
    {
        DecksAndDungeons.PVPMainMenu.LeaderBoards.WaitTextRenderer waitscreen;
        BattleResultTable battleresulttable;

        GenericUI.SimpleTextBox simpletextbox;
        DecksAndDungeons.GenericUI.CloseButton close;

        /// <summary>
        /// Set once an error text is on the wait renderer. It stops further handling of the reply
        /// and unlocks the close button.
        /// </summary>
        bool Failed;
        GalvoVio.LerpHandler_Float lerper;

        public PVPRecordsManager(Player player)
        {
            Failed = false;

            bool Failure;
            bool Timeout;
            // A true return leaves only the wait renderer. The table is built later in
            // UpdatePVPRecordsManager, once the reply turns to Success.
            if(player.pvpstuff.GetBattleRecords(player,out Failure, out Timeout))
            {
                waitscreen = new DecksAndDungeons.PVPMainMenu.LeaderBoards.WaitTextRenderer();
            }
            else
            {


                if (Failure | Timeout)
                {

                    waitscreen = new DecksAndDungeons.PVPMainMenu.LeaderBoards.WaitTextRenderer();
                    // Failure wins over Timeout when picking which localized error text to force.
                    if (Failure)
                    {
                        waitscreen.ForceText(GalvoVio.Localization.Localization.GetText(741));
                    }
                    else
                        waitscreen.ForceText(GalvoVio.Localization.Localization.GetText(1066));

                    Failed = true;
                }
                else
                {
                    // GetBattleRecords returned false with neither flag set, so the table is built
                    // straight away and waitscreen stays null. Update and Draw read that null as
                    // "table showing".
                    battleresulttable = new BattleResultTable(player);

                }
            }
            lerper = new GalvoVio.LerpHandler_Float();
            // Value runs from 1 toward 0. Draw shifts the close button right by Value × 1024, so
            // it slides in from 1024 units away, and Update only tests it once Value is exactly 0.
            lerper.SetLerp(true, 1, 0, 3);
            close = new DecksAndDungeons.GenericUI.CloseButton();
        }

        public bool UpdatePVPRecordsManager(Player player, float DeltaTime)
        {
            // Type_None means no reply yet, so only the wait animation advances.
            if (player.pvpstuff.GetPVPBattleRecordsResult == DataBinding.GameData.DecksServerResponseType.Type_None)
            {
                waitscreen.UpdateWaitTextRenderer(DeltaTime);
            }
            else if (!Failed)
            {

                // On the first frame with a reply, any result other than Success becomes an error
                // text. Success drops the wait renderer and builds the table.
                if (battleresulttable == null)
                {
                    if (player.pvpstuff.GetPVPBattleRecordsResult != DataBinding.GameData.DecksServerResponseType.Success)
                    {
                        waitscreen.ForceText(GalvoVio.Localization.Localization.GetText(973));
                        Failed = true;
                    }
                    else
                    {
                        waitscreen = null; 
                        battleresulttable = new BattleResultTable(player);
                    }
                }
                if (battleresulttable != null)
                    battleresulttable.UpdateBattleResultTable(DeltaTime, player);
            }

            // waitscreen is only null once the table exists, so the close button works over the
            // table or over an error.
            if (waitscreen==null ||Failed)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                if (lerper.Value == 0)
                {

                    // This is the only path that returns true; every other frame returns false.
                    if (close.UpdateCloseButton(Microsoft.Xna.Framework.Vector2.Zero, player))
                        return true;
                }

            }
            return false;
        }

        public void DrawPVPRecordsManager()
        {

            if (simpletextbox != null)
            {
                simpletextbox.DrawSimpleTextBox(Microsoft.Xna.Framework.Vector2.Zero);
            }
            else
            {
                if (waitscreen != null)
                {
                    // The header text is centred at x = 1024 / 2 = 512 and is drawn above the wait
                    // renderer while waiting or while showing an error.
                    GalvoVio.TextFunctions.DrawJustifiedText(GalvoVio.Localization.Localization.GetText(1121), 3, new Microsoft.Xna.Framework.Vector2(1024 / 2, 100), Microsoft.Xna.Framework.Color.Goldenrod, 1, AssetContainer.springFont, AssetContainer.pointspritebatch03);
                    waitscreen.DrawWaitTextRenderer();
                }
                else
                {
                    battleresulttable.DrawBattleResultTable();
                }
            }

            if (waitscreen == null || Failed)
            {
                close.DrawCloseButton(new Microsoft.Xna.Framework.Vector2(lerper.Value * 1024, 0), 1);
            }
        }
    }
}
