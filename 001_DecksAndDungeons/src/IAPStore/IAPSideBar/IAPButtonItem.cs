/*
 * Base game object for items drawn on store buttons, with a hover object and empty virtual update
 * and draw hooks that subclasses override.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.IAPStore.IAPSideBar
{
    class IAPButtonItem:GameObject
    {
        public GameObject MouseOverObject;
        public virtual void UpdateIAPButtonItem(float DeltaTime, Player player) { }
        public virtual void DrawIAPButtonItem(Vector2 CardLocation, SpriteBatch spritebatch,bool MouseOver,Vector2 ButtonVScale) { }
    }
    
}
