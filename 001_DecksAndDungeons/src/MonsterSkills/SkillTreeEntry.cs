/*
 * One row of the skill screen: a framed box with the skill's icon, name and level, plus an "Add
 * Point" button while the level is below 4. UpdateSkillEntry returns true on the frame a point is
 * added, after raising its own ThisLevel, and reports mouse hover through its out parameter; the
 * owning tree decides what the point means and calls DisableButton on every row. Drawing
 * highlights the box when it was hovered in the last update or is the controller selection.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.MonsterSkills;
using Microsoft.Xna.Framework.Graphics;


using GalvoVio.Input;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.MonstersKills
{
    class SkillTreeEntry
    {
        GameObjectNineSlice MainBG;
        /// <summary>
        /// Size of the frame and of the hover box, 400 by 80 before the height is scaled by the
        /// screen ratio in the hit tests.
        /// </summary>
        Vector2 VSCALE;
        public Vector2 Location;
        MonsterSkillIcon monsterskillicon;
        public int ThisLevel;

        TextButton button;

        string SkillName;
        bool MouseOver;
        bool ButtonDisbled;
        public SkillTreeEntry(PetSkill thisskill, int CurrentLevel)
        {
            ButtonDisbled = false;
            SkillName = PetSkillData.GetName(thisskill);

            MainBG = new GameObjectNineSlice(new Rectangle(13, 23, 9,9), 3, -1);
            MainBG.scale = RenderMath.GetPixelSizeBestMatch(1);


            monsterskillicon = new MonsterSkillIcon(thisskill);
            VSCALE = new Vector2(400, 80);
            monsterskillicon.vLocation.X =  -170;
            ThisLevel = CurrentLevel;
            // At level 4 or above no button is created, so button stays null and every later
            // button use is guarded.
            if (ThisLevel<4)
            {
                button = new TextButton("Add Point", 200);
                button.vLocation = new Vector2(50, 25);
                button.vLocation.Y = 15;
                button.vLocation.X = 120;


            }
            else
            {
                ButtonDisbled = true;
            }

            if (button != null)
            button.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm));

        }
        public void DisableButton()
        {
            ButtonDisbled = true;
            
        }
        public bool UpdateSkillEntry(float DeltaTime, Player player, Vector2 Offset, out bool _MouseOver, 
            bool IsControllerSelected)
        {
            _MouseOver = false;
            if (button!=null)
            if (!ButtonDisbled)
            {
                // Precedence groups the controller part as one term: a mouse press on the button
                // counts on its own, while the confirm press counts only with controller input
                // active and this row selected.
                if (button.UpdateTextButton(player,
                Offset + Location, DeltaTime
                , 0) || (GameFlags.IsUsingController && player.inputmap.PressedThisFrame[0]) && 
                    IsControllerSelected)
                {

                    ThisLevel++;
                  

                    // Returns before the hover test, so _MouseOver stays false on the frame a
                    // point is added.
                    return true;
                }
            }


            if (MathStuff.CheckPointCollision(true,
                     Location + Offset, 1,
                       VSCALE.X, VSCALE.Y*Galvovio.ScreenRatioUpwardsMultiplier.Y, GalvoVio.Input.MouseStatus.MousePosition))
            {
                _MouseOver = true;
                MouseOver = true;
            }

            // A tap released inside the row is moved far off-screen, which consumes it for any
            // later check of the same slot.
            if (MathStuff.CheckPointCollision(true,
                   Location + Offset, 1,
                     VSCALE.X, VSCALE.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y, player
                     .player.touchinput.ReleaseTapArray[0]))
            {
                player.player.touchinput.ReleaseTapArray[0] =
                    new Vector2(-1000, -1000);
            }
            return false;
        }
        public void DrawSkillEntry(Vector2 Offset, bool IsControllerSelected)
        {
            Offset += Location;
            if (GameFlags.IsUsingController)
            {
                if (!IsControllerSelected)
                {
                    // With a controller, hover from the mouse is ignored and the highlight follows
                    // the selection instead.
                    MouseOver = false;
                }
                else
                    MouseOver = true;
            }
            if (button!=null)
            if (GameFlags.IsUsingController && !ButtonDisbled)
            {
                if (IsControllerSelected)
                    button.MouseOver = true;
            }

            if (MouseOver)
            {
                MainBG.fAlpha = 1;
            }
            else
            {
                MainBG.fAlpha = 0.5f;
            }

           // Cleared after choosing the alpha, so the highlight needs a fresh hover detection in
           // the next update.
           MouseOver = false; 
            //draw the skillcons
            MainBG.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset,VSCALE);
            monsterskillicon.DrawMonsterSkillIcon(Offset);

            TextFunctions.DrawTextWithDropShadow(SkillName, 0.5f, Offset+new Vector2(-135,-25*Galvovio.ScreenRatioUpwardsMultiplier.Y), 
                Color.Gold, 1, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch03, true);
            TextFunctions.DrawTextWithDropShadow("LVL: " + ThisLevel.ToString(), 0.5f, Offset + new Vector2(-135, 0), 
                Color.Gold, 1, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch03, true);

            if (button!=null)
            if (!ButtonDisbled)
            {
                button.DrawTextButton(Offset, 1);
            }
        }
    }
}
