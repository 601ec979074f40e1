/*
 * Builds the scrollable list of friend monsters. The player's own uploaded monster comes first,
 * followed by each stored friend monster whose PIXID matches a connected friend. With no upload it
 * shows a prompt and a button instead. Update returns true when the caller should open the upload
 * overlay. Pressing a friend row collects the daily check-in, stores that friend's monster in
 * livestats, and starts either a boss start or a normal level. Once bosstart exists it takes all
 * update input and is drawn on top.
 */
using System.Collections.Generic;
using DecksAndDungeons.FriendMonster.BossStart;
using DecksAndDungeons.FriendMonster.FriendTable;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using GalvoVio;
using Localization = GalvoVio.Localization;

namespace DecksAndDungeons.FriendMonster
{
    internal class MonsterPickerDisplay
    {
        /// <summary>
        /// Rows in display order. Row positions depend on their index, and MinDrag comes from the
        /// last row.
        /// </summary>
        List<FriendRow> friendrows;

        SimpleTextBox tbox;
        TextButton textbutton;

        /// <summary>
        /// Only Y changes; it is clamped between MinDrag and 0 by the spring drag.
        /// </summary>
        Vector2 DragOffset = Vector2.Zero;

        BlackOut blackout;

        /// <summary>
        /// The most negative scroll offset allowed; 0 when every row fits, which turns dragging
        /// off.
        /// </summary>
        float MinDrag;

        /// <summary>
        /// Public because FriendMonsterManager hides and disables its close button while this is
        /// non-null.
        /// </summary>
        public BossStartMaager bosstart;

        bool HasBossBattle = false;
        public MonsterPickerDisplay(Player player,bool IsOldFriends)
        {
            // Read once, so a change to the selected dungeon after construction is not picked up.
            HasBossBattle = player.stats.GetBossBlocking(GameFlags.SelectedDungeon);

            friendrows = new List<FriendRow>();

            blackout = new BlackOut(140);

            // In this branch friendrows stays empty and MinDrag stays 0, so only the prompt and
            // its button are active.
            if(player.friendmonsterinfo.LastMonsterUploadPayLoad=="")
            {
                textbutton = new TextButton(Localization.Localization.GetText(1283), 150);
                textbutton.vLocation = new Vector2(Galvovio.defaultScreenWidth / 2, 500);

                tbox = new SimpleTextBox(Localization.Localization.GetText(1285), 600, true, 3, true);
                tbox.Location = new Vector2(Galvovio.defaultScreenWidth / 2, 300);
            }
            else
            {
                //Your one
                if (player.friendmonsterinfo.LastMonsterUploadPayLoad != "")
                {

                    Characters.CharacterType monster;
                    int LevelOfMonster;
                    int skin;
                    bool useless;
                    // The NeedToUpdate result is ignored; the row is built from whatever fields
                    // parsed.
                    FriendMonsterSerializer.DeserializeMonster(player.friendmonsterinfo.LastMonsterUploadPayLoad,out monster,out LevelOfMonster,out skin,out useless);


                    


                    // Added before any friend, so the player's own row is always at index 0.
                    FriendRow Row = new FriendRow("You",monster, skin, LevelOfMonster,"NA",true,false);
                    friendrows.Add(Row);
                }

                for (int i = 0; i < player.friendmonsterinfo.friendmonsters.Count; i++)
                {
                    
                    bool EVen;
                    // Friend monsters whose PIXID is not found among connected friends are left
                    // out.
                    BrasaVel.Friends.ConnectedPlayer connectedfriend = player.socialmanager.GetUser().GetFriendByUID(player.friendmonsterinfo.friendmonsters[i].PIXID,out EVen);
                    if(EVen)
                    {
                        FriendRow Row = new FriendRow(connectedfriend.socialdata.PrimaryDisplayName , player.friendmonsterinfo.friendmonsters[i].thismonster, player.friendmonsterinfo.friendmonsters[i].SKin, player.friendmonsterinfo.friendmonsters[i].Level, player.friendmonsterinfo.friendmonsters[i].PIXID,false,IsOldFriends);
                        friendrows.Add(Row);
                    }
                }


                for (int i = 0; i < friendrows.Count; i++)
                {
                    // y = 100 + 110 * (i + 1) * ratio. With a ratio of 1, the rows sit at 210,
                    // 320, 430 and so on.
                    friendrows[i].Location = new Vector2(Galvovio.defaultScreenWidth/2, 100 + (110*(i + 1)*GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y));

                    

                }

                // The list can only be empty in the other branch, because the own row is added
                // here. For six rows at ratio 1: the last y is 760, 760 - 650 = 110, negated to
                // -110. For four rows: 540 - 650 = -110, negated to 110, then clamped to 0.
                MinDrag = friendrows[friendrows.Count - 1].Location.Y - 650;
                MinDrag *= -1;
                if (MinDrag > 0)
                {
                    MinDrag = 0;
                }



            }
        }

        

