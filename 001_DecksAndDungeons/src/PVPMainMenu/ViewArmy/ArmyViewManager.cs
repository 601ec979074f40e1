/*
 * Shows a line of monsters with a Gonky speech bubble: either the player's own pets or the current
 * PVP opponent's party. Everything is drawn shifted right by lerper.Value times 1024 pixels, so
 * the lerper slides the whole view. For an opponent the lerp is started from 1 toward 0 at
 * construction, and the close button sets it toward 1; update returns true once it reaches 1. For
 * the player's own army there is no close button here, update never returns true, and leaving is
 * handled by the caller. MonsterLineUp builds one CollectedMonster per entry and passes update and
 * draw to each.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.Collection;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using System.Collections.Generic;
namespace DecksAndDungeons.PVPMainMenu.ViewArmy
{
    class ArmyViewManager
    {
        MonsterLineUp monsterlineup;
        public LerpHandler_Float lerper;

        CharacterAndTextManager charcter;
        bool IsPVPEnemy;

        CloseButton close;
        public ArmyViewManager(Player player,bool _IsPVPEnemy)
        {
            IsPVPEnemy = _IsPVPEnemy;
            lerper = new LerpHandler_Float();
            if (IsPVPEnemy)
            {
                close = new CloseButton();
                charcter = new CharacterAndTextManager(CharacterType.Gonky,
                    string.Format(Localization.GetText(742), player.pvpstuff.OpponentCState.Name), 0.7f, 3f*Galvovio.UltraWideSreenDownardsMultiplier, false);
            }
            else
            {
                charcter = new CharacterAndTextManager(CharacterType.Gonky,
                      Localization.GetText(743), 0.7f, 3f * Galvovio.UltraWideSreenDownardsMultiplier, false);
            }

            if (_IsPVPEnemy)
            {
                lerper.SetLerp(true,1f,0f,3f,false);
            }
            monsterlineup = new MonsterLineUp(player, IsPVPEnemy);
        }
        public bool UpdateArmyViewManager(Player player, float DeltaTime)
        {
            if (IsPVPEnemy)
            {
                
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    // The target check stops repeated clicks from restarting the slide-out.
                    if(lerper.TargetValue!=1f)
                        lerper.SetLerp(false, 0f, 1f, 3f, true);
                }

            }
            lerper.UpdateLerpHandler(DeltaTime);
            charcter.UpdateCharacterAndTextManager(DeltaTime, true);
            monsterlineup.UpdateMonsterLineUp(player, DeltaTime);

            if (IsPVPEnemy)
            {
                // Finished only when the slide-out both targets and has reached 1, so the view is
                // a full 1024 pixels to the right.
                if (lerper.TargetValue == 1f && lerper.Value == 1f)
                {
                  
                    return true;
                }
            }
   
            return false;
        }
        public void DrawArmyViewManager()
        {
            monsterlineup.DrawMonsterLineUp(new Vector2(lerper.Value*1024f,0));
            // At a lerper value of 0.5 the character is drawn at x = 80 + 512 = 592.
            charcter.DrawCharacterAndTextManager(new Vector2( 80+lerper.Value* 1024f, 500), AssetContainer.pointspritebatch,false);

            if (close != null)
            {
                close.DrawCloseButton(new Vector2( lerper.Value * 1024f, 0),1f);
            }
        }
    }
    /// <summary>
    /// Holds the monsters shown in one row at y = 600, placed by their index starting from x = 200.
    /// </summary>
    class MonsterLineUp
    {



        List<CollectedMonster> monster;
        public MonsterLineUp(Player player,bool IsPVPEnemy)
        {
            monster = new List<CollectedMonster>();

            if (IsPVPEnemy)
            {
                for (int r = 0; r < player.pvpstuff.OpponentCState.monsters.Count; r++)
                {
                    // The list starts empty and gains one item per pass, so monster[r] is the one
                    // just added.
                    monster.Add(new CollectedMonster(player.pvpstuff.OpponentCState.monsters[r].character, player, IsPVPEnemy, false, false, false, false, 0, false));
                    monster[r].SetAsPVP(player.pvpstuff.OpponentCState.monsters[r]);
                    // Opponent spacing is 80 pixels scaled by the ultra-wide multiplier. With a
                    // multiplier of 1, index 2 lands at x = 160 + 200 = 360.
                    monster[r].Location = new Vector2(80 * Galvovio.UltraWideSreenUpwardsMultiplier * r, 600);
                    monster[r].Location.X += 200;
                }
            }
            else
            {
                for (int m = 0; m < player.petmonsters.pets.Count; m++)
                {
                    monster.Add(new CollectedMonster(player.petmonsters.pets[m].monster, player, false, false, false, false, false, 0, false));
                    // Own pets use a fixed 100-pixel step, so index 2 lands at x = 200 + 200 =
                    // 400.
                    monster[m].Location = new Vector2(100* m, 600);
                    monster[m].Location.X += 200;
                }
            }
        }
        public void UpdateMonsterLineUp(Player player, float DeltaTime)
        {
            for (int m = 0; m < monster.Count; m++)
            {
                monster[m].UpdateCollectedMonster(player, Vector2.Zero, DeltaTime);
            }
        }
        public void DrawMonsterLineUp( Vector2 ffset)
        {
            for (int m = 0; m < monster.Count; m++)
            {
                // Each monster is drawn with the caller's slide offset added.
                monster[m].DrawCollectedMonster(ffset);
            }
        }
    }
}
