/*
 * Shows a horizontal strip with one icon per pet, which the player drags sideways and taps. The
 * constructor builds the icons in pet order, adds a crown to the best pets and locks pets never
 * caught unless this is a friend upload. Icons are placed 80 units apart, starting at x = 70, y =
 * 150. Dragging counts only for touches that start above y = 210, and SpringDrag keeps the offset
 * between MinDrag and 0. Icon indices match pet list indices, so the index returned by Update also
 * works with DisableThis and GetLocation.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI;


namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder.ArmyPicker
{
    class ArmyRibbon
    {
        List<ArmyMonsterIcon> collectedmonsters;

        Vector2 DragOffset;
        LerpHandler_Float PageLerper;
        /// <summary>
        /// MinDrag stays 0 unless the last icon lies past x = 850. With 15 pets the last icon is at
        /// 70 + 14×80 = 1190, so MinDrag = −340.
        /// </summary>
        float MinDrag;
        public Vector2 Offset;
        public ArmyRibbon(Player player,bool IsForFriendUpload = false)
        {
            Offset = Vector2.Zero;
            collectedmonsters = new List<ArmyMonsterIcon>();
            for(int i = 0; i < player.petmonsters.pets.Count;i++)
            {
                // The icons are added in step with the pets, so collectedmonsters[i] refers to
                // pets[i] in the crown and lock checks below.
                collectedmonsters.Add(new ArmyMonsterIcon(player.petmonsters.pets[i].monster, player.petmonsters.pets[i].Skin,player.petmonsters.pets[i].UID,2f,true,player.petmonsters.pets[i].Level));
                if (player.petmonsters.IsThisTheBest(player.petmonsters.pets[i], true, false))
                {
                    collectedmonsters[i].AddCrown();
                }
                if(!player.petmonsters.HasCaughtThisArLeastOnce(player.petmonsters.pets[i].monster)&&!IsForFriendUpload)
                {
                    collectedmonsters[i].SetLocked(true);
                }
            }

            for (int i = 0; i < collectedmonsters.Count; i++)
            {
                collectedmonsters[i].Location = new Vector2(70+i * 80, 150f);
            }

            PageLerper = new LerpHandler_Float();

            if (collectedmonsters.Count > 0)
            {
                if (collectedmonsters[collectedmonsters.Count - 1].Location.X > 850f)
                {
                    MinDrag = collectedmonsters[collectedmonsters.Count - 1].Location.X - 850f;
                    MinDrag *= -1f;
                }
            }

        }

        /// <summary>
        /// Every icon whose UID matches is unlocked, not just the first.
        /// </summary>
        public void ReActivateMonster(int _UID)
        {
            for(int i = 0; i < collectedmonsters.Count;i++)
            {
                if(collectedmonsters[i].UID == _UID)
                {
                    collectedmonsters[i].SetLocked(false);
                }
            }
        }
        

        public void DisableThis(int Index)
        {
            collectedmonsters[Index].SetLocked(true);
        }

        public int UpdateArmyRibbon(Player player,float DeltaTime)
        {
            PageLerper.UpdateLerpHandler(DeltaTime);

            bool AllowDrag = player.player.touchinput.DragActive && player.player.touchinput.TouchStartLocation.Y < 210f;
            // SpringDrag returns a change that is added to DragOffset.X, with MinDrag and 0 passed
            // as the bounds of the drag.
            DragOffset.X += SpringDrag.UpdateSpringyDrag(AllowDrag, player.player.touchinput.DragVectorThisFrame.X, 100f, MinDrag, 0f, DragOffset.X,true);

            int clicked = -1;

            // The icons react to taps only once PageLerper reports complete.
            if (PageLerper.IsComplete())
            {
                for (int i = 0; i < collectedmonsters.Count; i++)
                {
                    if (collectedmonsters[i].UpdateArmyMonsterIcon(player, DragOffset+Offset,DeltaTime))
                    {
                        // When several icons report a tap, later ones overwrite earlier ones, so
                        // the highest index wins; −1 means none.
                        clicked = i;
                    }
                }
            }
            return clicked;
        }

        public Vector2 GetLocation(int Index)
        {
            // The position includes the drag offset but not Offset.
            return collectedmonsters[Index].Location+DragOffset;
        }

        public void DrawArmyRibbon(Vector2 _Offset)
        {
            // Offset is added to the caller's offset, matching Update, which tests taps at
            // DragOffset + Offset.
            _Offset += Offset;
            for (int i = 0; i < collectedmonsters.Count;i++)
            {
                collectedmonsters[i].DrawArmyMonsterIcon(_Offset + DragOffset);
            }
        }
    }
}
