/*
 * Builds an info panel for one tile item: a heading naming the item type, a text box of help text
 * and, for floor spikes only, two buttons that step the spikes' starting cycle and full cycle
 * length. The constructor makes sure a floor spike has an event cycle, creating Item_EventCycle(3,
 * 0) if it has none, so the update method can read it without a null check. Each update forwards
 * input to the text box and buttons and, on a pressed button, edits the item's eventcycle in
 * place. The draw method renders the heading, the box and the buttons at fixed screen positions.
 * The update method must receive the same item the constructor was given, because the buttons were
 * built from that item's type.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.Items;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GenericUI;



namespace DecksAndDungeons.Dungeditor.SpecialTileInfo
{
    class SelectedItemInfo
    {
        /// <summary>
        /// Text box that shows the help text chosen in the constructor.
        /// </summary>
        SimpleTextBox boxxx;
        ScreenHeading screenheading;
        /// <summary>
        /// For floor spikes, index 0 is the starting cycle button and index 1 the full cycle length
        /// button; the update method relies on this order.
        /// </summary>
        List<TextButton> buttons;

        public SelectedItemInfo(TileItem_Or_Effect SelectedItem)
        {
            string info = "";
            buttons = new List<TextButton>();
            screenheading = new ScreenHeading("Item Info: " + SelectedItem.itemtype.ToString(), 256, false);

            // Only floor spikes get buttons, so for every other type the list stays empty and the
            // update loop below never runs.
            if (SelectedItem.itemtype == ItemType.FloorSpikes)
            {
                if (SelectedItem.eventcycle == null)
                {
                    // Gives spikes without a cycle a default, so the labels below and the update
                    // method can read eventcycle.
                    SelectedItem.eventcycle = new GamePlay.Items.IComponents.Item_EventCycle(3, 0);
                }

                buttons.Add(new TextButton("Starting Cycle: " + SelectedItem.eventcycle.ThisCycle.ToString(), 300));
                buttons.Add(new TextButton("Full Cycle Length: " + SelectedItem.eventcycle.FullCycle.ToString(), 300));

                info = "Full Cycle: How many turns does it takes for this set of spikes to activate (1 means it will not change ever - probably best to not use this - it even has a bug).~Starting Cycle where are these spiks at the start of a round, ie a cycle of 2, setting this to 0 would mean they are off, and 1 would mean on. Usually cycles are 3, I would imagine having more than 3 would be a good idea";
            }
            else
            {
                info = "There are no custom settings for this object";
            }


            boxxx = new SimpleTextBox(info, 400, false, GalvoVio.RenderMath.GetPixelZoomOneToOne() * 2, true);
            for (int i = 0; i < buttons.Count; i++)
            {
                // Stacks the buttons 40 pixels apart from (150, 150): button 0 sits at y 150 and
                // button 1 at y 190, below the heading drawn at y 80.
                buttons[i].vLocation = new Vector2(150, 150 + i * 40);
            }
        }

        public void UpdateSelectedItemInfo(float DeltaTime, Player player, TileItem_Or_Effect SelectedItem)
        {
            boxxx.UpdateSimpleTextBox(DeltaTime, player);
            for (int i = 0; i < buttons.Count; i++)
            {
                // A true result from the button triggers the edit; the button is checked at zero
                // offset, matching the zero offset used when drawing it.
                if (buttons[i].UpdateTextButton(player,Vector2.Zero,DeltaTime))
                {
                    if (SelectedItem.itemtype == ItemType.FloorSpikes)
                    {
                        if (i == 0)
                        {
                            // Steps the starting cycle and wraps it to 0 once it reaches the full
                            // length, so with FullCycle 3 presses go 0, 1, 2, 0.
                            SelectedItem.eventcycle.ThisCycle++;
                            if (SelectedItem.eventcycle.ThisCycle >= SelectedItem.eventcycle.FullCycle)
                            {
                                SelectedItem.eventcycle.ThisCycle = 0;
                            }
                            // Refreshes the label so it shows the new value.
                            buttons[i].SetText("Starting Cycle: " + SelectedItem.eventcycle.ThisCycle.ToString());
                        }
                        else
                        {
                            // Full cycle length runs from 1 to 5 and wraps from 5 back to 1;
                            // ThisCycle is left unchanged by this button.
                            SelectedItem.eventcycle.FullCycle++;
                            if (SelectedItem.eventcycle.FullCycle > 5)
                            {
                                SelectedItem.eventcycle.FullCycle = 1;
                            }
                            buttons[i].SetText("Full Cycle Length: " + SelectedItem.eventcycle.FullCycle.ToString());
                        }
                    }
                    else
                    {
                        throw new Exception("YOU HAVE NOT HANDLES THIOS");
                    }
                }
            }
        }

        public void DrawSelectedItemInfo()
        {
            // The text box is drawn at (800, 700) and the heading at (150, 80); the buttons use
            // the positions set in the constructor with no extra offset.
            boxxx.DrawSimpleTextBox(new Vector2(800, 700));
            screenheading.DrawScreenHeading(new Vector2(150, 80), 1);

            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawTextButton(Vector2.Zero);
            }
        }
    }
}
