/*
 * Owns five fog layers, indices 0 to 4, and passes recolouring, updates and draws to each of them
 * in order. The layer list is static, so every manager shares it, and each new manager replaces
 * the layers of all earlier ones. The draw overloads differ only in the batch and alpha multiplier
 * they pass. Only the parameterless overload honours additive mode.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.FileInOut;
using System.Collections.Generic;
using DecksAndDungeons;

namespace DecksAndDungeons.Fog
{
    internal class FogManager
    {
        static List<FogLayer> fogs;
        bool IsAdditive;
        public FogManager(bool HighRes=false)
        {
            fogs = new List<FogLayer>();
            fogs.Add(new FogLayer(0, HighRes));
            fogs.Add(new FogLayer(1, HighRes));
            fogs.Add(new FogLayer(2, HighRes));
            fogs.Add(new FogLayer(3, HighRes));
            fogs.Add(new FogLayer(4, HighRes));
        }

        /// <summary>
        /// The default alpha of 0.5 matches the alpha each layer starts with.
        /// </summary>
        public void OverrideFogColour(Vector3 NewCLr, float OverrideAlpha = 0.5f)
		{
			for (int i = 0; i < fogs.Count; i++)
            {
                fogs[i].SetAllColours(NewCLr);
                fogs[i].SetAlpha(OverrideAlpha);
            }
        }


        /// <summary>
        /// Sets full alpha on every layer. A later OverrideFogColour call replaces it with its own
        /// alpha, but IsAdditive stays set.
        /// </summary>
        public void SetForAdditive()
        {
            IsAdditive = true;
            for (int i = 0; i < fogs.Count; i++)
            {
                
                fogs[i].SetAlpha(1.0f);
            }
        }

        public void UpdateFogManager(float DeltaTime)
        {
            for (int i = 0; i < fogs.Count; i++)
            {
                // The scaled time drives both the colour fade and the drift of each layer, so
                // layers never see the real frame time.
                fogs[i].UpdateFogLayer(DeltaTime*0.4f);
            }
        }

        public void DrawFogManager()
        { 
            for (int i = 0; i < fogs.Count; i++)
            {
                if (IsAdditive)
                {
                    fogs[i].DrawFogLayer(AssetContainer.pointBlendBatch02, AssetContainer.Fog, 1);
                }
                else
                {
                    fogs[i].DrawFogLayer(AssetContainer.pointspritebatch, AssetContainer.Fog);
                }
            }
        }

        public void DrawFogManager(SpriteBatch spritebatch)
        {
            for (int i = 0; i < fogs.Count; i++)
            {
                // Draws at each layer's own alpha with a multiplier of 1, whatever IsAdditive
                // says.
                fogs[i].DrawFogLayer(spritebatch, AssetContainer.Fog);
            }
        }

        public void DrawFogManager(SpriteBatch spritebatch, float AlphaMult)
        {
            for (int i = 0; i < fogs.Count; i++)
            {
                fogs[i].DrawFogLayer(spritebatch, AssetContainer.Fog, AlphaMult);
            }
        }
        public void DrawFogManagerSnow(SpriteBatch spritebatch, float AlphaMult)
        {
            for (int i = 0; i < fogs.Count; i++)
            {
                // Writing fAlpha directly bypasses the zero-alpha skip in DrawFogLayer. The value
                // 1 stays set for later draws through the other overloads.
                fogs[i].fAlpha = 1.0f;
                fogs[i].DrawFogLayer(spritebatch, AssetContainer.Fog, AlphaMult);
            }
        }
    }
}
