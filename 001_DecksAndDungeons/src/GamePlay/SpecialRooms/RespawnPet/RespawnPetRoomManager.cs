/*
 * Declares a room manager whose constructor, update and draw methods all have empty bodies, so
 * creating it or calling it has no effect.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Input;

namespace DecksAndDungeons.GamePlay.SpecialRooms.RespawnPet
{
    class RespawnPetRoomManager
    {

        public RespawnPetRoomManager()
        {

        }

        public void UpdateRespawnPetRoomManager()
        {

        }

        public void DrawRespawnPetRoomManager()
        {

        }

    }
}
