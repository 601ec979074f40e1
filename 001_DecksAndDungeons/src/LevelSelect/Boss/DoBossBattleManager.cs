/*
 * Gives the boss battle screen a constructor and per-frame update and draw entry points. All three
 * bodies are empty, so calling them changes no state and draws nothing.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.LevelSelect.Boss
{
    class DoBossBattleManager
    {
        public DoBossBattleManager()
        {

        }

        public void UpdateDoBossBattleManager()
        {
                     
        }

        public void DrawDoBossBattleManager()
        {

        }

      

    }
}
