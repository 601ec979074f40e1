/*
 * Shows a sub-screen explaining the pass purchase, with a title bar, a text box, a buy button and
 * a close button. The bar and buy button slide in horizontally as a lerp runs from 1 down to 0,
 * and input is read only once it reaches 0. BattlePassManager owns the sub-screen: it reads WasBuy
 * when UpdateIAP_Explained returns true and then discards it.
 */
using DecksAndDungeons.GenericUI;
using GalvoVio;
using Microsoft.Xna.Framework;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using GalvoVio.Localization;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.IAP_Expl
{
    class IAP_Explained
    {
        SimpleTextBox textbox;
        public bool WasBuy;
        PassBuyButton buybutton;
        LerpHandler_Float lerper;
        CloseButton close;
        GonkyBar gonkybar;
        public IAP_Explained(Player player)
        {
            gonkybar = new GonkyBar(false, false, Localization.GetText(1278));
            buybutton = new PassBuyButton(player.stats.GetBPass(),true);
            lerper = new LerpHandler_Float();
            // The value starts at 1 and heads to 0; when drawing it becomes an x offset of Value ×
            // 1024, so 1 is a full screen width away.
            lerper.SetLerp(true,1,0,3);
            close=new CloseButton();
            textbox=new SimpleTextBox(GalvoVio.Localization.Localization.GetText(1279),600,true,3* Galvovio.UltraWideSreenDownardsMultiplier);
            textbox.Location = new Vector2(0, 455);
        }
        public bool UpdateIAP_Explained(float DeltaTime, Player player, Vector2 OFF)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            gonkybar.UpdateGonkyBar();
            // The buy button and text box receive no input until the slide has fully finished.
            if (lerper.Value == 0)
            {
                if(buybutton.UpdatePassBuyButton(player,DeltaTime, OFF))
                {
                    // Moving the release tap far off-screen stops later code in the same frame
                    // from treating it as a tap at its real position.
                    player.player.touchinput.ReleaseTapArray[0].X = -10000;
                    WasBuy = true;
                    return true;
                }
                textbox.UpdateSimpleTextBox(DeltaTime, player);
            }
            return false;
        }
        public void DrawIAP_Explained(Vector2 OFF)
        {
            gonkybar.DrawGonkyBar(AssetContainer.pointspritebatch, OFF + new Vector2(lerper.Value * 1024, 0)+new Vector2(0,100));
            textbox.DrawSimpleTextBox(OFF);
            // The button's location is set on every draw, before it is drawn with the slide
            // offset.
            buybutton.Location = new Vector2(0, 680);
            buybutton.DrawPassBuyButton(OFF + new Vector2(lerper.Value * 1024, 0));
            close.DrawCloseButton(OFF);
        }
    }
}
