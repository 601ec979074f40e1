/*
 * Builds and runs one enemy wave. The constructor asks WaveBuilder for the wave, creates a
 * controller for each entry and keeps only those that found a floor tile. Every frame,
 * UpdateEnemyManager updates all controllers. On the enemy turn, when not paused, it waits for
 * every current action to finish. It then starts another round if any living enemy has actions
 * left, otherwise an opportunity round, otherwise it ends the turn. MinTurnTime is shared between
 * StartEnemyTurn and the update and sets the shortest enemy turn.
 */
using Microsoft.Xna.Framework;
using System;

using System.Collections.Generic;

using DecksAndDungeons.GamePlay.Characters.Enemies;

using GalvoVio;

using DecksAndDungeons.GData;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.HUD;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.GamePlay.Enemies
{
  class EnemyManager
  {
    private List<EnemyController> enemycontrollers;
    /// <summary>
    /// Set to the full wave size, including enemies later dropped for lack of floor. SpawnNewEnemy
    /// raises it only when the new enemy is placed.
    /// </summary>
    public int TotalEnemies;

    private float MinTurnTime;

    public  EnemyManager(Player player, Random SeededRandom, int TotalEnemiesInWave, int TargetPeak, PlayerDir.PVP.CStatus pvpdata, int RoomIndex)
    {
      List<Enmy> enemywave = WaveBuilder.GetWave(player, SeededRandom, TotalEnemiesInWave, TargetPeak, pvpdata, RoomIndex);

      TotalEnemies = enemywave.Count;
      
      enemycontrollers = new List<EnemyController>();

      for (int i = 0; i < enemywave.Count; i++)
      {
        bool FoundFloor = true;
 

        // A shiny skin (2) is rolled only in Normal mode outside the tracker. With the all-time
        // flag and no tutorial, the chance is 1 in 500. Otherwise, during an event that lists this
        // character, it is 25 in 100 when isvp holds and 5 in 100 when not. Game1.Rnd is used, so
        // the roll takes nothing from SeededRandom.
        int Skin = 0;
        if ((PlayerLiveStats.GameMode == GameType.Normal) && !PlayerLiveStats.IsDoingTracker)
        {
          if (DebugFlags.ChangeShinyEventToAllTimeShinies_ONPC && (!TutorialManager.WasTutorial && TutorialManager.ActiveTutorial == TutorialType.None))
          {
            if (Game1.Rnd.Next(0, 500) < 1)
            {
              Skin = 2;
            }
          }
          else if (player.even.EventActive && player.even.skn.Contains((int)(enemywave[i].character)))
          {
            if (player.stats.isvp())
            {
              if (Game1.Rnd.Next(0, 100) < 25)
              {
                Skin = 2;
              }
            }
            else
            {
              if (Game1.Rnd.Next(0, 100) < 5)
              {
                Skin = 2;
              }
            }
          }
        }

        // The wave position i serves as Index for the PVP monster lookup and the fixed boss tiles.
        EnemyController mac = new EnemyController(enemywave[i].character, SeededRandom, out FoundFloor, player, i, RoomIndex, Skin);

        if (PlayerLiveStats.GameMode == GameType.Normal || PlayerLiveStats.GameMode == GameType.PVP || PlayerLiveStats.GameMode == GameType.PVPTest)
        {
          Enmy enemy = EnmyDta.GetEnemy(enemywave[i].character);
          mac.SetSpecial(enemy.Element);
        }
        
        // An enemy that found no floor is discarded. Registration on the HUD also needs the
        // premium PC version and a mode other than PVPTest.
        if (FoundFloor)
        {
          enemycontrollers.Add(mac);
          if (PlayerLiveStats.GameMode != GameType.PVPTest && DebugFlags.IsPremiumPCVersion)
          {
            HUDManager.enemymcrohud.AddEnemy(mac);
          }

          player.petmonsters.CheckNewMonsterSeen(enemywave[i].character);
        }
      }
      
    }

    public int GetEnemiesAlive()
    {
      int Count = 0;
      for (int i = 0; i < enemycontrollers.Count; i++)
      {
        if (!enemycontrollers[i].IsDead())
        {
          Count++;
        }
      }
      return Count;
    }

    /// <summary>
    /// Uses Game1.Rnd and fixes Index and RoomIndex at 0. In boss mode the first six are placed at
    /// fixed tiles, so Index 0 puts the enemy at (3,3) unless a special location applies. In PVP,
    /// entry 0 of the opponent list is read. HUD registration here only excludes PVPTest.
    /// </summary>
    public void SpawnNewEnemy(CharacterType charactertype, Player player, int Skin = 0)
    {
      Enmy enemy = EnmyDta.GetEnemy(charactertype);
      bool FoundFloor;
      int RoomIndex = 0;

      int Index = 0;

      EnemyController mac = new EnemyController(enemy.character, Game1.Rnd, out FoundFloor, player, Index, RoomIndex, Skin); 
        
      if (PlayerLiveStats.GameMode == GameType.Normal || PlayerLiveStats.GameMode == GameType.PVP || PlayerLiveStats.GameMode == GameType.PVPTest)
      {
        Enmy target = EnmyDta.GetEnemy(charactertype);
        mac.SetSpecial(target.Element);
      }



      if (FoundFloor)
      {
        TotalEnemies++;
        enemycontrollers.Add(mac);
        if (PlayerLiveStats.GameMode != GameType.PVPTest)
        {
          HUDManager.enemymcrohud.AddEnemy(mac);
        }
        player.petmonsters.CheckNewMonsterSeen(charactertype);
      }
    }

    #region ENEMYTURN
    /// <summary>
    /// The turn counter and MinTurnTime change only on the first round. Later rounds, for extra
    /// actions or opportunity attacks, keep the 0.25 second minimum already running.
    /// </summary>
    public void StartEnemyTurn(bool IsFirstRoundOfThisTurn, bool IsOpportunityRound)
    {
      if (IsFirstRoundOfThisTurn)
      {
        GameFlags.TurnNumber += 1;
      }
      if (IsFirstRoundOfThisTurn)
      {
        MinTurnTime = 0.25f;
      }

      for (int i = 0; i < enemycontrollers.Count; i++)
      {
        enemycontrollers[i].StartNewTurn(IsFirstRoundOfThisTurn, IsOpportunityRound);
      }
    }

    public bool GetHasSpores()
    {
      for (int i = 0; i < enemycontrollers.Count; i++)
      {
        if (enemycontrollers[i].GetHasSpores())
        {
          return true;
        }
      }
      return false;
    }

    public void ForceEndTurn()
    {
      for (int i = 0; i < enemycontrollers.Count; i++)
      {
        enemycontrollers[i].ForceEndTurn();
      }
    }

    #endregion

    public void CapturedThisEnemy(MonsterRenderer thisvictim)
    {
      for (int i = 0; i < enemycontrollers.Count; i++)
      {
        enemycontrollers[i].CheckEnemyForCapture(thisvictim);
      }


    }

    /// <summary>
    /// An empty list counts as everyone dead.
    /// </summary>
    public bool EveryoneIsDead()
    {
      for (int i = 0; i < enemycontrollers.Count; i++)
      {
        if (!enemycontrollers[i].IsDead())
        {
          return false;
        }
      }
      return true;
    }

    #region UPDATE
    #region ENEMY
    

    /// <summary>
    /// Returns true only on the frame the enemy turn is complete. MinTurnTime counts down on every
    /// frame, even outside the enemy turn.
    /// </summary>
    public bool UpdateEnemyManager(float DeltaTime, bool IsEnemyTurn)
    {
      MinTurnTime -= DeltaTime;
      for (int i = 0; i < enemycontrollers.Count; i++)
      {
        enemycontrollers[i].UpdateEnemyController(DeltaTime);
      }


      // While PacingPause is positive, controllers still update but no turn decisions are made.
      if (GameFlags.PacingPause <= 0f)
      {
        if (IsEnemyTurn)
        {
          bool AllActionsFinished = true;
          for (int i = 0; i < enemycontrollers.Count; i++)
          {
            if (enemycontrollers[i].HasFinishedCurrentAction())
            {
              //do nothing, we are good to go
            }
            else
            {
              AllActionsFinished = false;
              break;
            }
          }

          if (AllActionsFinished)
          {
            bool HasActions = false;
            for (int i = 0; i < enemycontrollers.Count; i++)
            {
              // Dead enemies with actions left do not start a new round.
              if (enemycontrollers[i].HasActionsLeft() && !enemycontrollers[i].IsDead())
              {
                HasActions = true;
                break;
              }
            }

            if (HasActions)
            {
              // If the hero is dead, no round starts and false is returned each frame.
              if (Hero.HeroManager.IsAlive())
              {
                StartEnemyTurn(false, false);
              }
            }
            else
            {
              // Every enemy is asked, and any single true starts an opportunity round.
              bool HasOpporunistAttack = false;
              for (int i = 0; i < enemycontrollers.Count; i++)
              {
                if (enemycontrollers[i].CheckOpporunistAttack())
                {
                  HasOpporunistAttack = true;
                }
              }

              if (HasOpporunistAttack)
              {
                if (Hero.HeroManager.IsAlive())
                {
                  StartEnemyTurn(false, true);
                }
              }
              else
              {
                // This runs on each frame until MinTurnTime expires. Each controller's flag makes
                // repeated calls do nothing.
                for (int i = 0; i < enemycontrollers.Count; i++)
                {
                  enemycontrollers[i].EndTurnCheckForTileEffects();
                }
                if (MinTurnTime <= 0f)
                {
                  return true;
                }
              }
            }
          }
        }
        
      }
      return false;
    }
  

  #endregion


    #endregion

    #region DRAW

    /// <summary>
    /// Without culling, every enemy is drawn. With culling, DrawCullBefore picks enemies at or
    /// above the Y line (Y &lt;= DrawCullValue), and otherwise those below it, so two calls split
    /// them. For example, with a value of 200, Y 150 is drawn in the before pass and Y 250 in the
    /// after pass.
    /// </summary>
    public void DrawEnemyManager(bool IsEnemyTurn, bool SkipDrawingHUD = false, bool UseCull = false, float DrawCullValue = -1f, bool DrawCullBefore = false)
    {
      for (int i = 0; i < enemycontrollers.Count; i++)
      {
        if (!UseCull || !DrawCullBefore || enemycontrollers[i].monsterrenderer.vLocation.Y <= DrawCullValue)
        {
          if (!UseCull || DrawCullBefore || enemycontrollers[i].monsterrenderer.vLocation.Y > DrawCullValue)
          {
            enemycontrollers[i].DrawEnemyController(IsEnemyTurn, SkipDrawingHUD);
          }
        }
      }
    }
  }
  #endregion
}
