/*
 * An overlay for choosing which pet monster to share with friends. An ArmyRibbon lists the
 * player's pets. Picking one builds its payload, then shows either an already-shared message, when
 * the payload equals the last upload, or stats text with a share button, storing the payload in
 * player.livestats.UploadPayload. Pressing share hands control to UploadYouMonsterWait, which
 * performs the upload and takes all input and drawing until it finishes.
 * UpdateUpdateYourMonsterManager returns true only when this overlay's close button is pressed,
 * and FriendMonsterManager then discards the overlay.
 */
using System;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder.ArmyPicker;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Localization = GalvoVio.Localization;

namespace DecksAndDungeons.FriendMonster.UpdateYourMonster
{
    internal class UpdateYourMonsterManager
    {
        /// <summary>
        /// Rebuilt on every pick with a different source rectangle, so the frame's look changes
        /// once a monster is chosen.
        /// </summary>
        GameObjectNineSlice Frame;

        /// <summary>
        /// Slides the frame, text, icon and share button horizontally by Value times the screen
        /// width. CloseLerpe moves the ribbon vertically by -1000 * Value and the close button
        /// horizontally.
        /// </summary>
        LerpHandler_Float lerper;

        CloseButton close;
        ArmyRibbon armyribbon;
        ArmyMonsterIcon SelectedMonster;
        SimpleTextHandler text;
        TextButton sharenow;

        int ArraySelection;

        LerpHandler_Float CloseLerpe;


        string Payload;

        /// <summary>
        /// While non-null, the wait screen replaces all update and draw work of this overlay.
        /// </summary>
        UploadYouMonsterWait updateyoumonster;

        public UpdateYourMonsterManager(Player player)
        {
            close = new CloseButton();

            // 3 * 7 gives a 21-pixel square source, matching the 7 passed as the slice size.
            Rectangle Patch = new Rectangle(167, 650, 3 * 7, 3 * 7);
            Frame = new GameObjectNineSlice(Patch, 7, -1);
            Frame.scale = 2;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3);

            CloseLerpe = new LerpHandler_Float();
            CloseLerpe.SetLerp(true, 1, 0, 3);




            armyribbon = new ArmyRibbon(player,true);



            //TextBox
            text = new SimpleTextHandler(Localization.Localization.GetText(1291),false, 0.83984375f, 3);
            text.paragraph.linemaker.SetAllColours(ColourData.Gold);

            

