/*
 * Runs the army picking screen: a ribbon of the player's pet monsters above a paged room editor,
 * where each page holds the monsters for one room. RoomContenets is the shared record of every
 * page, and RoomManager is rebuilt from it whenever the page changes, so picks survive paging.
 * Tapping a ribbon monster flies it into the current page and disables it in the ribbon; a removal
 * re-enables it. Finishing copies the pages into the player's temporary PVP state, while the close
 * button slides out without copying them.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using GalvoVio;
using Localization = GalvoVio.Localization;
using System.Collections.Generic;
namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder.ArmyPicker
{
    class ArmyPickerManager
    {
        ArmyRibbon Ribbon;
        CharacterAndTextManager characterandtext;
        RoomManager roommanager;
        CloseButton close;
        LerpHandler_Float lerper;
       
        bool Exiting;
        /// <summary>
        /// One entry per room page, indexed by RoomManager.RoomIndex; starts with a single empty
        /// room.
        /// </summary>
        List<MonstersByRoom> RoomContenets;
        ScreenHeading YourMonsters;
        public ArmyPickerManager(Player player)
        {
            YourMonsters = new ScreenHeading(Localization.Localization.GetText(702), 550, false);
            YourMonsters.vLocation = new Vector2(300, 40);


            RoomContenets = new List<MonstersByRoom>();
            RoomContenets.Add(new MonstersByRoom());
          
            lerper = new LerpHandler_Float();
          
            close = new CloseButton();
            Ribbon = new ArmyRibbon(player,false);
            roommanager = new RoomManager(0, RoomContenets, player);

            characterandtext = new CharacterAndTextManager(Characters.CharacterType.PVPKnight, Localization.Localization.GetText(703), 0.3f);
        }

        
        /// <returns> Returns true if its done with this</returns>
        public bool UpdateArmyPickerManager(Player player, float DeltaTime)
        {

            lerper.UpdateLerpHandler(DeltaTime);
            if(Exiting==false)
            {
                // Index into player.petmonsters.pets of the tapped ribbon monster, or -1 when none
                // was tapped.
                int Added = Ribbon.UpdateArmyRibbon(player, DeltaTime);

                // Adding new monsters
                if (Added > -1)
                {
                    // A monster's UID may sit on only one page, so tapping a monster already
                    // placed does nothing.
                    if(!roommanager.HasThisUIDOnAnyPage(player.petmonsters.pets[Added].UID,RoomContenets))
                    {
                      // The ribbon entry's position is the fly-in start point. The UID is recorded
                      // and the ribbon entry disabled only when the room manager accepts the
                      // monster.
                      if(roommanager.AddMonster(player.petmonsters.pets[Added].UID, player, Ribbon.GetLocation(Added)))
                        {
                            RoomContenets[roommanager.RoomIndex].AddThis(player.petmonsters.pets[Added].UID);

                            Ribbon.DisableThis(Added);

                        }
                    
                    }
                }
               

                characterandtext.UpdateCharacterAndTextManager(DeltaTime, true);
                
                    

                if (roommanager.UpdateRoomManager(player, DeltaTime, out bool hasmadenew, out int Removed, RoomContenets, out bool Back, out bool Next))
                {
                    // The finished pages are copied into the temporary PVP state before the
                    // slide-out starts.
                    player.pvpstuff.temp_Cstate.SetMonsters(RoomContenets,player);
                    lerper.SetLerp(true, 0, 1, 3,true);
                    Exiting = true;
                }
                // Only one page change is applied per frame: a new page first, then Back, then
                // Next.
                if (hasmadenew)
                {
                    RoomContenets.Add(new MonstersByRoom());
                    // The new page is the last one, at index Count - 1.
                    roommanager = new RoomManager(RoomContenets.Count - 1, RoomContenets, player);
                }
                else if (Back)
                {
                    roommanager = new RoomManager(roommanager.RoomIndex - 1, RoomContenets, player);
                    
                }
                else if (Next)
                {
                    roommanager = new RoomManager(roommanager.RoomIndex + 1, RoomContenets, player);
                }

                if (Removed > -1)
                {
                    Ribbon.ReActivateMonster(Removed);
                }
                

                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    // A lerp value of 0 means no exit has started, so repeated close taps do not
                    // restart it.
                    if (lerper.Value == 0)
                    {
                        lerper.SetLerp(true, 0, 1, 3,true);
                        Exiting = true;
                    }
                }


                
            }
            // Done only once the slide-out lerp reaches 1.
            if (Exiting && lerper.Value==1)
            {
                return true;
            }
            


            return false;
        }

        public void DrawArmyPickerManager()
        {

            // As the exit lerp rises from 0 to 1, the heading and ribbon slide up by up to 800 and
            // the character slides left by the same amount. The room editor slides right by 800,
            // and the close button stays put.
            YourMonsters.DrawScreenHeading(new Vector2(0, lerper.Value * -800),1);

            Ribbon.DrawArmyRibbon(new Vector2(0, lerper.Value * -800));
            characterandtext.DrawCharacterAndTextManager(new Vector2(100+lerper.Value*-800,650), AssetContainer.pointspritebatch03);
            roommanager.DrawRoomManager(new Vector2(lerper.Value*800,0));
            close.DrawCloseButton(Vector2.Zero);
        }


    }
}
