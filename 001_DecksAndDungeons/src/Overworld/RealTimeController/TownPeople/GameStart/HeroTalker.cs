/*
 * Wraps a hero speech bubble that plays a list of lines in order, or one given line, and reports
 * when the player has confirmed past the last of them.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DecksAndDungeons.Overworld.RealTimeController.TownPeople.GameStart
{
    class HeroTalker
    {
        public CharacterAndTextManager character;

        List<string> thingstosay;
        int SayThisIndex = 0;
        /// <summary>
        /// When the list is null, SAYTHisNow is the only text; otherwise the first list entry is
        /// shown. A non-null list must therefore hold at least one line, or the read at index 0
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public HeroTalker(List<string> _thingstosay, string SAYTHisNow = "")
        {
            thingstosay = _thingstosay;
            SayThisIndex = 0;

            if(thingstosay == null)
            {
                character = new CharacterAndTextManager(CharacterType.Hero, SAYTHisNow, 0.3f);
            }
            else
            {
                character = new CharacterAndTextManager(CharacterType.Hero, thingstosay[SayThisIndex], 0.3f);
            }
          
            

        }

        public bool UpdateHeroTalker(float DeltaTime, bool PressedConfirm)
        {
            if (PressedConfirm)
            {
                if (character.TryToCompleteParagraphe() == true)
                {
                    SayThisIndex++;
                    if (thingstosay != null && SayThisIndex < thingstosay.Count)
                    {
                        character.StartNewTextBox(thingstosay[SayThisIndex], -1f, false);
                    }
                    else
                    {

                        return true;
                    }
                }

            }
            character.UpdateCharacterAndTextManager(DeltaTime);
            return false;
        }

        public void DrawHeroTalker(Vector2 vLocation, float scale)
        {
            // The character scale follows the current world scale in
            // Galvovio.WorldOriginandScale.Z, and the world position is translated to screen space
            // before drawing.
            character.simplecharacterrenderer.scale = Galvovio.WorldOriginandScale.Z;
            character.DrawCharacterAndTextManager(RenderMath.TranslateWorldSpaceToScreenSpace(vLocation), AssetContainer.pointspritebatch03, true);
        }
    }
}
