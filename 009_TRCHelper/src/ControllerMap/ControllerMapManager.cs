/*
 * Builds and draws one controller map. The constructor turns a ControllerDescription into a
 * ControllerImage plus one ButtonPointer per entry. DrawControllerMapManager draws the image first
 * and then every pointer over it, all placed at the caller's offset plus vLocation. vLocation is
 * public and starts at (0, 0), so the owner positions the map by setting it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System.Collections.Generic;

namespace TRC_Helper.ControllerMap
{
    public class ControllerMapManager
    {
        ControllerImage controllerimage;
        List<ButtonPointer> buttonpointers;

        //Store position here.
        public Vector2 vLocation;
        public ControllerMapManager(ControllerDescription controllerdescription,float Scale,float textScaleMultiplier = 1)
        {
            controllerimage = new ControllerImage(controllerdescription.controllertype, Scale);
            buttonpointers = new List<ButtonPointer>();
            // Pointers keep the entry order and are drawn in it; an empty description yields just
            // the image.
            for (int i = 0; i < controllerdescription.controllerDescriptors.Count; i++)
            {
                buttonpointers.Add(new ButtonPointer(controllerdescription.controllerDescriptors[i], controllerdescription.controllertype, Scale,textScaleMultiplier));
            }
        }
        public void UpdateControllerMapManager()
        {

        }
        public void DrawControllerMapManager(Vector2 Offset, SpriteBatch pointspritebatch, Texture2D ControllerSheet,SpringFont gamefont)
        {
            controllerimage.DrawControllerImage(Offset + vLocation, pointspritebatch, ControllerSheet);
            for (int i = 0; i < buttonpointers.Count; i++)
            {
               buttonpointers[i].DrawButtonPointer(Offset + vLocation,pointspritebatch, ControllerSheet, gamefont);
            }
        }
    }
}
