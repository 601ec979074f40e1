/*
 * Represents one enemy on the map. The constructor picks its profile (taken from the opponent's
 * stored monster list in the PVP modes), builds a character status, an AI and a renderer around
 * that profile, and places the renderer on the grid. Each frame, the status is updated and drawn
 * before the renderer is updated and drawn after it. Each turn, StartNewTurn should come before
 * EndTurnCheckForTileEffects, which uses a flag so end-of-turn work runs once per started turn.
 * Death is read only from the status health.
 */
using Microsoft.Xna.Framework;
using System;

using GalvoVio;

using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Characters.AI;
using DecksAndDungeons.GamePlay.Characters.Enemies;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.HUD;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.Characters.Specials;
using DecksAndDungeons.GData;

namespace DecksAndDungeons.GamePlay.Enemies
{
  class EnemyController
  {
    public MonsterRenderer monsterrenderer;
    private EnemyAI aicontroller;
    private EnemyProfile enemyprofile;

    private GamePlay.Characters.Hero.CharacterStatus characterstatus;
    private bool TurnStartedCanApplyTurnEndEffects;

    /// <summary>
    /// FoundFloor reports whether a grid location was assigned. EnemyManager keeps the controller
    /// only when it is true.
    /// </summary>
    public EnemyController(CharacterType thismonster, Random SeededRandom, out bool FoundFloor, Player player, int Index, int ThisRoom, int Skin = 0)
    {
      FoundFloor = false;

      bool IsBossBattlePCOnly;
      Vector2Int BossLocation;

      if (PlayerLiveStats.GameMode == GameType.PVP)
      {
        // Index counts enemies within this room, so Add is the number of opponent monsters whose
        // RoomIndex is lower than ThisRoom, and it shifts Index into the full list. For example,
        // two monsters in earlier rooms make Index 0 read entry 2.
        int Add = 0;
        for (int i = 0; i < player.pvpstuff.OpponentCState.monsters.Count; i++)
        {
          if (player.pvpstuff.OpponentCState.monsters[i].RoomIndex < ThisRoom)
          {
            Add++;
          }
        }
        enemyprofile = EnemyData.GetEnemyProfile(thismonster, player.pvpstuff.OpponentCState.monsters[Index + Add]);

        // In PVP the Skin argument is replaced by the opponent's stored skin for that monster.
        Skin = player.pvpstuff.OpponentCState.monsters[Index + Add].SKIN;
      }
      else if (PlayerLiveStats.GameMode == GameType.PVPTest)
      {
        int Add = 0;
        for (int i = 0; i < player.pvpstuff.temp_Cstate.monsters.Count; i++)
        {
          if (player.pvpstuff.temp_Cstate.monsters[i].RoomIndex < ThisRoom)
          {
            Add++;
          }
        }
        enemyprofile = EnemyData.GetEnemyProfile(thismonster, player.pvpstuff.temp_Cstate.monsters[Index + Add]);

        Skin = player.pvpstuff.temp_Cstate.monsters[Index + Add].SKIN;
      }
      else
      {
        enemyprofile = EnemyData.GetEnemyProfile(thismonster, null);
      }

      BossLocation = null;
      IsBossBattlePCOnly = false;
      // A special boss location is only asked for in boss mode on the premium PC version. It may
      // also flag the battle as PC-only, which sends placement to the random search below.
      if (player.livestats.DoBoss && DebugFlags.IsPremiumPCVersion)
      {
        BossLocation = BossData.SpecialBosses.WillPutTheEnemyInARandomLocation(Index, out IsBossBattlePCOnly);
      }

      characterstatus = new GamePlay.Characters.Hero.CharacterStatus(enemyprofile, true);
      aicontroller = new EnemyAI(enemyprofile);
      monsterrenderer = new MonsterRenderer(DecksAndDungeons.Characters.CharacterData.GetCharacterInfo(thismonster), thismonster, false, characterstatus, false, Skin, false, enemyprofile.pathfindingtype);
      // The renderer keeps a reference to the AI's attack values rather than its own set.
      monsterrenderer.Ref_AttackvaluesForPVPEnemy = aicontroller.attackvalues;
      if (thismonster == CharacterType.BossCacodemon)
      {
        // This boss starts fully transparent.
        monsterrenderer.SetAlpha(0f);
      }
      monsterrenderer.SetUpSkull(aicontroller.attackvalues.GetDamage(), aicontroller.attackcycler, enemyprofile.ref_ENMY.Element);



      // Placement is tried in a set order: the tutorial override first, then the fixed boss
      // positions, then a random empty floor search.
      if (TutorialMapLayouts.OverRideEnemyStartLocation())
      {
        monsterrenderer.SetNewGridLocation(TutorialMapLayouts.GetEnemyStartLocation(Index), true);
        FoundFloor = true;
        return;
      }
      else if (player != null && player.livestats.DoBoss)
      {
        // The first six boss-mode enemies get fixed tiles. Even indexes go on the left (x 3 to 4)
        // and odd indexes on the right (x 7 to 8). Cases 0 to 5 are all covered, so FoundFloor is
        // set before the return.
        if (Index < 6 || BossLocation != null)
        {
          if (!IsBossBattlePCOnly)
          {
            if (BossLocation != null)
            {
              monsterrenderer.SetNewGridLocation(BossLocation, true);
              FoundFloor = true;
            }
            else
            {
              switch (Index)
              {
                case 0:
                  monsterrenderer.SetNewGridLocation(new Vector2Int(3, 3), true);
                  FoundFloor = true;
                  break;
                case 2:
                  monsterrenderer.SetNewGridLocation(new Vector2Int(3, 4), true);
                  FoundFloor = true;
                  break;
                case 4:
                  monsterrenderer.SetNewGridLocation(new Vector2Int(4, 3), true);
                  FoundFloor = true;
                  break;

                case 1:
                  monsterrenderer.SetNewGridLocation(new Vector2Int(8, 3), true);
                  FoundFloor = true;
                  break;
                case 3:
                  monsterrenderer.SetNewGridLocation(new Vector2Int(8, 4), true);
                  FoundFloor = true;
                  break;
                case 5:
                  monsterrenderer.SetNewGridLocation(new Vector2Int(7, 3), true);
                  FoundFloor = true;
                  break;
              }
            }
            return;
          }
        }
      }

      // The random search gives up to 4 attempts. A tile next to a player character is rejected
      // while more than one attempt remains, so the last draw is accepted even if adjacent. For
      // example, three adjacent draws take attempts from 4 to 1, and the fourth draw is used. Null
      // tiles use no attempt, so TotalSearchLoops stops the loop after 101 passes with FoundFloor
      // false.
      int SearchAttempts = 4;

      int TotalSearchLoops = 0;
      while (SearchAttempts > 0)
      {
        TotalSearchLoops++;

        TileStatus ts = CurrentMapStatus.GetEmptyFloor(SeededRandom, false);
        if (ts != null)
        {
          Vector2Int tryLocation = ts.TileLocation;
          if (tryLocation != null)
          {
            //checkadjacent
            if (CurrentMapStatus.IsThisTileAdjacentToAPlayerCharacter(tryLocation) && SearchAttempts > 1)
            {
              SearchAttempts--;
            }
            else
            {
              SearchAttempts = 0;

              monsterrenderer.SetNewGridLocation(tryLocation, true);

              FoundFloor = true;
              break;
            }
          }
        }

        if (TotalSearchLoops > 100)
        {
          SearchAttempts = 0;

          FoundFloor = false;

        }

      }
    }

