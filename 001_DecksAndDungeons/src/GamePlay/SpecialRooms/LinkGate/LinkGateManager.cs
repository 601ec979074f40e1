/*
 * Runs the link gate room. The player can view the run's temporary inventory, open a team
 * inventory popup, and once per gate commit the items collected this run. While the popup is open
 * it is modal: only the real-time link manager and the popup update, and the rest of the screen
 * slides right as the popup comes in. Input for closing or using the gate is read only when the
 * screen fade alpha is exactly 0. The update returns true when the close button is pressed.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.DeadMan;
using DecksAndDungeons.GamePlay.MapScreen.TemInventory;
using DecksAndDungeons.GamePlay.SpecialRooms.ChestRoom;
using DecksAndDungeons.GamePlay.SpecialRooms.LinkGate.RealTime;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.SpecialRooms.LinkGate
{
    class LinkGateManager
    {
        BlackOut blackout;
        TempInventoryDisplay tempinvent;
        LinkGateRenderer linkgaterenderer;
        CharacterAndTextManager hiro;
        TextButton USeLink;
        CloseButton close;
        LerpHandler_Float buttonlerper;
        TeamInventoryPopUp inventorypopup;
        RealTimeLinkManager realtimeLinkManager;

        public LinkGateManager(Player player)
        {
            buttonlerper = new LerpHandler_Float();
            // The button lerp starts and ends at 1, so it holds 1 until the gate is used and a 1
            // to 0 lerp is set.
            buttonlerper.SetLerp(true, 1f, 1f, 3f, false);
            close = new CloseButton();

            blackout = new BlackOut(768f);
            tempinvent = new TempInventoryDisplay(player, false);
            linkgaterenderer = new LinkGateRenderer(false);
            // The hero is shown with empty text and the text box deactivated, so only the
            // character sprite is seen.
            hiro = new CharacterAndTextManager(CharacterType.Hero, "", 0.4f, RenderMath.GetPixelSizeBestMatch(2), true);
            hiro.simplecharacterrenderer.scale = RenderMath.GetPixelSizeBestMatch(2f);
            hiro.DeactivateTextBox(true);

            USeLink = new TextButton("Use Link Gate", 300f);
            USeLink.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), false);
            USeLink.vLocation = new Vector2(512f, 100f);

            // The real-time link manager is updated before the popup check, so it keeps running
            // while the popup is open.
            realtimeLinkManager = new RealTimeLinkManager();
        }

        public bool UpdateLinkGateManager(float DeltaTime, Player player)
        {
            realtimeLinkManager.UpdateRealTimeManager(player, DeltaTime);

            if (inventorypopup != null)
            {
                bool click;
                // The popup is dropped once it reports finished. The frame still returns false, so
                // the room cannot close on the same frame.
                if (inventorypopup.UpateTeamInventoryPopUp(DeltaTime, player, out click))
                {
                    inventorypopup = null;
                }
                return false;
            }

            USeLink.vLocation = new Vector2(512f, 100f);
            linkgaterenderer.UpdateLinkGateRenderer(DeltaTime);
            // The temporary inventory display returning true opens the team inventory popup, built
            // with SkillItem.Count and false.
            if (tempinvent.UpdateTempInventoryDisplay(Vector2.Zero, player, DeltaTime))
            {
                inventorypopup = new TeamInventoryPopUp(SkillItem.Count, false);
            }
            hiro.UpdateCharacterAndTextManager(DeltaTime, true);
            buttonlerper.UpdateLerpHandler(DeltaTime);
            // Close and gate input are ignored while a screen fade is in progress.
            if (Game1.screenfade.fAlpha == 0f) 
            {
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    return true;
                }

                // HasUsedGate lets the gate commit only once per visit. The selected room is also
                // marked as used.
                if (!linkgaterenderer.HasUsedGate && (USeLink.UpdateTextButton(player, Vector2.Zero, DeltaTime)))
                {
                    MapScreen.MapSeedData.GetSelectedRoom().LinkGateHasBeenUsed = true;
                    linkgaterenderer.DoTransition();
                    tempinvent.UsedLinkGate();
                    // The run's collected inventory is committed and saved in the same frame as
                    // the gate transition starts.
                    player.livestats.inventory_CollectedThisRun.CommitAndSave(player);
                    buttonlerper.SetLerp(true, 1, 0, 3f, true);
                }
            }
            return false;
        }

        public void DrawLinkGateManager()
        {
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch);
            linkgaterenderer.DrawLinkGateRenderer();
            hiro.Location = new Vector2(512f, 384f);
            hiro.simplecharacterrenderer.SetAllColours(0.7f, 0.7f, 0.8f);
            // The hero is placed below the screen centre by scale * 70 * the upward Y ratio, and
            // tinted bluish-grey each draw.
            hiro.Location.Y += +hiro.simplecharacterrenderer.scale * 70f * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            hiro.DrawCharacterAndTextManager(Vector2.Zero, AssetContainer.pointspritebatch, false);
            realtimeLinkManager.DrawRealTimeManager();
            Vector2 Adder = Vector2.Zero;
            if (inventorypopup != null)
            {
                // As the popup lerp value falls from 1 to 0, the dim rises to 0.3 and Adder.X
                // rises to 1024. This pushes the close button, use button and caption off to the
                // right.
                blackout.fAlpha = (1f - inventorypopup.lerper.Value) * 0.3f;
                blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
                inventorypopup.DrawTeamInventoryPopUp(new Vector2(0, -100));
                Adder.X = (1 - inventorypopup.lerper.Value) * 1024f;
                // The shared blackout is reset to full alpha so the next frame's background draw
                // is opaque.
                blackout.fAlpha = 1f;
            }

            tempinvent.DrawTempInventoryDisplay(new Vector2(0f, 0f));
            close.DrawCloseButton(Adder, 1f);
            // The use button receives the button lerp value, which drops from 1 to 0 after the
            // gate is used.
            USeLink.DrawTextButton(Adder, buttonlerper.Value);
            TextFunctions.DrawJustifiedText("Use a link gate to permanently store your progress", RenderMath.GetPixelSizeBestMatch(1f) / 2f, new Vector2(512f, 50f)+Adder, Color.Gold, 1f, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch, false, true);
        }
    }
}