            // Moves the ribbon down 100 from its default placement.
            armyribbon.Offset.Y = 100;
        }
        public bool UpdateUpdateYourMonsterManager(float DeltaTime,Player player)
        {
            if(updateyoumonster!=null)
            {
                // The wait returns true only when it is closed after a failure. The slides then
                // restart and this overlay resumes. After a success the wait changes the game
                // state itself and keeps returning false.
                if(updateyoumonster.UpdateUploadYouMonsterWait(player,DeltaTime))
                {
                    lerper.SetLerp(true, 1, 0, 3,true);
                    CloseLerpe.SetLerp(true, 1, 0, 3,true);
                    updateyoumonster = null;
                }

                return false;
            }



            CloseLerpe.UpdateLerpHandler(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);

            // -1 means no pet was picked this frame. Any index of 0 or more is used directly into
            // player.petmonsters.pets.
            int selectedarmy = armyribbon.UpdateArmyRibbon(player, DeltaTime);
            if (selectedarmy > -1)
            {
                SelectedMonster = new ArmyMonsterIcon(player.petmonsters.pets[selectedarmy].monster,player.petmonsters.pets[selectedarmy].Skin,player.petmonsters.pets[selectedarmy].UID,2,true,player.petmonsters.pets[selectedarmy].Level);


                MNSTLVL stats = lvlsim.GetMonsterStats(player.petmonsters.pets[selectedarmy].monster, player.petmonsters.pets[selectedarmy].Level);
                string PayLoad = FriendMonsterSerializer.GetFriendMonsterSerializer(player.petmonsters.pets[selectedarmy].monster, player.petmonsters.pets[selectedarmy].Level, player.petmonsters.pets[selectedarmy].Skin);

                // Picking the monster already shared shows the already-shared text and removes the
                // share button, so the same payload cannot be uploaded twice in a row.
                if(PayLoad== player.friendmonsterinfo.LastMonsterUploadPayLoad)
                {
                    
                    text = new SimpleTextHandler(Localization.Localization.GetText(1289), false, 0.83984375f, 3);
                    text.paragraph.linemaker.SetAllColours(ColourData.Gold);

                    Rectangle Patch = new Rectangle(101, 650, 3 * 7, 3 * 7);
                    Frame = new GameObjectNineSlice(Patch, 7, -1);
                    Frame.scale = 2;

                    sharenow = null;

                }
                else
                {
                    // UploadYouMonsterWait copies this value into LastMonsterUploadPayLoad on
                    // success, so it must be set before share is pressed.
                    player.livestats.UploadPayload = PayLoad;
                    ArraySelection = selectedarmy;

                    sharenow = new TextButton(Localization.Localization.GetText(717), 150);
                    sharenow.vLocation = new Vector2(850, 650);


                    // Title, name, HP and damage lines are joined with '~' separators.
                    string Pasting = Localization.Localization.GetText(1290) + "~" + Localization.Localization.GetText(977) + ": " + EnemyData.GetEnemyDisplayName(player.petmonsters.pets[selectedarmy].monster) + "~";
                    // Math.Round uses banker's rounding by default, so an HP of 12.5 shows as 12
                    // and 13.5 shows as 14.
                    Pasting += string.Format(Localization.Localization.GetText(144), Math.Round(stats.HP)) + "~";
                    Pasting += string.Format(Localization.Localization.GetText(654), Math.Round(stats.Damage));

                    text = new SimpleTextHandler(Pasting, false, 0.83984375f, 3);
                    text.paragraph.linemaker.SetAllColours(ColourData.Gold);


                    Rectangle Patch = new Rectangle(101, 650, 3 * 7, 3 * 7);
                    Frame = new GameObjectNineSlice(Patch, 7, -1);
                    Frame.scale = 2;
                }
                


            }

            if(sharenow!=null)
            {
                if(sharenow.UpdateTextButton(player,Vector2.Zero,DeltaTime))
                {
                    // Creating the wait sends the upload from its constructor. Returning right
                    // away skips the close check for this frame.
                    updateyoumonster = new UploadYouMonsterWait(player, Payload);
                    return false;
                }

            }

            text.UpdateSimpleTextHandler(DeltaTime);

            // Close input is accepted only after the close button has fully slid in.
            if (CloseLerpe.Value == 0)
            {
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    return true;
                }
            }


            return false;
        }
        public void DrawUpdateYourMonsterManager()
        {
            if(updateyoumonster!=null)
            {
                updateyoumonster.DrawUploadYouMonsterWait();
            }
            else
            {
                float Lerper = lerper.Value;



                // The frame, text, icon and share button all share this offset, so they slide as
                // one block.
                Vector2 flyofflocation = new Vector2(Lerper * Galvovio.defaultScreenWidth, 0);
                armyribbon.DrawArmyRibbon(new Vector2(0, CloseLerpe.Value * -1000));

                Frame.vLocation = new Vector2(Galvovio.defaultScreenWidth / 2, 550);

                float MaxSize = 900;
                Frame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, flyofflocation, new Vector2(MaxSize, 300));


                // Positioned relative to the frame centre passed in on the next line, near the
                // frame's top-left.
                text.Location = new Vector2(-430, -140);
                text.DrawSimpleTextHandler(Frame.vLocation + flyofflocation, 1,true);

                close.DrawCloseButton(new Vector2(CloseLerpe.Value * 1000, 0));


                if (SelectedMonster != null)
                {
                    // The icon sits 40 below the frame centre and moves with the same slide
                    // offset.
                    SelectedMonster.DrawArmyMonsterIcon(Frame.vLocation + flyofflocation + new Vector2(0, 40));
                }

                if(sharenow != null)
                {
                    sharenow.DrawTextButton(flyofflocation);
                }
            }
        }
    }
}
