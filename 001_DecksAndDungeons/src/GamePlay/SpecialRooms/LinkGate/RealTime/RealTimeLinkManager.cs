/*
 * Gives the link gate room its real-time update and draw hooks. The update is called at the start
 * of every room update, and the draw after the hero is drawn.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Lerp;

namespace DecksAndDungeons.GamePlay.SpecialRooms.LinkGate.RealTime
{
    class RealTimeLinkManager
    {
        public RealTimeLinkManager()
        {

        }

        public void UpdateRealTimeManager(Player player, float DeltaTime)
        {
            
        }

        public void DrawRealTimeManager()
        {
       
        }
    }
}