    /// <summary>
    /// Spores mean an AI special controller of the Forest element.
    /// </summary>
    public bool GetHasSpores()
    {
      return (aicontroller.specialcontroller != null && aicontroller.specialcontroller.element == ElementType.Forest);
    }

    /// <summary>
    /// Adds the element to the status attack values and replaces any earlier special controller on
    /// the AI.
    /// </summary>
    public void SetSpecial(ElementType elementalspecial)
    {
      characterstatus.CheckAddElementToAttackValues(elementalspecial);
      aicontroller.specialcontroller = new SpecialController(elementalspecial);
    }

    #region DEBUG

    /// <summary>
    /// Deals 10000 damage through the normal damage path and then records the kill. An already dead
    /// enemy is skipped, so its kill is not recorded a second time.
    /// </summary>
    public void DebugKill()
    {
      if (IsDead())
      {
        //do nothing
      }
      else
      {
        CardInfo UltimateDamage = new CardInfo();
        UltimateDamage.Damage = 10000;
        UltimateDamage.DamageMax = 10000;

        int CurrentFinishingCoins;
        int TotalCoinsDispenced;
        bool MonsterCaptured;
        int EnemyMinionsCaputured;

        characterstatus.DoDamage(new AttackValues(UltimateDamage, 0), out CurrentFinishingCoins, out TotalCoinsDispenced, out MonsterCaptured, monsterrenderer.vLocation, out EnemyMinionsCaputured, false, false);

        PlayerLiveStats.KilledSomething(monsterrenderer);
      }
    }

