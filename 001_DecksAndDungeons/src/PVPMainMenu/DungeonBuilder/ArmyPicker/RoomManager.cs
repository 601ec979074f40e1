/*
 * Runs one page ("room") of the army picker: eight slots in a 4×2 grid, filled at construction
 * from the UID list for that room. MonstersByRoom holds the UIDs assigned to one room, and the
 * caller passes the list of them into both the constructor and Update. Update reports actions
 * through its return value and out parameters: confirm pressed, add-room request, previous or next
 * page, and a UID removed when a filled slot is tapped. AddMonster fills the first free slot.
 * Buttons slide in from 1024 units to the right using lerpers, and the page slides in on creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

using GalvoVio;
using Localization = GalvoVio.Localization;
using DecksAndDungeons.Characters;

using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder.ArmyPicker
{
    class MonstersByRoom
    {
        public List<int> UID;
        public MonstersByRoom()
        {
            UID = new List<int>();
        }

        /// <summary>
        /// The loop runs backwards so that removing at i does not skip the next entry; every copy
        /// of the UID is removed.
        /// </summary>
        public void RemoveThis(int _UID)
        {
            for(int i = UID.Count-1; i >=0;i--)
            {
                if(UID[i]==_UID)
                {
                    UID.RemoveAt(i);
                }
            }
        }

        public void AddThis(int _UID)
        {
            // Duplicates are not checked here; RemoveThis removes all copies.
            UID.Add(_UID);
        }

        public bool GetHasThis(int _UID)
        {
            return UID.Contains(_UID);
        }
    }
    class RoomManager
    {
        
        List<ArmyMonsterIcon> GuysInThisRoom;
        Vector2 TopLeft;
        TextButton textbutton;
        TextButton AddRoom;
        LerpHandler_Float AddRoomLerper;
        LerpHandler_Float Buttonlerper;
        /// <summary>
        /// Counts the filled slots; it controls whether the add-room and confirm buttons slide in.
        /// </summary>
        int TotalInThisRoom;
        ScreenHeading SelectedArmy;
        public int RoomIndex;
        /// <summary>
        /// Slides the whole page from 1024 units to the right to 0; prev and next react only once
        /// it reaches 0.
        /// </summary>
        LerpHandler_Float LerpOnLerper;

        TextButton prev;
        TextButton Next;

        public RoomManager(int _RoomIndex, List<MonstersByRoom>rooms,Player player)
        {
            LerpOnLerper = new LerpHandler_Float();
            LerpOnLerper.SetLerp(true, 1f, 0f, 3f, false);
            RoomIndex = _RoomIndex;

            AddRoom = new TextButton(Localization.Localization.GetText(704), 150f);
            AddRoom.vLocation = new Vector2(900f, 300f);

            AddRoomLerper = new LerpHandler_Float();
            AddRoomLerper.SetLerp(true, 1f, 1f, 3f, false);

            GuysInThisRoom = new List<ArmyMonsterIcon>();

            int X = 0;
            int Y = 0;
            // Slots fill left to right and wrap after four, for two rows. Slot 5 gets X = 1, Y =
            // 1, so its position is (70, 70 × ratio + 40).
            for (int i = 0; i < 8; i++)
            {
                // CharacterType.Count with UID −1 marks an empty slot; AddMonster looks for this
                // marker.
                GuysInThisRoom.Add(new ArmyMonsterIcon(CharacterType.Count, 0, -1,2f, true));
                GuysInThisRoom[i].Location = new Vector2(X * 70, Y * 70* Galvovio.ScreenRatioUpwardsMultiplier.Y);
                GuysInThisRoom[i].Location.Y += 40f;
                X++;
                if(X > 3)
                {
                    X = 0;
                    Y++;
                }
            }

            
            float XB = 550f;
            textbutton = new TextButton(Localization.Localization.GetText(705), 300f);
            textbutton.vLocation = new Vector2(XB+105f, 700f);
            TopLeft = new Vector2(550f,300f);

            Buttonlerper = new LerpHandler_Float();
            Buttonlerper.SetLerp(true, 1f, 1f, 3f, false);

            TotalInThisRoom = 0;
            // The room's i-th UID goes into slot i, so the room list is expected to hold at most
            // eight UIDs. A UID with no matching pet leaves its slot empty and is not counted.
            for(int i = 0; i < rooms[RoomIndex].UID.Count;i++)
            {
                for(int j = 0; j < player.petmonsters.pets.Count;j++)
                {
                    if(player.petmonsters.pets[j].UID == rooms[RoomIndex].UID[i])
                    {
                        TotalInThisRoom++;
                        GuysInThisRoom[i].ForceMonster(rooms[RoomIndex].UID[i], player.petmonsters.pets[j].monster, player.petmonsters.pets[j].Skin);
                    }
                }
            }

            if(TotalInThisRoom>0)
            {
                // The confirm button slides in at once only when the room starts out non-empty.
                Buttonlerper.SetLerp(false, 1f, 0f, 3f, true);
            }

            SelectedArmy = new ScreenHeading(Localization.Localization.GetText(706), 300f, false);
            SelectedArmy.vLocation = new Vector2(105f, -45f);

            // Prev exists only after the first room, and Next only when a later room exists; they
            // sit 120 and 240 units below the add-room button.
            if(RoomIndex>0)
            {
                prev = new TextButton(Localization.Localization.GetText(707),150f);
                prev.vLocation = AddRoom.vLocation;
                prev.vLocation.Y += 120f;
            }
            if(RoomIndex < rooms.Count-1)
            {
                Next = new TextButton(Localization.Localization.GetText(132), 150f);
                Next.vLocation = AddRoom.vLocation;
                Next.vLocation.Y += 120f;
                Next.vLocation.Y += 120f;
            }
            // From the third room on, the add-room button is removed, so no further rooms can be
            // added from there.
            if(_RoomIndex>1)
            {
                AddRoom = null;
            }
        }

        public bool UpdateRoomManager(Player player, float DeltaTime,out bool AddExtraRoom,out int UnselectedThisUID,List<MonstersByRoom>RoomContenets,out bool PreviosuRoom, out bool NextRoom)
        {
            bool Anythinginanyrooms = false;
            for(int i = 0; i < RoomContenets.Count;i++)
            {
                if(RoomContenets[i].UID.Count > 0)
                {
                    Anythinginanyrooms = true;
                }
            }

            // When every room is empty, the confirm button slides back out.
            if(!Anythinginanyrooms)
            {
                if (Buttonlerper.TargetValue != 1f)
                {
                    Buttonlerper.SetLerp(false, 1f, 1f, 3f, true);
                }
            }

            bool Clicked = false;
            PreviosuRoom = false;
            NextRoom = false;

            LerpOnLerper.UpdateLerpHandler(DeltaTime);
            UnselectedThisUID = -1;
            AddExtraRoom = false;

            // The add-room button slides in while this room has monsters and slides out when it is
            // empty.
            if (TotalInThisRoom > 0)
            {
                if (AddRoomLerper.TargetValue != 0f)
                {
                    AddRoomLerper.SetLerp(false, 1f, 0f, 3f, true);
                }
            }
            else
            {
                if (AddRoomLerper.TargetValue != 1f)
                {
                    AddRoomLerper.SetLerp(false, 0f, 1f, 3f, true);
                }
            }

            // A page change returns at once, skipping the rest of the update, including slot
            // removal, so only one action happens per frame.
            if (prev != null)
            {
                if (LerpOnLerper.Value == 0f)
                {
                    if (prev.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                    {
                        PreviosuRoom = true;
                        return false;
                    }
                }
            }
            if (Next != null)
            {
                if (LerpOnLerper.Value == 0f)
                {
                    if (Next.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                    {
                        NextRoom = true;
                        return false;
                    }
                }
            }

            AddRoomLerper.UpdateLerpHandler(DeltaTime);
            if (AddRoomLerper.IsComplete())
            {
                if (TotalInThisRoom > 0)
                {
                    // Rooms can be added only from the last room, the one with no Next button.
                    if (Next == null)
                    {
                        if (AddRoom != null)
                        {
                            if (AddRoom.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                            {
                                AddExtraRoom = true;
                            }
                        }
                    }
                }
            }

            Buttonlerper.UpdateLerpHandler(DeltaTime);

            
            if (Buttonlerper.Value == 0f)
            {
                // An empty room can still confirm, but only if it is not the first room.
                if (TotalInThisRoom > 0 || RoomIndex>0)
                {
                    if (textbutton.UpdateTextButton(player,Vector2.Zero,DeltaTime))
                    {
                        Clicked = true;
                    }
                }

            }

            for (int i = 0; i < GuysInThisRoom.Count;i++)
            {
                if (GuysInThisRoom[i].UpdateArmyMonsterIcon(player,TopLeft,DeltaTime))
                {
                    // Only the first tapped filled slot each frame is removed; its UID goes back
                    // through UnselectedThisUID so the caller can act on it.
                    if (UnselectedThisUID == -1)
                    {
                        // An empty slot's UID of −1 is not found in the room list, so tapping an
                        // empty slot changes nothing.
                        if (RoomContenets[RoomIndex].GetHasThis(GuysInThisRoom[i].UID))
                        {
                            RoomContenets[RoomIndex].RemoveThis(GuysInThisRoom[i].UID);
                            UnselectedThisUID = GuysInThisRoom[i].UID;
                            TotalInThisRoom--;
                            GuysInThisRoom[i].RemoveEntry();
                        }
                    }
                }
            }

            textbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime);
            return Clicked;
        }

        /// <summary>
        /// Claims the first slot that is empty and not already animating, and returns false when
        /// all eight are taken; it does not change the MonstersByRoom lists.
        /// </summary>
        public bool AddMonster(int UID, Player player, Vector2 Location)
        {
            for(int i = 0; i < GuysInThisRoom.Count;i++)
            {
                if (GuysInThisRoom[i].characterType == CharacterType.Count && !GuysInThisRoom[i].HasLerper)
                {
                    GuysInThisRoom[i].AddLerper(UID, player, Location, player.petmonsters.GetThisMonsterPetByUID(UID).Skin);
                    TotalInThisRoom++;
                    if (Buttonlerper.TargetValue == 1f)
                    {
                        Buttonlerper.SetLerp(false, 1f, 0f, 3f, true);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches every room, not only this one.
        /// </summary>
        public bool HasThisUIDOnAnyPage(int _UID,List<MonstersByRoom> rooms)
        {
            for(int i = 0; i < rooms.Count;i++)
            {
                if(rooms[i].GetHasThis(_UID))
                {
                    return true;
                }
            }

            return false;
        }


        public void DrawRoomManager(Vector2 Offset)
        {
            // The page slide is added to the caller's offset before anything is drawn.
            Offset.X += LerpOnLerper.Value* 1024f;
            for(int i = 0; i < GuysInThisRoom.Count;i++)
            {
                GuysInThisRoom[i].DrawArmyMonsterIcon(TopLeft + Offset);
            }

            SelectedArmy.DrawScreenHeading(TopLeft+Offset,1f);
            textbutton.DrawTextButton(Offset + new Vector2(Buttonlerper.Value * 1024f,0f), 1f);

            if (Next == null)
            {
                if (AddRoom != null)
                {
                    AddRoom.DrawTextButton(Offset + new Vector2(AddRoomLerper.Value * 1024f, 0f), 1f);
                }
            }

            if (prev != null)
            {
                prev.DrawTextButton(Offset, 1f);
            }

            if (Next != null)
            {
                Next.DrawTextButton(Offset, 1f);
            }
        }
    }
}
