/*
 * Draws one of three banner regions from the Interiors texture, chosen from the event ID so that
 * consecutive events rotate through them, centred on its location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;


namespace DecksAndDungeons.Clan.ClanMainScreen
{
    //Draws the event image, and cycles through its iterations

    class FancyEventImage : GameObject
    {
        public FancyEventImage(int currentEventID) 
        {
            DrawRect = GetRectangleForCyclingImages(currentEventID);
            SetDrawOriginToCentre();
            scale = 1.5f *  Galvovio.ScreenRationReductionMultiplier.Y ;
            // This replaces the value set above, so the scale in use is 1.2 times the ultra-wide
            // multiplier.
            scale = 1.2f * Galvovio.UltraWideSreenDownardsMultiplier;
        }

        public  void UpdateFancyEventImage(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public  void DrawFancyEventImage( Vector2 offset)
        {
            Draw(AssetContainer.pointspritebatch03, AssetContainer.Interiors,offset);
        }

        Rectangle GetRectangleForCyclingImages(int currentEventID)
        {
            int eventTypes = 3;
            // ID 4 gives (4+1)%3 = 2, the region at y 1088, and ID 0 gives 1, the region at y
            // 1474. An ID below -1 gives a negative remainder and falls to the empty rectangle.
            int currentIterationOfEvent = (currentEventID + 1) % eventTypes;

            switch (currentIterationOfEvent)
            {
                case (0):
                    return new Rectangle(0, 1790, 512, 258);
               
                case (1):
                    return new Rectangle(0, 1474, 512, 258);
                
                case (2):
                    return new Rectangle(0, 1088, 512, 258);
                
                default:
                    return new Rectangle(0, 0, 0, 0);
                    
            }


        }
    }
}
