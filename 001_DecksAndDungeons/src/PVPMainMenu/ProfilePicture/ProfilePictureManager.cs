/*
 * Runs the profile picture selection screen. It holds a large portrait of the current choice, the
 * scrollable grid, a heading strip and a hint text box. When the grid reports a tapped portrait
 * index, that index is written to the player's profile image, and also to the last uploaded and
 * temporary character states when they exist. The large portrait is then rebuilt and flashed.
 * StartingProfile keeps the image index the screen opened with.
 */
using DecksAndDungeons.GenericUI;
using GalvoVio;
using Localization = GalvoVio.Localization;
using Microsoft.Xna.Framework;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using DecksAndDungeons.TitleScreen;


namespace DecksAndDungeons.PVPMainMenu.ProfilePicture
{
    class ProfilePictureManager
    {
        SimpleTextBox tbox;
        ScreenHeading screen;
        public int StartingProfile;

        ProfilePictureGrid pictgrid;

        ProfilePortrait currentportarit;

        BGImage background;

        public ProfilePictureManager(Player player) {
            background = new BGImage();
            background.DrawRect.Height = 50;
            currentportarit = new ProfilePortrait(player.pvpstuff.MyProfileImage, 4.0f,false,-1);

            pictgrid = new ProfilePictureGrid(player);

            screen = new ScreenHeading(Localization.Localization.GetText(986), 256f,false);
            // The opening image index is kept public so the owner can tell whether the choice
            // changed by the time the screen closes.
            StartingProfile = player.pvpstuff.MyProfileImage;
            tbox = new SimpleTextBox(Localization.Localization.GetText(987), 200.0f, true, GameFlags.GetTextBubbleSize(false),true);
        }
        public void UpdateProfilePictureManager(Player player, float DeltaTime)
        {
            tbox.UpdateSimpleTextBox(DeltaTime, player);

            // The filter value passed to the grid is the background strip's height of 50 times its
            // scale, the same strip drawn over the top of the grid.
            int TryUpdateThis = pictgrid.UpdateProfilePictureGrid(player, DeltaTime, 50.0f*background.scale);
            if (TryUpdateThis != -1)
            //has been updated do to texture
            {
                player.pvpstuff.MyProfileImage = TryUpdateThis;
                // The cached character states are updated only when present, so whichever ones
                // exist carry the new image at once.
                if (player.pvpstuff.lastuploaded_Cstate != null)
                {
                    player.pvpstuff.lastuploaded_Cstate.ProfileImage = TryUpdateThis;
                }
                if (player.pvpstuff.temp_Cstate != null)
                {
                    player.pvpstuff.temp_Cstate.ProfileImage = TryUpdateThis;
                }
                // The large portrait is recreated, not changed in place, so it shows the new
                // index, and then flashes to mark the change.
                currentportarit = new ProfilePortrait(player.pvpstuff.MyProfileImage, 4.0f,false,-1);
                currentportarit.DoFlash();
            }
            currentportarit.UpdateProfileImage(Vector2.Zero, player, DeltaTime,0.0f);

        }
        public void DrawProfilePictureManager()
        {
            // The grid is drawn first so the background strip and heading drawn after it cover
            // portraits scrolled up under the top of the screen.
            pictgrid.DrawProfilePictureGrid();
            background.DrawBGImage();

            screen.DrawScreenHeading(new Vector2(192f, 80f), 1.0f);

            Vector2 Loc = new Vector2(885.0f, 400.0f);
            // On devices with a notch on the right, the hint box moves 15 units left.
            if(GameFlags.HasNotch && GameFlags.IsNotchRight)
            {
                Loc.X -= 15.0f;
            }

            tbox.DrawSimpleTextBox(Loc);
            currentportarit.DrawProfilePortrait(new Vector2(1024f / 2f, 80f*Galvovio.ScreenRatioUpwardsMultiplier.Y), AssetContainer.pointspritebatch03);
        }
    }
}