        /// <summary>
        /// Returns true only for the upload prompt button or the player's own row. A friend-row
        /// press starts play as a side effect and returns false.
        /// </summary>
        public bool UpdateMonsterPickerDisplay(Player player, float DeltaTime)
        {
            if (bosstart != null)
            {
                bosstart.UpdateBossStartMaager(player, DeltaTime);
            }
            else
            {
                if (tbox != null)
                {
                    tbox.UpdateSimpleTextBox(DeltaTime, player);


                    // textbutton is created together with tbox, so it is non-null here.
                    if (textbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                    {
                        return true;
                    }
                }

                if (MinDrag != 0)
                {
                    // The returned amount is added to DragOffset.Y, and MinDrag and 0 are passed
                    // as the limits.
                    DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 100, MinDrag, 0, DragOffset.Y);
                }




                //Dragging

                for (int i = 0; i < friendrows.Count; i++)
                {

                    if (friendrows[i].UpdateFriendRow(DragOffset, player, DeltaTime))
                    {
                        if(friendrows[i].IsYou)
                        {
                            return true;
                        }

                        //Was button click
                        if (player.friendmonsterinfo.dailychekin.TryToCollect(Game1.timemanager, true))
                        {
                            FriendMnsr friendmonster = new FriendMnsr();
                            friendmonster.DisplayNameOfFriend = friendrows[i].DisaplyName;
                            friendmonster.Level = friendrows[i].Level;
                            friendmonster.SKIN = friendrows[i].SKIN;
                            friendmonster.monster = friendrows[i].monster;
                            friendmonster.PIXID = friendrows[i].FriendPIXID;
                            // The chosen monster is stored before the boss start or level begins.
                            player.livestats.SetFriendMonster(friendmonster);

                            if(HasBossBattle)
                            {
                                // From here on Update only drives the boss start and the rows stop
                                // taking input.
                                bosstart = new BossStartMaager(player);
                            }
                            else
                            {
                                LevelSelect.LevelSelectManager.TryAndStartNormalLevel(player, false);
                            }
                            
                        }
                    }
                }
            }




            return false;
        }
        public void DrawMonsterPickerDisplay()
        {

            if(tbox != null)
            {
                tbox.DrawSimpleTextBox(Vector2.Zero);
                // The button slides with the text box, offset by 1000 times its lerp value.
                textbutton.DrawTextButton(new Vector2(tbox.lerpontoscreen.Value * 1000, 0));
            }




            for (int i = 0; i < friendrows.Count; i++)
            {
                friendrows[i].DrawFriendRow(DragOffset);
            }
            // Alpha is reset to 0.7 on every draw, so any fade applied elsewhere is overwritten.
            blackout.fAlpha = 0.7f;
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch);





            if (bosstart != null)
            {
                bosstart.DrawBossStartMaager();
            }





        }
    }
}
