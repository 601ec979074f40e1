/*
 * Shows the options for a monster in a pen: a 3D view of the monster plus sell, move and equip
 * panels. The panels sit at X -260, 0 and 260 around a group position of (512, 600). The group
 * slides in from the right as its lerp runs from 1 to 0, slides back out after LerpOff, and
 * UpdateExit reports when it is gone. Each update reads left/right controller input to pick a
 * panel and returns the chosen actions through out parameters; the return value is always false.
 */
using DecksAndDungeons.Collection;
using DecksAndDungeons.Overworld.OverworldSelection;
using DecksAndDungeons.PlayerDir.Mnstr;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Localization;

namespace DecksAndDungeons.Overworld.BuyMonsterPen.MonsterOptions
{
    class MonsterOptionsManager
    {
        private GameObjectNineSlice Franme;
        /// <summary>
        /// Vscale is the 800 × 260 area used to swallow release taps in update.
        /// </summary>
        private Vector2 Vscale;
        private LerpHandler_Float lerper;

        //3D Monster
        private bool IsSelectedMonster;

        //Three choices
        private MicroFrameAndButton SellMonster;
        private MicroFrameAndButton MoveMonster;
        private MicroFrameAndButton EquipMonster;

        private CollectedMonster collectedmonster;
        public Vector2 Location;

        private ButtonRepeater repeater;
        private int SelectedIndex; //0 = left, 1 middle, 2 right

        private bool IsLocked;

        public bool Exiting;

        public MonsterOptionsManager (int FreeMonsterPens, bool _IsSelectedMonster, Player player, MonsterPet monsterpet)
        {
            repeater = new ButtonRepeater();
            SelectedIndex = 0;

            collectedmonster = new CollectedMonster(monsterpet.monster, player, false, false, false, false, false, monsterpet.Skin, DebugFlags.IsPremiumPCVersion);
            collectedmonster.SetForSellAndMove(monsterpet.Level);


            lerper = new LerpHandler_Float();
            IsSelectedMonster = _IsSelectedMonster;

            Franme = new GameObjectNineSlice(new Rectangle(145, 650, 21, 21), 7, -1);
            Franme.scale = 3f;
            Vscale = new Vector2(800f, 260f);
            int sellvalue = monsterpet.GetSellValue();
            SellMonster = new MicroFrameAndButton(string.Format(Localization.GetText(236), "$", sellvalue), Localization.GetText(105), "Header");
            SellMonster.Location.Y = 15f;
            SellMonster.Location.X = -260f;
            Location = new Vector2(512f, 600f);


            // Selling is locked and dimmed while the EquipFreshMonster tutorial is active or until
            // tutorial flag 17 is complete.
            if (TutorialManager.ActiveTutorial == TutorialType.EquipFreshMonster || !PlayerDir.PStats.TutorialsComplete[17])
            {
                SellMonster.SetLocked();
                SellMonster.SetTextALpha(0.4f);
            }

            string MoveMonsterText = Localization.GetText(237);
            bool IsLockIt = false;
            // Moving needs an empty pen. With none, or during the EquipFreshMonster tutorial, the
            // panel is locked and shows the no-free-pens text.
            if (player.homelayout.GetEmptyMonsterPenLocations(player).Count == 0 || TutorialManager.ActiveTutorial == TutorialType.EquipFreshMonster)
            {
                IsLockIt = true;
                MoveMonsterText = Localization.GetText(238);
            }

            //238	No Free Pens
            //237	1 Free Pen Left
            //239	Move Monster
            MoveMonster = new MicroFrameAndButton(MoveMonsterText, Localization.GetText(239), "Header");
            MoveMonster.Location.Y = 15f;
            // An incomplete tutorial 17 also locks moving but leaves the label unchanged.
            if (IsLockIt || !PlayerDir.PStats.TutorialsComplete[17])
            {
                MoveMonster.SetLocked();
            }
            CheckEquip(IsSelectedMonster);

            // The lerp starts at 1, which puts the group 1024 to the right, and runs to 0.
            lerper.SetLerp(true, 1f, 0f, 3.5f, false);

            if (TutorialManager.ActiveTutorial == TutorialType.EquipFreshMonster)
            {
                MoveMonster.SetTextALpha(0.4f);
            }

            //Hi-Res Version

            if (DebugFlags.IsPremiumPCVersion)
            {
                Franme.scale = RenderMath.GetPixelSizeBestMatch(2f);
            }
        }
        /// <summary>
        /// Rebuilds the equip panel from scratch on each call, so calling it again switches between
        /// the equip wording and the already-selected wording. The already-selected version gets a
        /// green frame. It uses its parameter, not the field of the same name.
        /// </summary>
        public void CheckEquip(bool IsSelectedMonster)
        {
            string EquipMonsterText = Localization.GetText(240);
            string EquipMonsterButton = Localization.GetText(241);
            if (IsSelectedMonster)
            {
                EquipMonsterText = Localization.GetText(242); 
                EquipMonsterButton = Localization.GetText(243);
            }
            EquipMonster = new MicroFrameAndButton(EquipMonsterText, EquipMonsterButton, "Header");

            if (IsSelectedMonster)
            {
                EquipMonster.SetFrameGreen();
            }

            EquipMonster.Location.Y = 15f;
            EquipMonster.Location.X = 260f;
        }
        
