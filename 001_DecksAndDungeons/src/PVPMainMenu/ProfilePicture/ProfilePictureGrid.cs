/*
 * Builds a scrollable grid of selectable profile portraits and reports which portrait index was
 * tapped. An optional set of five extra portraits goes first when the player owns the matching
 * purchase; the regular portraits follow. A regular portrait is locked when its monster has not
 * been defeated, except the first one. Portraits are placed nine per row, and the lowest row sets
 * how far the grid may be dragged upward.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.GenericUI;
using System.Collections.Generic;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;


namespace DecksAndDungeons.PVPMainMenu.ProfilePicture
{
    class ProfilePictureGrid
    {
        List<ProfilePortrait> profileportraits;
        bool HasExtrs;

        Vector2 DragOffset;
        float MINY;

        public ProfilePictureGrid(Player player)
        {
            profileportraits = new List<ProfilePortrait>();
            int start = 0;

            // Owning the FTBP01 purchase adds five portraits with indices 5000 to 5004 at the
            // start of the grid, created with the true flag.
            if(player.offers.PCount[(int)Utils.IAPTYPE.FTBP01]>0)
            {
                for (int i = 0; i < 5; i++)
                {
                    profileportraits.Add(new ProfilePortrait(5000 + i, 2.0f, true, -1));
                }
            }
            
            // Only indices 0 to 150 pass the check inside the loop, so 151 regular portraits are
            // added. HasDefeatedThisMonster must therefore have at least 151 entries.
            for (int i = start; i < 245; i++)
            {
                if (i < 151)
                {
                    profileportraits.Add(new ProfilePortrait(i, 2.0f, false, -1));
                    if (!player.petmonsters.HasDefeatedThisMonster[i] && i>0)
                    {
                        profileportraits[profileportraits.Count - 1].SetLocked();
                    }
                }
            }
            int y = 0;
            int x = 0;
            // Nine columns spaced 80 apart from X = 80, rows 80 apart from Y = 180, with Y scaled
            // by the screen ratio. For example, portrait 150 (no extras) is at column 6, row 16: X
            // = 560, Y = 1460 before scaling.
            for (int i = 0; i < profileportraits.Count; i++) {
                profileportraits[i].Location = new Vector2((float)(80 + x * 80), (float)(180 + (y) * 80));
                profileportraits[i].Location.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
                x++;
                if (x > 8)
                {
                    x = 0;
                    y++;
                }
            }
            // MINY is how far up the grid may scroll. With the last row at Y = 1460 this gives
            // -760; if the last row is at 700 or above, it is 0 and the grid cannot scroll.
            MINY = profileportraits[profileportraits.Count-1].Location.Y;
            MINY -= 700.0f;
            if (MINY > 0.0f)
            {
                MINY *= -1.0f;
            }
            else
            {
                MINY = 0.0f;
            }
        }
        public int UpdateProfilePictureGrid(Player player, float DeltaTime, float YFilter)
        {
            int ret = -1;
            // The drag is clamped between MINY and 0, so the grid can only move up from its
            // starting position, and by no more than the overflow past 700.
            DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 100.0f,
                MINY, 0.0f,
                DragOffset.Y, true);
            for (int i = 0; i < profileportraits.Count; i++) {
                if(profileportraits[i].UpdateProfileImage(DragOffset, player, DeltaTime, YFilter))
                {
                    // The portrait index, not the list position, is returned. If several report a
                    // tap, the last wins, and -1 means no selection.
                    ret = profileportraits[i].PortaitIndex;
                }
            }
            return ret;
        }
        public void DrawProfilePictureGrid()
        {
            
            
            for(int i = 0; i < profileportraits.Count; i++)
            {
                profileportraits[i].DrawProfilePortrait(DragOffset,AssetContainer.pointspritebatch);
            }

        }
    }
}
