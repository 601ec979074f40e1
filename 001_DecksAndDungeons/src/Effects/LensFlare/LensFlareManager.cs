/*
 * Keeps flares in the order they were added and updates or draws each of them in that order once
 * per call. Flares are only ever added, never removed.
 */
using System.Collections.Generic;

namespace DecksAndDungeons.Effects.LensFlare
{
    class LensFlareManager
    {
        private List<Flare> flares;

        public LensFlareManager()
        {
            this.flares = new List<Flare>();
        }

        public void AddLensFlare(Flare flare)
        {
            flares.Add(flare);
        }

        public void UpdateLensFlareManager(float DeltaTime)
        {
            for (int i = 0; i < flares.Count; i++)
            {
                flares[i].UpdateFlare();
            }
        }

        public void DrawLensFlareManager()
        {
            for (int i = 0; i < flares.Count; i++)
            {
                flares[i].DrawFlare();
            }
        }

    }
}
