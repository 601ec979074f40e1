/*
 * Shows a sliding text panel about run items. By default it explains the risk of losing unsecured
 * items. For a given skill item it shows that item's name, description and a button that toggles
 * whether the item is active. When IsForNextPet is set it shows text about caught monsters
 * instead. The lerper value multiplies a 1024-pixel horizontal offset, so 0 draws the panel in
 * place, and closing sets a lerp toward 1. The update method returns true once that slide-out has
 * finished.
 */
using DecksAndDungeons.DeadMan;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using System;

namespace DecksAndDungeons.GamePlay.MapScreen.TemInventory
{
    internal class TeamInventoryPopUp
    {
        public LerpHandler_Float lerper;
        SimpleTextHandler texthandler;
        public bool IsItems = false;
        SkillItemIcon skillicon;
        TextButton Disable;
        CollectedDeadManItem REF_Skillitem;
        CloseButton close;

        /// <summary>
        /// SkillItem.Count is the default meaning no item. IsForNextPet overrides whichever text
        /// was chosen before it, including an item's text.
        /// </summary>
        public TeamInventoryPopUp(SkillItem itemtype = SkillItem.Count,bool IsForNextPet=false)
        {
            close = new CloseButton();

            IsItems = false;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3, false);


            string text = "ITEMS AT RISK:~~Everything you find in a dungeon can only be stored permanently when you use a Link Gate or return to your village.~~In the unfortunate event of your death, all items not scanned with a Link Gate will be permamently lost.~~Link Gates can only be used once, and there is usually one on each floor of a tower.";
            if (itemtype != SkillItem.Count)
            {
                // Scans the collected items for the matching type, and if several match, the last
                // one wins. A matching item must exist, because REF_Skillitem is read right after
                // this loop.
                for (int i = 0; i < PlayerLiveStats.deadmansskills.DeadmansItems.Count; i++)
                {
                    if(PlayerLiveStats.deadmansskills.DeadmansItems[i].skillitem == itemtype)
                    {
                        REF_Skillitem = PlayerLiveStats.deadmansskills.DeadmansItems[i];
                    }
                }
                skillicon = new SkillItemIcon(itemtype);
                IsItems = true;
                text = DeadMansData.GetName(itemtype) + "~" + DeadMansData.GetDescription(itemtype);
                text += "~~Items collected from the Dead Man's Choice are turned to dust when you exit the dungeon.";
                // The button label reflects the current state. An active item offers Discard,
                // while an inactive one offers Enable and has its icon faded to 0.4 alpha.
                string s = "Discard";
                if (!REF_Skillitem.Active)
                {
                    s = "Enable";
                    skillicon.SetAlpha(0.4f);
                }
                Disable = new TextButton(s,150);
                Disable.vLocation = new Vector2(512, 600);
            }
            if(IsForNextPet)
            {
                text = "Each monster you catch gets added to a queue.~If your current monster dies, it will automatically start using the new monster at the start or the next room.~~Once a monster is caught, it is tamed which makes it weaker than monsters found in the wild.~Catch more of the same type of monster, and the fusion stone will cause them to merge into a stronger monster. This is probably very painful for the monsters, but we don't worry about that!";
            }

            texthandler = new SimpleTextHandler(text, true, 0.7f, RenderMath.GetPixelSizeBestMatch(2f));
            texthandler.AutoCompleteParagraph();
            texthandler.paragraph.linemaker.SetAllColours(ColourData.Gold);
        }

        public bool UpateTeamInventoryPopUp(float DeltaTime, Player player, out bool StartedExit)
        {
            StartedExit = false;
            lerper.UpdateLerpHandler(DeltaTime);

            if (close.UpdateCloseButton(Vector2.Zero, player))
            {
                // Closing only takes effect once the slide-in has fully finished, with the value
                // exactly 0, so presses during the animation are ignored.
                if (lerper.Value == 0)
                {                
                    StartedExit = true;
                    lerper.SetLerp(false, 0, 1, 3, true);
                }               
            }
            // The toggle button is only polled for item pop-ups, and only while the panel is fully
            // in place. Pressing it flips Active and starts the same slide-out as closing.
            if (skillicon != null&&lerper.Value==0&& Disable.UpdateTextButton(player, Vector2.Zero, DeltaTime))
            {
                REF_Skillitem.Active = !REF_Skillitem.Active;
                skillicon.SetAlpha(1f);
                skillicon.SetAlpha(0.4F);
                StartedExit = true;
                lerper.SetLerp(false, 0, 1, 3, true);
            }

            // The panel also begins at value 1, so the method checks TargetValue to tell a
            // finished slide-out from the start of the slide-in.
            return (lerper.Value == 1 && lerper.TargetValue == 1);
        }

        public void DrawTeamInventoryPopUp(Vector2 Offset)
        {
            // Item pop-ups slide out to the left and other pop-ups slide out to the right.
            float xdir = 1;
            if (IsItems)
                xdir = -1;

            // The text starts 150 pixels lower when an icon and button sit above it.
            float heightoftext = 200;
            if (skillicon != null)
            {
                heightoftext += 150;
                skillicon.DrawSkillItemIcon(AssetContainer.pointspritebatch05, Offset + new Vector2(512, 150) + new Vector2(this.lerper.Value * xdir * 1024, 0)); 
                Disable.DrawTextButton(Offset + new Vector2(this.lerper.Value * xdir * 1024, 0), AssetContainer.pointspritebatch05, 1);
            }


            close.DrawCloseButton(new Vector2(this.lerper.Value * xdir * 1024, 0), 1, AssetContainer.pointspritebatch05);

            texthandler.DrawSimpleTextHandler(Offset + new Vector2(512, heightoftext) + new Vector2(this.lerper.Value * xdir * 1024, 0), 1, AssetContainer.pointspritebatch05);
        }
    }
}