        public bool UpdateMonsterOptionsManager (Player player, Vector2 Offset, float DeltaTime, out bool StartMovingMonster, out bool SellThisMonster, out bool EquipThisMonster)
        {
            
            // Only left and right are fed to the repeater; up and down are passed as false.
            DirectionPressed press;
            //Press button input check
            if (repeater.UpdateMenuRepeats(DeltaTime, out press, false,false ,(player.inputmap.HeldButtons[29] || player.inputmap.HeldButtons[34]), (player.inputmap.HeldButtons[30] || player.inputmap.HeldButtons[33]), false))
            {
                // Any repeat that is not Right counts as left and steps back with wrap, so 0 goes
                // to 2.
                if (press == DirectionPressed.Right)
                {
                    SelectedIndex++;
                    if (SelectedIndex > 2)
                    {
                        SelectedIndex = 0;
                    }
                }
                else
                {
                    SelectedIndex--;
                    if (SelectedIndex < 0)
                    {
                        SelectedIndex = 2;
                    }
                }
                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, 0f, 1f);
            }

            // StartMovingMonster is only ever set to true below, so it is cleared first; the other
            // two outs are assigned in both branches.
            StartMovingMonster = false;
            lerper.UpdateLerpHandler(DeltaTime);
            Offset += Location;
            Offset.X += lerper.Value * 1024f;
            // Each panel fires from its own click, or from confirm (PressedThisFrame[0]) while it
            // is the selected index; confirm with SelectedIndex 1 starts a move. Locked panels
            // never fire.
            if (SellMonster.UpdateMicroFrameAndButton(player, DeltaTime, Offset, player.inputmap.PressedThisFrame[0] && SelectedIndex == 0))
            {
                SellThisMonster = true;
            }
            else
            {
                SellThisMonster = false;
            }
            if (MoveMonster.UpdateMicroFrameAndButton(player, DeltaTime, Offset, (player.inputmap.PressedThisFrame[0] && SelectedIndex == 1)))
            {
                StartMovingMonster = true;
            }
            if (EquipMonster.UpdateMicroFrameAndButton(player, DeltaTime, Offset, (player.inputmap.PressedThisFrame[0] && SelectedIndex == 2)))
            {
                EquipThisMonster = true;
            }
            else
            {
                EquipThisMonster = false;
            }

            //Clear Touches on Stuff behind this
            if (player.player.touchinput.ReleaseTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, Offset, 1f, Vscale.X, Vscale.Y, player.player.touchinput.ReleaseTapArray[0]))
            {
                // A release tap inside the group's Vscale area is moved to (-1000, -1000), so
                // controls underneath do not act on the same tap. The X > 0 check skips taps with
                // non-positive X, including ones already moved off this way.
                player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1000f, -1000f);
            }

            return false;
        }
        public bool IsExiting()
        {
            return Exiting;
        }
        /// <summary>
        /// Advances the slide only while Exiting, and returns true once the value is exactly 1,
        /// with the group fully off to the right.
        /// </summary>
        public bool UpdateExit(float DeltaTime)
        {
            if (Exiting)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                return lerper.Value == 1f;
            }
            return false;
        }
        public void LerpOff()
        {
            // Skips when the lerp already targets 1, so repeated calls do not restart the exit
            // slide.
            if (lerper.TargetValue != 1f)
            {
                Exiting = true;
                lerper.SetLerp(false, 0f, 1f, 4f, true);
            }
        }
        public void DrawSellOrBuyButton(SpriteBatch spritebatch, Vector2 Offset)
        {
            Offset += Location;
            Offset.X += lerper.Value * 1024f;

            //IMPORTANT - DRAW NOTCH RIGHT
            if (GameFlags.HasNotch && GameFlags.IsNotchRight)
            {
                // With a notch on the right, the monster is drawn 450 to the left of the group
                // instead of 450 to the right.
                collectedmonster.DrawCollectedMonster(Offset + new Vector2(-450f, 0f));
            }
            else
            {
                collectedmonster.DrawCollectedMonster(Offset + new Vector2(450f, 0f));
            }

            SellMonster.DrawSellOrBuyButton(spritebatch, Offset, SelectedIndex == 0);
            MoveMonster.DrawSellOrBuyButton(spritebatch, Offset, SelectedIndex == 1);
            EquipMonster.DrawSellOrBuyButton(spritebatch, Offset, SelectedIndex == 2);
        }
    }
}
