/*
 * Builds and draws one row of the PVP leaderboard: either the column-heading row (no entry data)
 * or a row showing an entry's rank, score, portrait and name. The constructor lays the boxes out
 * left to right from fixed widths and keeps only X positions; the owner sets Location, and the
 * update and draw methods add it to the offset they are given. A thin translucent box spanning the
 * row gives the row its tap area and backdrop. For the local player's row, the entry's name and
 * profile image are overwritten with the local values before the boxes are built.
 */
using GalvoVio;
using Localization = GalvoVio.Localization;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
namespace DecksAndDungeons.PVPMainMenu.LeaderBoards
{
    class LB_ENtry
    {
        StringInBox NameString;
        StringInBox ScoreBox;
        StringInBox LINE;
        StringInBox Rank;
        ProfilePortrait profileportrait;

        public Vector2 Location;

        public PlayerDir.PVP.LeaderBoardEntryAndData thisentry;

        /// <summary>
        /// The rank column is 70 wide, or 170 when the entry belongs to the local player. Each
        /// width is divided by TextSize before it reaches StringInBox, so the box width scales with
        /// the text size. The heading row passes a null entry, so it must take the IsFirst branch.
        /// </summary>
        public LB_ENtry(PlayerDir.PVP.LeaderBoardEntryAndData _thisentry, bool IsFirst, Player player)
        {
            thisentry = _thisentry;
            float Offset = 70.0f;

            if (thisentry!=null && thisentry.IsPlayer)
            {
                // This writes into the shared entry object, so later readers of this entry also
                // see the local player's current image.
                thisentry.playerscstatus.ProfileImage = player.pvpstuff.MyProfileImage;
                Offset = 170.0f;
            }
            float ScoreLength = 150.0f;
            float NMAELENgth =300.0f;
            float TextSize = 3.0f*Galvovio.UltraWideSreenDownardsMultiplier;

            if (IsFirst)
            {
                Rank = new StringInBox(Localization.Localization.GetText(975), TextSize, Offset / TextSize);
                ScoreBox = new StringInBox(Localization.Localization.GetText(976), TextSize, ScoreLength / TextSize);
                NameString = new StringInBox(Localization.Localization.GetText(977), TextSize, NMAELENgth / TextSize);
            }
            else
            {
                string U = thisentry.LBoard_Rank + "";
                // A rank of -1 is shown as a localized text instead of the number.
                if (thisentry.LBoard_Rank == -1)
                {
                    U = Localization.Localization.GetText(974);
                }
                Rank = new StringInBox(U, TextSize, Offset / TextSize);
                ScoreBox = new StringInBox(thisentry.Score + "", TextSize, ScoreLength / TextSize);
                if(thisentry.IsPlayer)
                {
                    thisentry.playerscstatus.Name = player.socialmanager.GetUser().GetMyDisplayNameAsString();
                }
                NameString = new StringInBox(thisentry.playerscstatus.Name + "", TextSize, NMAELENgth / TextSize);
                // Only data rows get a portrait; the heading row leaves it null, which the layout
                // and draw code check for.
                profileportrait = new ProfilePortrait(thisentry.playerscstatus.ProfileImage, 1.0f,false,-1);

                Rank.SetAllColours(0.2f, 0.0f, 0.0f);
                ScoreBox.SetAllColours(0.3f, 0.0f, 0.0f);
                NameString.SetAllColours(0.2f, 0.0f, 0.0f);

                // The tint set here replaces the one set just above, so the player's row is
                // coloured differently from the other rows.
                if (thisentry.IsPlayer)
                {
                    Rank.SetAllColours(0.0f, 0.2f, 0.0f);
                    ScoreBox.SetAllColours(0.0f, 0.3f, 0.0f);
                    NameString.SetAllColours(0.0f, 0.2f, 0.0f);

                }
                

                
            }
            //xlocs
            float XPointer = 20.0f;
            // Worked layout with a rank width of 70: rank at 100, score at 190, the portrait slot
            // starts at 360 and the name at 410. With the player's width of 170 these become 100,
            // 290, 460 and 510.
            float Xloc = 100.0f;
            Rank.vLocation.X = Xloc;
            Xloc += Offset + XPointer;

            ScoreBox.vLocation.X = Xloc;
            Xloc += ScoreLength + XPointer;
            if(profileportrait!=null)
            {
                // The portrait's Location is its centre, so half its scaled draw width is added to
                // make its left edge start at the slot.
                profileportrait.Location.X = Xloc + profileportrait.gameobject.DrawRect.Width*profileportrait.gameobject.scale*0.5f;
            }
            Xloc += 50.0f;

            NameString.vLocation.X = Xloc;
            Xloc += NMAELENgth + XPointer;



            // A blank string drawn 1040 wide acts as the row's background bar; its height is also
            // the row's tap height in UpdateLB_ENtry.
            LINE = new StringInBox(" ", TextSize, 1040.0f / TextSize);
            LINE.SetAlpha(0.4f);
        }
        /// <summary>
        /// A release tap counts when X is positive. Only its Y is checked, against half the bar
        /// height above and below the row's Y, so a tap anywhere across the width selects the row.
        /// </summary>
        public bool UpdateLB_ENtry(Player player, Vector2 Offset)
        {
            Offset += Location;

            if(player.player.touchinput.ReleaseTapArray[0].X>0.0f)
            {
                float Height = LINE.GetHeight();
                if(player.player.touchinput.ReleaseTapArray[0].Y>Offset.Y-Height*0.5f && player.player.touchinput.ReleaseTapArray[0].Y<Offset.Y+Height*0.5f)
                {
                    return true;
                }
            }
            return false;
        }
        public void DrawLB_ENtry(Vector2 Offset)
        {
            Offset += Location;

            // The bar is reset to black every frame before drawing; its 0.4 alpha from the
            // constructor is what keeps it translucent.
            LINE.SetAllColours(0.0f, 0.0f, 0.0f);
            LINE.DrawStringInBox(Offset);
            Rank.DrawStringInBox(Offset);
            ScoreBox.DrawStringInBox(Offset);
            NameString.DrawStringInBox(Offset);
            if(profileportrait!=null)
            {
                profileportrait.DrawProfilePortrait(Offset,AssetContainer.pointspritebatch03);
            }

        }
    }
}
