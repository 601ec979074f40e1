/*
 * Builds one MoveHereShortcut per empty monster pen and handles choosing one, by click or by
 * controller navigation plus confirm. When a shortcut fires, it either places the first captured
 * monster into that pen and saves, or transfers the pet at StartLocation to that pen without
 * saving. Update then returns true, and otherwise returns false.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio.Buttons;
using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.Overworld.BuyMonsterPen.MoveMonster
{
    class MoveHereShortcuts
    {
        private List<MoveHereShortcut> movehereshortcts;
        private bool IsPenSelectetForNewMonster;
        private ButtonRepeater repeater;
        /// <summary>
        /// -1 means nothing is highlighted until the first direction press.
        /// </summary>
        private int ControllerSelected;
        public MoveHereShortcuts (Player player,bool _IsPenSelectetForNewMonster)
        {
            IsPenSelectetForNewMonster = _IsPenSelectetForNewMonster;
            movehereshortcts = new List<MoveHereShortcut>();
            List<GalvoVio.Vector2Int> emptyspaces = player.homelayout.GetEmptyMonsterPenLocations(player);
            if (emptyspaces.Count == 0)
            {
                // Callers must open this only with at least one empty pen; an empty list throws.
                throw new Exception("SHould not be able to get to this screen if you dont have empty spaces");
            }
            for (int i = 0;i< emptyspaces.Count;i++)
            {
                // Each button centre is the tile's world position shifted by (-16, -16).
                movehereshortcts.Add(new MoveHereShortcut(emptyspaces[i], TileMath.GetTileToWorldSpace(emptyspaces[i]) + new Vector2(-16f, -16f), IsPenSelectetForNewMonster));
            }
            repeater = new ButtonRepeater();
            ControllerSelected = -1;
        }
        public bool UpdateMoveHereShortcuts (Player player, float DeltaTime, GalvoVio.Vector2Int StartLocation)
        {
            //Gather Button Pressed via Repeat System (so player press/hold input struct)
            DirectionPressed press;
            if (repeater.UpdateMenuRepeats(DeltaTime, out press, player.inputmap.HeldButtons[32], player.inputmap.HeldButtons[31], player.inputmap.HeldButtons[29], player.inputmap.HeldButtons[30], false))
            {
                // With several shortcuts, up or left steps back and down or right steps forward,
                // wrapping at both ends, so stepping back from 0 goes to Count − 1. With a single
                // shortcut, any press just selects it and no sound plays.
                if (movehereshortcts.Count > 1)
                {
                    if (press == DirectionPressed.Up || press == DirectionPressed.Left)
                    {
                        ControllerSelected--;
                    }
                    else
                    {
                        ControllerSelected++;
                    }
                    if (ControllerSelected > movehereshortcts.Count - 1)
                    {
                        ControllerSelected = 0;
                    }
                    else if (ControllerSelected < 0)
                    {
                        ControllerSelected = movehereshortcts.Count - 1;
                    }
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.5f, 0.2f);
                }
                else
                {
                    ControllerSelected = 0;
                }
            }

            for (int i =0;i < movehereshortcts.Count;i++)
            {
                // Shortcuts are checked in list order; the first one clicked or confirmed wins,
                // and the method returns at once. Confirm counts only once a shortcut is selected,
                // since -1 matches none.
                if (movehereshortcts[i].UpdateMoveHereShortcut(player, DeltaTime) || (ControllerSelected == i && player.inputmap.PressedThisFrame[0]))
                {
                    // Requires at least one captured monster. The first one in the list is placed
                    // and then removed, so the next placement takes the following one.
                    if (IsPenSelectetForNewMonster)
                    {
                        //Adding a monster (unpacking one from the UI)
                        player.petmonsters.AddMonsterPet(player.livestats.capturedmonsters[0].charactertype, 0, movehereshortcts[i].TileLocation,player.livestats.capturedmonsters[0].Skin);
                        player.livestats.capturedmonsters.RemoveAt(0);
                        GameFlags.ScrubAllMonsterPens = true;
                        player.SaveThisPlayer();
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.MoveEnemy, 0f, 1f);

                        return true;
                    }
                    else
                    {
                        // No save happens here; MoveMonsterManager sets ScrubAllMonsterPens and
                        // saves when this returns true.
                        player.petmonsters.TransferMonster(StartLocation, movehereshortcts[i].TileLocation);

                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.MoveEnemy, 0f, 0.4f);

                        return true;
                    }
                }
            }
            return false;
        }
        public void DrawMoveHereShortcuts ()
        {
            for (int i = 0; i < movehereshortcts.Count; i++)
            {
                movehereshortcts[i].DrawMoveHereShortcut(ControllerSelected == i && GameFlags.IsUsingController);
            }
        }
    }
}