    #endregion


    #region STARTTURN
    

    /// <summary>
    /// Setting the flag lets one later EndTurnCheckForTileEffects call run. The AI acts before the
    /// status starts its turn.
    /// </summary>
    public void StartNewTurn(bool IsFirstRoundOfThisTurn, bool IsOpportunityRound)
    {
      TurnStartedCanApplyTurnEndEffects = true;
      aicontroller.StartTurnAndDoNextAction(monsterrenderer, enemyprofile, monsterrenderer.turnstatus, IsFirstRoundOfThisTurn, IsOpportunityRound);
      characterstatus.StartTurn();
    }

    /// <summary>
    /// The flag is cleared first, so repeated calls in the same turn do nothing. A dead monster
    /// skips tile effects but still ends its status turn.
    /// </summary>
    public void EndTurnCheckForTileEffects()
    {
      if (TurnStartedCanApplyTurnEndEffects)
      {
        TurnStartedCanApplyTurnEndEffects = false;
        if (!monsterrenderer.GetIsDead())
        {
          monsterrenderer.EndTurnCheckForTileEffects();
        }
        characterstatus.EndTurn();
      }
    }

    /// <summary>
    /// Ends both the renderer and the status turn directly, without reading or changing the turn
    /// flag.
    /// </summary>
    public void ForceEndTurn()
    {
      monsterrenderer.ForceEndTurn();
      characterstatus.EndTurn();
    }

    #endregion
    public void CheckEnemyForCapture(MonsterRenderer thismonsterwascaptured)
    {
      if (thismonsterwascaptured == monsterrenderer)
      {
        monsterrenderer.InstantKillFromCapture();
        GamePlayManager.particlemanager.CreateParticles(ParticleType.Capture, 10, monsterrenderer.vLocation, "", 0f, 0f);
      }
    }

    public bool IsDead()
    {
      return (characterstatus.Health <= 0);
    }


    #region CHECKSTATUS
    public bool HasFinishedCurrentAction()
    {
      return monsterrenderer.HasFinishedCurrentAction();
    }

    public bool HasFinishedTurn(ref int ThisManyAreWaitingToStartASecondMove)
    {
      return monsterrenderer.IsTurnComplete();
    }

    public bool HasActionsLeft()
    {
      return monsterrenderer.HasActionsLeft();
    }

    public bool CheckOpporunistAttack()
    {
      return aicontroller.CheckOpporunistAttack(monsterrenderer, monsterrenderer.turnstatus);
    }

    #endregion

    #region UPDATE

    /// <summary>
    /// The status is updated before the renderer, and the renderer receives that status.
    /// </summary>
    public void UpdateEnemyController(float DeltaTime)
    {
      characterstatus.UpdateCharacterStatus(DeltaTime, monsterrenderer);
      monsterrenderer.UpdateMonsterRenderer(DeltaTime, characterstatus, false);
    }

    #endregion



    #region DRAW

    /// <summary>
    /// The status is drawn after the renderer, using the renderer it belongs to.
    /// </summary>
    public void DrawEnemyController(bool IsTurn, bool SkipDrawingHUD = false)
    {
      monsterrenderer.DrawMonsterRenderer(IsTurn, aicontroller, false, SkipDrawingHUD, false);
      characterstatus.DrawCharacterStatus(monsterrenderer);
    }
    #endregion
  }
}
