/*
 * Connects the game to the SpringUI panels. The constructor initialises them with the player's
 * social manager and registers CloudSaveUtil's get and load methods as cloud-save callbacks. Each
 * update forwards input and reports when the UI has closed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Spring.UI;
using Spring.Data;


namespace DecksAndDungeons.SpringUI
{
    class SpringUIManager
    {
        public SpringUIManager(Player player)
        {
            SpringUI_Main.Instance.InitPanels(player.socialmanager);

            DecksAndDungeons.Utils.CloudSaveUtil.REF_player = player;
            SpringUI_Main.SetCloudSaveInformation(new SpringUI_Main.Del_GetCloudSaveInformation(DecksAndDungeons.Utils.CloudSaveUtil.GetCloudSave));
            SpringUI_Main.RetrieveCloudSaveInformation(new SpringUI_Main.Del_SendCloudSaveInformation(DecksAndDungeons.Utils.CloudSaveUtil.LoadFromCloud));
        }

  

        
        // returns true when the UI has been closed
        public bool UpdateSpringUI(Player player,  float DeltaTime)
        {
            bool ForceOffUI;
            bool Closed;
            // Back is passed by ref, so the panels can change this frame's Back flag as the rest
            // of the game sees it.
            SpringUI_Main.Instance.Update(player.player,  DeltaTime, player.socialmanager, out Closed, ref player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Back], out ForceOffUI);
            // A forced sign-in ends once the UI closes.
            if (Closed && player.livestats.ForceToSignIn)
            {
                player.livestats.ForceToSignIn = false;
            }
            return Closed;
        }

        public void DrawSpringUIManager(Vector2 offset)
        {
            SpringUI_Main.Instance.Draw(offset,AssetContainer.pointspritebatch05);
        }


      

    }
}
