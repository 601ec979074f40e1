/*
 * Keeps one player's long-lived progress: per-dungeon reputation and boss gates, skill ranks with
 * optional overrides, XP level, stamina, daily check-ins, tutorial flags and several spendable
 * counters held in NumberObfiscatorV1 values. Spendable counters change through Give and Spend
 * helpers, and the Spend helpers check the balance before subtracting. Reputation rises through
 * AddReputationLevel, which refuses to step onto a boss gate, and through BeatBoss, which passes
 * the gate, clears that tower's ready flag and reruns CheckUnlockedTowers. The parameterless
 * constructor builds a fresh profile, while the Reader constructor rebuilds one from a save in
 * exactly the order SavePlayerStats writes it, skipping fields the save's version predates. Some
 * fields are static, so building or loading any instance overwrites them for every instance.
 */
using System;
using System.Linq;
using DecksAndDungeons.Characters;
using DecksAndDungeons.DungeonTiles;
using Microsoft.Xna.Framework.Audio;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Objects;
using GalvoVio.Time;
using GFX_Resolution = DecksAndDungeons.Settings.StructureCopy.Sound.GFX_Resolution;

namespace DecksAndDungeons.PlayerDir
{
  internal class PStats
  {
    public bool PostOfficeUnlocked;

    /// <summary>
    /// Static, so it is shared by every PStats; both constructors overwrite it and SetLanguage
    /// changes it.
    /// </summary>
    internal static Language thislanguage;

    public DungeonProgress dungeonProgress;

    /// <summary>
    /// Indexed by (int)DungeonName; CreateTowerRep sizes it to 11 entries, each starting at 0.
    /// </summary>
    public NumberObfiscatorV1[] reputationlevel;

    public NumberObfiscatorV1[] reputationProgress;

    private NumberObfiscatorV1 monkey;

    public Stamina stamina;

    /// <summary>
    /// Eleven entries indexed by (int)DungeonName; the save stores entry 0 in an early block and
    /// entries 1 to 10 in a later one.
    /// </summary>
    private NumberObfiscatorV1[] TrueSkillRank;

    /// <summary>
    /// A value of -1 means no override for that dungeon; any other value is what GetTrueSkill
    /// returns unless ForceActual is set.
    /// </summary>
    private int[] TrueSkillRankOverride;
    private NumberObfiscatorV1 DoubleYourRewards;

    private NumberObfiscatorV1[] TrueSkillProgress;

    /// <summary>
    /// Starts at -1 and keeps that value when loading saves whose version is 56 or lower, since the
    /// field is read only above that version.
    /// </summary>
    public int BestScorePVP = -1;

    public int BestRankPVP = -1;

    public int BattlesWon;

    /// <summary>
    /// ADisab compares this with the literal string "null"; the default "l" does not match, and the
    /// field is read only from saves with version above 2.
    /// </summary>
    public string DI = "l";

    public int RoundsFinished;

    public int TotalBattlesLost;

    /// <summary>
    /// Static and shared by all instances; the Undergarden level-23 cutscene adds it to
    /// TotalBattlesLost for its last line.
    /// </summary>
    internal static int TotalRevivesUsed;

    public int TotalBattlesStarted;

    public int TotalPVPBattles;


    public int TrackerBattles;

    public int PVPBattlesStarted;

    public int DailyVault;

    public int Died;

    private NumberObfiscatorV1 pc;

    private NumberObfiscatorV1 gc;

    /// <summary>
    /// Autoplay charges: HasAutoPlay, GetAutoPlay, GiveAutoPlay, GiveAutoplay, UseAutoplay and
    /// UseAutoPlayMax all read or change it.
    /// </summary>
    private NumberObfiscatorV1 p;

    /// <summary>
    /// Pill count behind HasPills, GetPills, GivePills and UsePills.
    /// </summary>
    private NumberObfiscatorV1 i;

    /// <summary>
    /// Balance behind GetQDst, SpendQDst and GQDst; loading a save older than version 8 multiplies
    /// it by 20.
    /// </summary>
    private NumberObfiscatorV1 qd;
    /// <summary>
    /// A new profile starts at 20; GetMaxEnergy returns it as a float.
    /// </summary>
    private NumberObfiscatorV1 PlayerEnergy;

    public bool DropLevelShield;

    public int FirstVersionPlayed;

    public int Rogue_BossSceneIndex;

    public long TotalMonsersEverCaught;

    public bool ShownRateOurGame;

    public long TotalBreeds;

    public long TotalCardFusions;

    public bool BR;

    public int CHallengeLevelIndex;

    /// <summary>
    /// Loading a save older than version 46 sets this to 10, and FreeShuff to 20, when tutorial
    /// step 11 is complete; otherwise both start at 0.
    /// </summary>
    public NumberObfiscatorV1 FreeRev;

    public NumberObfiscatorV1 FreeShuff;

    public DailyCheckIn advertcheckin;

    /// <summary>
    /// The save holds C2checkin before C1checkin; the writer and the reader must keep that same
    /// order.
    /// </summary>
    public DailyCheckIn C1checkin;

    public DailyCheckIn C2checkin;

    public DailyCheckIn C3checkin;

    public DailyCheckIn C4checkin;

    public DailyCheckIn Vault;

    public DailyCheckIn QuantFrex;
    private NumberObfiscatorV1 CurrentXPLevel;

    private NumberObfiscatorV1 XPProgress;

    public NumberObfiscatorV1 CommonsGotToday;

    public ch.Chistory chistory;

    public int GonkyTextCounter;
    /// <summary>
    /// Combined with the static AxeIGC it gives three states: no axe, axe with the cutscene still
    /// pending (ShouldPlayAxeIGC), and axe shown (HasAxeHand).
    /// </summary>
    private bool HasAxe;

    internal static bool AxeIGC;

    /// <summary>
    /// Static and indexed by TutorialType; every constructor replaces the array, so loading any
    /// PStats clears the flags before reading them back.
    /// </summary>
    internal static bool[] TutorialsComplete;

    private BP.BPass bpass_01;

    public GFX_Resolution SelectedScreenResolution = GFX_Resolution.Fullscreen;

    /// <summary>
    /// One flag per dungeon index: SetBossReady raises it, BeatBoss clears it, and GetBossBlocking
    /// reads it.
    /// </summary>
    private bool[] ReadyForBoss;

    /// <summary>
    /// Daily total that CanPT adds to; CanPT resets it to 0 when the day changes.
    /// </summary>
    public NumberObfiscatorV1 PT;

    /// <summary>
    /// Moment of the last PT reset; CanPT compares only its DayOfYear with the current server date.
    /// </summary>
    private DateTime LastPT;

    internal static int c;

    public bool BetaP;

    public AS.ASList aslist;
    /// <summary>
    /// Set once by CheckUnlockedDaily and never cleared in this class; it persists only in saves
    /// with version above 18.
    /// </summary>
    private bool DailyUnlocked;
    
    public bool TimeLimitedOffer_Ex;
    
    public bool DailyIntroShown;
    
    public bool BarretHasBeenFreed;
    
    public bool MumHasBeenFreed;
    
    public bool BarretsWifeHasBeenFreed;

    public int BarretCaptureText;

    /// <summary>
    /// Builds a brand-new profile: zeroed counters, reputation 0 in every tower, no skill overrides
    /// and 20 energy. It also resets the static language to the system language and replaces the
    /// static tutorial array.
    /// </summary>
    public PStats()
    {
      CommonsGotToday = new NumberObfiscatorV1();
      monkey = new NumberObfiscatorV1();
      FreeRev = new NumberObfiscatorV1();
      FreeShuff = new NumberObfiscatorV1();
      Vault = new DailyCheckIn(true);

      aslist = new AS.ASList();

      DoubleYourRewards = new NumberObfiscatorV1();

      QuantFrex = new DailyCheckIn(true);
      LastPT = DateTime.UtcNow;
      qd = new NumberObfiscatorV1();
      PT = new NumberObfiscatorV1();
      thislanguage = SystemLanguage.GetSystemLanguage();
      bpass_01 = new BP.BPass(0);
      C1checkin = new DailyCheckIn(true);
      C2checkin = new DailyCheckIn(true);
      C3checkin = new DailyCheckIn(true);
      C4checkin = new DailyCheckIn(true);
      advertcheckin = new DailyCheckIn(true);
      dungeonProgress = new DungeonProgress();
      CreateTowerRep();
      // Sized like the reputation arrays so that any (int)DungeonName valid for reputation is also
      // valid here.
      TrueSkillRank = new NumberObfiscatorV1[11];
      for (int index = 0; index < TrueSkillRank.Length; index++)
      {
        TrueSkillRank[index] = new NumberObfiscatorV1();
      }
      TrueSkillProgress = new NumberObfiscatorV1[11];
      // Bounded by TrueSkillRank.Length, which matches TrueSkillProgress's 11 entries, so every
      // progress slot is filled.
      for (int index = 0; index < TrueSkillRank.Length; index++)
      {
        TrueSkillProgress[index] = new NumberObfiscatorV1();
      }
      // Records the running build; the load constructor replaces it with the value stored in the
      // save.
      FirstVersionPlayed = Game1.VersionNumber;
      PlayerEnergy = new NumberObfiscatorV1();
      PlayerEnergy.ForceSetNewValue(20);
      CurrentXPLevel = new NumberObfiscatorV1();
      XPProgress = new NumberObfiscatorV1();
      pc = new NumberObfiscatorV1();
      gc = new NumberObfiscatorV1();
      p = new NumberObfiscatorV1();
      i = new NumberObfiscatorV1();
      chistory = new ch.Chistory();

      stamina = new Stamina();
      TutorialsComplete = new bool[(int)TutorialType.Count];

      // Fills every slot with -1, meaning no override, so GetTrueSkill returns the tracked rank
      // until SetTrueSkillOverrode is called.
      TrueSkillRankOverride = new int[11];
      for (int i = 0; i < TrueSkillRankOverride.Length; i++)
      {
        TrueSkillRankOverride[i] = -1;
      }
    }

    /// <summary>
    /// True on the premium PC build; otherwise true only when DI holds the literal text "null".
    /// </summary>
    public bool ADisab()
    {
      if (DebugFlags.IsPremiumPCVersion)
      {
        return true;
      }
      return DI == "null";
    }

    public void ResetBPass()
    {
      bpass_01 = new BP.BPass(0);
    }

    public bool ShouldPlayBossCutScene()
    {
      return true;
    }

    /// <summary>
    /// Needs the PVP flag and a first-tower reputation of at least 9. AddReputationLevel will not
    /// step from 8 to 9 unless BeatBoss is set, so in play this means that tower's second boss gate
    /// has been passed.
    /// </summary>
    public bool PVPUnlocked()
    {
      if (DebugFlags.HasPVP)
      {
        if (GetReputationLevel(true, DungeonName._01_TheImpossibleTower) >= 9)
        {
          return true;
        }
      }
      return false;
    }
    
    /// <summary>
    /// Same gate as PVPUnlocked, using the clans flag instead of the PVP flag.
    /// </summary>
    public bool ClanEventUnlocked()
    {
      
        if (DebugFlags.HasClans) {
          if (GetReputationLevel(true, DungeonName._01_TheImpossibleTower) >= 9)
          {
            return true;
          }
        }
      
      return false;
    }

    public void GiveAxeHand()
    {
      HasAxe = true;
    }

    public void DoAxeIGC()
    {
      AxeIGC = true;
    }

    /// <summary>
    /// Unlike GetTrueSkill it has no length check, so a dungeon index of 11 or more throws
    /// IndexOutOfRangeException.
    /// </summary>
    public NumberObfiscatorV1 GetTruSkillProgress(DungeonName dungeon)
    {
      return TrueSkillProgress[(int)dungeon];
    }

    /// <summary>
    /// Picks boss-zone dialogue from the selected dungeon and its current reputation level, then
    /// hands it to livestats as lines spoken by Bill.
    /// </summary>
    public void SetUpBossCutScene(Player player)
    {
      // Reads the reputation of the player passed in, not of this instance.
      int reputationLevel = player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon);
      // Set before the switch, so the location becomes BossZone even when no case below matches
      // and SetCutSceneData is never called.
      player.livestats.cutscenelocation = CutSceneLocation.BossZone;
      switch (GameFlags.SelectedDungeon)
      {
        // The cases 3, 8, 13, 18, 23 and 28 are each one below a level that AddReputationLevel
        // blocks (4, 9, 14, 19, 24, 29). For example, at reputation 8 the next step is a boss
        // gate, and that case's lines are set.
        case DungeonName._01_TheImpossibleTower:
          switch (reputationLevel)
          {
            case 3:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1002),
                Localization.GetText(1003),
                Localization.GetText(1004)
              });
              break;
            case 8:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1005),
                Localization.GetText(1006),
                Localization.GetText(1007)
              });
              break;
            case 13:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1008),
                Localization.GetText(1009),
                Localization.GetText(1010),
                Localization.GetText(1011),
                Localization.GetText(1012)
              });
              break;
            case 18:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1013),
                Localization.GetText(1014),
                Localization.GetText(1015)
              });
              break;
            case 23:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1016),
                Localization.GetText(1017),
                Localization.GetText(1018),
                Localization.GetText(1019),
                Localization.GetText(1020)
              });
              break;
            case 28:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1021),
                Localization.GetText(1022),
                Localization.GetText(1023),
                Localization.GetText(1024)
              });
              break;
          }
          break;
        case DungeonName._02_TheUnderGarden:
          switch (reputationLevel)
          {
            case 3:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1025),
                Localization.GetText(1026),
                Localization.GetText(1027),
                Localization.GetText(1028),
                Localization.GetText(1029)
              });
              break;
            case 8:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1030),
                Localization.GetText(1031),
                Localization.GetText(1032),
                Localization.GetText(1033)
              });
              break;
            case 13:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1034),
                Localization.GetText(1035),
                Localization.GetText(1036),
                Localization.GetText(1037)
              });
              break;
            case 18:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1038),
                Localization.GetText(1039),
                Localization.GetText(1040),
                Localization.GetText(1041),
                Localization.GetText(1042)
              });
              break;
            case 23:
              // The last line is a format string whose argument is TotalRevivesUsed plus the
              // player's TotalBattlesLost, for example 3 revives and 4 losses give 7.
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1043),
                Localization.GetText(1044),
                Localization.GetText(1045),
                string.Format(Localization.GetText(1046), TotalRevivesUsed + player.stats.TotalBattlesLost)
              });
              break;
            case 28:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1047),
                Localization.GetText(1048),
                Localization.GetText(1049),
                Localization.GetText(1050)
              });
              break;
          }
          break;
        case DungeonName._03_TheFrozenCollapse:
          switch (reputationLevel)
          {
            case 3:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1372),
                Localization.GetText(1373),
                Localization.GetText(1374),
                Localization.GetText(1375),
                Localization.GetText(1376)
              });
              break;
            case 8:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1377),
                Localization.GetText(1378)
              });
              break;
            case 13:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1379),
                Localization.GetText(1380),
                Localization.GetText(1381)
              });
              break;
            case 18:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1382),
                Localization.GetText(1383),
                Localization.GetText(1384)
              });
              break;
            case 23:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1385),
                Localization.GetText(1386),
                Localization.GetText(1387),
                Localization.GetText(1388),
                Localization.GetText(1389),
                Localization.GetText(1390)
              });
              break;
            case 28:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1391),
                Localization.GetText(1392),
                Localization.GetText(1393),
                Localization.GetText(1394),
                Localization.GetText(1395),
                Localization.GetText(1396),
                Localization.GetText(1397)
              });
              break;
          }
          break;
        // Only four dungeons have cases here; for any other SelectedDungeon only the cutscene
        // location changes.
        case DungeonName._04_AridTower:
          switch (reputationLevel)
          {
            case 3:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1398),
                Localization.GetText(1399),
                Localization.GetText(1400),
                Localization.GetText(1413),
                Localization.GetText(1414),
                Localization.GetText(1415)
              });
              break;
            case 8:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1401),
                Localization.GetText(1402),
                Localization.GetText(1403),
                Localization.GetText(1404),
                Localization.GetText(1416),
                Localization.GetText(1417),
                Localization.GetText(1418),
                Localization.GetText(1419),
                Localization.GetText(1420)
              });
              break;
            case 13:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1421),
                Localization.GetText(1422),
                Localization.GetText(1423),
                Localization.GetText(1424),
                Localization.GetText(1425),
                Localization.GetText(1426),
                Localization.GetText(1427),
                Localization.GetText(1428)
              });
              break;
            case 18:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1429),
                Localization.GetText(1430),
                Localization.GetText(1431),
                Localization.GetText(1432),
                Localization.GetText(1433),
                Localization.GetText(1434),
                Localization.GetText(1435),
                Localization.GetText(1436),
                Localization.GetText(1437)
              });
              break;
            case 23:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1438),
                Localization.GetText(1439),
                Localization.GetText(1440)
              });
              break;
            case 28:
              player.livestats.SetCutSceneData(CharacterType.Bill, new[]
              {
                Localization.GetText(1441),
                Localization.GetText(1442),
                Localization.GetText(1443),
                Localization.GetText(1444),
                Localization.GetText(1445),
                Localization.GetText(1446),
                Localization.GetText(1447)
              });
              break;
          }
          break;
      }
    }

    public bool WillPlayCutScene(DungeonName dungeon, Player player)
    {
      // dungeonProgress makes the decision; this class only forwards the call.
      return dungeonProgress.WillPlayCutScene(dungeon, player);
    }

    public bool ShouldPlayAxeIGC()
    {
      // True once the axe is owned and the static AxeIGC flag has not yet been set by DoAxeIGC or
      // loaded as true.
      return HasAxe && AxeIGC == false;
    }

    /// <summary>
    /// One-way switch: a first-tower reputation of 4 or more, which needs the first boss gate to be
    /// passed, unlocks the daily content for good.
    /// </summary>
    public void CheckUnlockedDaily()
    {
      if (!DailyUnlocked && GetReputationLevel(true, DungeonName._01_TheImpossibleTower) >= 4)
      {
        DailyUnlocked = true;
      }
    }

    public bool HasAxeHand()
    {
      return HasAxe && AxeIGC;
    }

    /// <summary>
    /// Under direct control the answer is the premium-night flag and the stamina server check is
    /// skipped, so PleaseConnectToServer is false. Otherwise it is night whenever stamina reports
    /// none left, and the stamina call sets the out value.
    /// </summary>
    public bool IsNightTime(bool WillScrub, out bool PleaseConnectToServer)
    {
      if (DebugFlags.IsUsingDirectControl)
      {
        PleaseConnectToServer = false;
        return GameFlags.IsPremiumNight;
      } else
      {
        return !(stamina.HasStamina(Game1.timemanager, WillScrub, out PleaseConnectToServer));
      }
    }

    public bool HasAutoPlay()
    {
      return p.SmartGetValue(true, 0) > 0;
    }

    public int GetAutoPlay()
    {
      return p.SmartGetValue(true, 0);
    }


    /// <summary>
    /// Same body as GiveAutoplay further down; a negative TTL takes charges away.
    /// </summary>
    public void GiveAutoPlay(int TTL)
    {
      p.SmartAddValue_MinimumThreshold(false, TTL, 0, 0);
    }
    /// <summary>
    /// Spends one autoplay charge only when at least one is left, and switches livestats to
    /// autoplay with the boss fight turned off.
    /// </summary>
    public bool UseAutoplay(Player player)
    {
      if (p.SmartGetValue(false, 0) > 0)
      {
        player.livestats.DoBoss = false;
        player.livestats.AutoPlay = true;
        p.SmartAddValue_MinimumThreshold(false, -1, 0, 0);
        return true;
      }
      return false;
    }
    /// <summary>
    /// Runs as many autoplay rounds at once as both the charges and the stamina allow. For example,
    /// 7 charges and 4 stamina give amt 4: livestats.ma becomes 4, charges fall to 3, and stamina
    /// is spent four times.
    /// </summary>
    public bool UseAutoPlayMax(Player player)
    {
      // Both values must be above 1, so a player with exactly one charge or one stamina gets false
      // here and has to use UseAutoplay instead.
      if (player.stats.GetAutoPlay() > 1 && player.stats.stamina.GetCurrentStamina(false) > 1)
      {
        int amt = Math.Min(player.stats.GetAutoPlay(), player.stats.stamina.GetCurrentStamina(true));

        player.livestats.DoBoss = false;
        player.livestats.ma = new NumberObfiscatorV1();
        player.livestats.ma.ForceSetNewValue(amt);
        player.livestats.AutoPlay = true;
        player.livestats.SetXPeeForStam(player, Game1.Rnd, -1);

                p.SmartAddValue_MinimumThreshold(false, -amt, 0, 0);
                for (int x = 0; x < amt; x++)
                {
                    // Calls stamina directly rather than this class's UseStamina, so the premium
                    // PC bypass in that method does not apply to these rounds.
                    stamina.UseStamina(Game1.timemanager);
                }

        return true;
      }
      return false;
    }

    public bool HasPills()
    {
      return i.SmartGetValue(true, 0) > 0;
    }

    public int GetPills()
    {
      return i.SmartGetValue(true, 0);
    }

    public void GivePills(int TTL)
    {
      i.SmartAddValue_MinimumThreshold(false, TTL, 0, 0);
    }

    public bool UsePills(Player player)
    {
      if (i.SmartGetValue(false, 0) > 0)
      {
        i.SmartAddValue_MinimumThreshold(false, -1, 0, 0);
        return true;
      }
      return false;
    }

    /// <summary>
    /// On the premium PC build stamina is never spent through this method.
    /// </summary>
    public void UseStamina()
    {
      if (DebugFlags.IsPremiumPCVersion)
      {
        return;
      } else
      {
        stamina.UseStamina(Game1.timemanager);
      }
    }

    public float GetMaxEnergy(bool QuickGet)
    {
      return PlayerEnergy.SmartGetValue(QuickGet, 0);
    }

    public Language GetLanguage()
    {
      return thislanguage;
    }

    /// <summary>
    /// The text helper and the UI are rebuilt only when the language actually changes;
    /// TextSettings.SwitchLanguage runs on every call, even when the language is unchanged.
    /// </summary>
    public void SetLanguage(Language _language, Player player)
    {
      if (thislanguage != _language)
      {
        thislanguage = _language;
        TRC_Helper.TRC_Main.InitializeTRC_Helper(Game1.WhitePixelRect, thislanguage, false);
        Spring.UI.SpringUI_Main.Instance.SetLanguage(thislanguage);
      }
      TextSettings.SwitchLanguage(thislanguage);
    }

    /// <summary>
    /// Stores the override, then clears it again when it equals the real rank read with
    /// ForceActual. For example, with a real rank of 5, setting 5 leaves -1, while setting 7 makes
    /// GetTrueSkill return 7 with IsUsingAuto false.
    /// </summary>
    public void SetTrueSkillOverrode(int Value, DungeonName dungeonname)
    {
      TrueSkillRankOverride[(int)dungeonname] = Value;
      if (Value == GetTrueSkill(true, dungeonname, out bool c, true))
      {
        TrueSkillRankOverride[(int)dungeonname] = -1;
      }
    }

    /// <summary>
    /// IsUsingAuto is false only when an override is returned. ForceActual ignores the override,
    /// and a dungeon index past the rank array yields 0.
    /// </summary>
    public int GetTrueSkill(bool QuickGet, DungeonName dungeonname, out bool IsUsingAuto, bool ForceActual = false)
    {
      IsUsingAuto = true;
      if (TrueSkillRankOverride[(int)dungeonname] != -1 && ForceActual == false)
      {
        IsUsingAuto = false;
        return TrueSkillRankOverride[(int)dungeonname];
      }
      if((int)dungeonname < TrueSkillRank.Length)
      {
        return TrueSkillRank[(int)dungeonname].SmartGetValue(QuickGet, 0);
      }
      return 0;
    }

    public void GiveAutoplay(int ValueToAddOrRemove)
    {
      p.SmartAddValue_MinimumThreshold(false, ValueToAddOrRemove, 0, 0);
    }

    public int GetQDst(bool QuickGet = false)
    {
      return qd.SmartGetValue(QuickGet, 0);
    }

    /// <summary>
    /// Subtracts only when the balance covers Spnd; otherwise the balance is unchanged and the
    /// result is false.
    /// </summary>
    public bool SpendQDst(int Spnd)
    {
      if (qd.SmartGetValue(false, 0) >= Spnd)
      {
        qd.SmartAddValue_MinimumThreshold(false, -Spnd, 0, 0);
        return true;
      }
      return false;
    }

    public void GQDst(int ValueToAddOrRemove)
    {
      qd.SmartAddValue_MinimumThreshold(false, ValueToAddOrRemove, 0, 0);
    }

    /// <summary>
    /// An index past the rank array is ignored, with no error.
    /// </summary>
    public void ModifyTrueSKill(int ValueToAddOrRemove, DungeonName dungeonname)
    {
      if((int)dungeonname < TrueSkillRank.Length)
      {
        TrueSkillRank[(int)dungeonname].SmartAddValue_MinimumThreshold(false, ValueToAddOrRemove, 0, 0);
      }
    }

    public bool GetIsThisUnlocked(int Level, DungeonName dungeon, Player player)
    {
      return dungeonProgress.GetIsThisUnlocked(dungeon, player);
    }

    /// <summary>
    /// Adds one level and resets XP progress to 0, so any surplus XP has to be reapplied by the
    /// caller through SetXPProgress.
    /// </summary>
    public void LevelUp()
    {
      CurrentXPLevel.SmartAddValue_MinimumThreshold(false, 1, 0, 0);
      XPProgress.ForceSetNewValue(0);
    }

    public int GetPlayerLevel(bool QuickGet = false)
    {
      return CurrentXPLevel.SmartGetValue(QuickGet, 0);
    }

    public int GetXPProgress(bool QuickGet = false)
    {
      return XPProgress.SmartGetValue(QuickGet, 0);
    }

    public void SetXPProgress(int Progress)
    {
      XPProgress.ForceSetNewValue(Progress);
    }

    public int GetReputationLevel(bool QuickGet, DungeonName thistower)
    {
      return reputationlevel[(int)thistower].SmartGetValue(QuickGet, 1);
    }

    /// <summary>
    /// The order matters here: the reputation step runs first so that CheckUnlockedTowers sees the
    /// new level, and the analytics event gets the level after the increment.
    /// </summary>
    public void BeatBoss(DungeonName thistower, Player player)
    {
      reputationlevel[(int)thistower].SmartAddValue_MinimumThreshold(false, 1, 0, 0);
      ReadyForBoss[(int)thistower] = false;
      CheckUnlockedTowers(player);
      AnnalyticsEvents.BeatBoss((int)thistower, player, reputationlevel[(int)thistower].GetUnvallidatedValue());
    }

    public bool isvp()
    {
      return false;
    }

    /// <summary>
    /// Raises reputation by one unless the step would land on a boss gate. For example, from 8 the
    /// next level is 9, so WasBlockedByBoss is set and nothing changes; after BeatBoss takes it to
    /// 9, the next call from 9 reaches 10.
    /// </summary>
    public void AddReputationLevel(DungeonName thistower, Player player, out bool WasBlockedByBoss, out bool AtMax, bool BeatBoss = false)
    {
      AtMax = false;
      WasBlockedByBoss = false;

      int RepBefore = GetReputationLevel(true, thistower);

      if (BeatBoss == false)
      {
        // Switches on the level the step would reach, not the current one.
        switch (RepBefore + 1)
        {
          case 4:
            WasBlockedByBoss = true;
            break;
          case 9:
            WasBlockedByBoss = true;
            break;
          case 14:
            WasBlockedByBoss = true;
            break;
          case 19:
            WasBlockedByBoss = true;
            break;
          case 24:
            WasBlockedByBoss = true;
            break;
          case 29:
            WasBlockedByBoss = true;
            break;
          case 30:
            AtMax = true;
            break;
        }

        if (WasBlockedByBoss)
        {
          return;
        }
      }

      // Also reached when BeatBoss is true, which lets a caller push past a gate without clearing
      // ReadyForBoss.
      reputationlevel[(int)thistower].SmartAddValue_MinimumThreshold(false, 1, 0, 0);
      AnnalyticsEvents.ReputationUp((int)thistower, player, reputationlevel[(int)thistower].GetUnvallidatedValue());
    }

    public bool GetBossBlocking(DungeonName thistower)
    {
      return ReadyForBoss[(int)thistower];
    }

    public void SetBossReady(DungeonName thistower)
    {
      ReadyForBoss[(int)thistower] = true;
    }

    /// <summary>
    /// Grants a random amount toward a daily total of 50 and returns false once that total has been
    /// reached. With server time, a change in day of year resets the total to 0 first.
    /// </summary>
    public bool CanPT(out int PTX)
    {
      PTX = 0;
      if (Game1.timemanager.IsCurrentlyUsingServerTime)
      {
        if (Game1.timemanager.GetDateTimeNow(out bool ServerTime, false).DayOfYear != LastPT.DayOfYear)
        {
          PT.ForceSetNewValue(0);
          LastPT = Game1.timemanager.GetDateTimeNow(out ServerTime, false);
        }
      }

      // For example, a total of 40 with RND 1 picks 15, which is more than the 10 still left, so
      // the amount drops to 5 and the total becomes 45.
      int PTS = PT.SmartGetValue(false, 50);
      if (PTS < 50)
      {
        PTX = 5;
        // Next(0, 4) returns 0 to 3: 0 gives 10, 1 gives 15, and 2 or 3 keep 5.
        int RND = Game1.Rnd.Next(0, 4);
        if (RND == 0)
        {
          PTX = 10;
        } else if (RND == 1)
        {
          PTX = 15;
        }

        if (PTX > 50 - PTS)
        {
          PTX = 5;
        }

        PT.SmartAddValue_MinimumThreshold(false, PTX, 0, 50);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Overwrites the balance outright instead of adding to it.
    /// </summary>
    public void SetGC(int G)
    {
      gc.ForceSetNewValue(G);
    }

    /// <summary>
    /// Zero or negative amounts are refused, so a spend can never add to the balance.
    /// </summary>
    public bool SpendGC(int SpendThis)
    {
      if (SpendThis > 0 && gc.SmartGetValue(false, 0) >= SpendThis)
      {
        gc.SmartAddValue_MinimumThreshold(true, -SpendThis, 0, 0);
        return true;
      }

      return false;
    }

    public void Givegc(int GiveThis)
    {
      gc.SmartAddValue_MinimumThreshold(false, GiveThis, 0, 0);
    }

    public int GetGC(bool QuickGet = false)
    {
      return gc.SmartGetValue(QuickGet, 0);
    }

    public bool SpendMonkey(int SpendThis)
    {
      if (SpendThis > 0 && monkey.SmartGetValue(false, 0) >= SpendThis)
      {
        monkey.SmartAddValue_MinimumThreshold(true, -SpendThis, 0, 0);
        return true;
      }

      return false;
    }

    public void GiveMonkey(int GiveThis)
    {
      monkey.SmartAddValue_MinimumThreshold(false, GiveThis, 0, 0);
    }

    public int GetMonkey(bool QuickGet = false)
    {
      return monkey.SmartGetValue(QuickGet, 0);
    }

    public bool SpendPC(int SpendThis)
    {
      if (SpendThis > 0 && pc.SmartGetValue(false, 0) >= SpendThis)
      {
        pc.SmartAddValue_MinimumThreshold(true, -SpendThis, 0, 0);
        return true;
      }

      return false;
    }

    public void Givepc(int GiveThis)
    {
      pc.SmartAddValue_MinimumThreshold(false, GiveThis, 0, 0);
    }

    public int GetPC(bool QuickGet = false)
    {
      return pc.SmartGetValue(QuickGet, 0);
    }

    /// <summary>
    /// Shared by both constructors; it also allocates ReadyForBoss, so in a loaded save any tower
    /// slots the save does not cover keep level 0, progress 0 and no boss-ready flag.
    /// </summary>
    private void CreateTowerRep()
    {
      reputationlevel = new NumberObfiscatorV1[11];
      reputationProgress = new NumberObfiscatorV1[11];
      for (int i = 0; i < reputationlevel.Length; i++)
      {
        reputationlevel[i] = new NumberObfiscatorV1();
        reputationlevel[i].ForceSetNewValue(0);
        reputationProgress[i] = new NumberObfiscatorV1();
        reputationProgress[i].ForceSetNewValue(0);
      }

      ReadyForBoss = new bool[11];
    }

    public BP.BPass GetBPass()
    {
      return bpass_01;
    }

    public bool HasUnlockedDaily()
    {
      return DailyUnlocked;
    }

    /// <summary>
    /// Averages the completion percentage of the first five DungeonName values only. For example,
    /// 100, 50, 0, 0 and 0 give 30.
    /// </summary>
    public float GetProgressOverAllTowers(Player player)
    {
      float PC = 0.0f;
      for (int i = 0; i < 5; i++)
      {
        PC += dungeonProgress.GetPercentageComplete((DungeonName)i, player, false, out int CL);
      }
      PC = PC / 5;
      return PC;
    }

    /// <summary>
    /// For towers 1 to 3 it relocks the tower first and unlocks it again only if the tower before
    /// it is at maximum reputation and every enemy type assigned to that earlier tower has been
    /// defeated. Because of the relock, each call reflects the current state rather than piling up
    /// unlocks.
    /// </summary>
    public void CheckUnlockedTowers(Player player)
    {
      for (int i = 1; i < 4; i++) // Relock progress
      {
        dungeonProgress.RelockTower(i);
        // Checks the previous tower, i - 1, which decides whether tower i opens.
        if (reputationlevel[i - 1].GetUnvallidatedValue() >= GameFlags.MaxRepFromZero) // This tower is maxed 
        {
          int AmmountofMonsters = (int)CharacterType.Count;
          bool DefeatAllMonsterInTower = true;
          // Starts at 1, so character type 0 is never required.
          for (int j = 1; j < AmmountofMonsters; j++)
          {
            if ((int)EnemyData.GetEnemyProfile((CharacterType)j, null).Tower == i - 1 && !player.petmonsters.HasDefeatedThisMonster[j])
            {
              DefeatAllMonsterInTower = false;
            }
          }
          if (DefeatAllMonsterInTower)
          {
            dungeonProgress.UnlockNextTower(i); // Unlock next tower because we cleared this tower
          }
        }
      }
    }

    /// <summary>
    /// Rebuilds the stats in exactly the order SavePlayerStats writes them; one read out of place
    /// would shift every later field. Each VersionForLoad gate reads a field only from saves above
    /// that number, and older saves keep the default set here.
    /// </summary>
    public PStats(Reader reader, int VersionForLoad)
    {
      int a = 0;
      reader.ReadInt("p", ref a);
      thislanguage = (Language)a;
      reader.ReadInt("p", ref FirstVersionPlayed);

      // Loaded before reputation because the reputation loop below unlocks towers inside it.
      dungeonProgress = new DungeonProgress(reader, VersionForLoad);

      CreateTowerRep();
      // Takes the stored count of reputation pairs; any tower slots past that count keep the 0
      // values from CreateTowerRep.
      reader.ReadInt("p", ref a);
      for (int i = 0; i < a; i++)
      {
        reputationlevel[i] = new NumberObfiscatorV1(reader);
        reputationProgress[i] = new NumberObfiscatorV1(reader);
        // This load-time unlock looks only at reputation; the defeated-monster check in
        // CheckUnlockedTowers applies only when that method is called.
        if (reputationlevel[i].GetUnvallidatedValue() >= GameFlags.MaxRepFromZero)// IS TOWER DONE?
        {
          dungeonProgress.UnlockNextTower(i + 1); // 1st Check for tower unlock 
        }
      }

      // All 11 are created first; entry 0 is read now, and entries 1 onward only from saves above
      // version 23.
      TrueSkillRank = new NumberObfiscatorV1[11];
      TrueSkillProgress = new NumberObfiscatorV1[11];
      for (int i = 0; i < TrueSkillRank.Length; i++)
      {
        TrueSkillProgress[i] = new NumberObfiscatorV1();
        TrueSkillRank[i] = new NumberObfiscatorV1();
      }
      TrueSkillRank[0].LoadObfiscatorValuesFromFile(reader);
      TrueSkillProgress[0].LoadObfiscatorValuesFromFile(reader);
      pc = new NumberObfiscatorV1();
      pc.LoadObfiscatorValuesFromFile(reader);
      gc = new NumberObfiscatorV1();
      gc.LoadObfiscatorValuesFromFile(reader);
      p = new NumberObfiscatorV1();
      p.LoadObfiscatorValuesFromFile(reader);
      i = new NumberObfiscatorV1();
      i.LoadObfiscatorValuesFromFile(reader);
      PlayerEnergy = new NumberObfiscatorV1();
      PlayerEnergy.LoadObfiscatorValuesFromFile(reader);
      CurrentXPLevel = new NumberObfiscatorV1();
      CurrentXPLevel.LoadObfiscatorValuesFromFile(reader);
      XPProgress = new NumberObfiscatorV1();
      XPProgress.LoadObfiscatorValuesFromFile(reader);
      reader.ReadBool("p", ref DropLevelShield);
      chistory = new ch.Chistory(reader, VersionForLoad);
      reader.ReadInt("p", ref GonkyTextCounter);
      stamina = new Stamina(reader);
      reader.ReadInt("p", ref RoundsFinished);
      reader.ReadInt("p", ref BattlesWon);
      reader.ReadBool("p", ref HasAxe);
      // Static field, so loading sets the axe cutscene state for every instance.
      reader.ReadBool("p", ref AxeIGC);
      C2checkin = new DailyCheckIn(reader, true);
      C1checkin = new DailyCheckIn(reader, true);
      advertcheckin = new DailyCheckIn(reader, true);
      // Rebuilt at one entry per tutorial step whatever the save holds; a save with a longer
      // list would overflow this array.
      TutorialsComplete = new bool[(int)TutorialType.Count];
      reader.ReadInt("p", ref a);
      for (int i = 0; i < a; i++)
      {
        reader.ReadBool("p", ref TutorialsComplete[i]);
      }
      if (VersionForLoad > 1)
      {
        bpass_01 = new BP.BPass(reader);
      }
      if (VersionForLoad > 2)
      {
        reader.ReadString("p", ref DI);
      }
      if (VersionForLoad > 3)
      {
        int Len = 0;
        reader.ReadInt("p", ref Len);
        for (int i = 0; i < Len; i++)
        {
          reader.ReadBool("p", ref ReadyForBoss[i]);
        }
        reader.ReadInt("p", ref TotalBattlesLost);
        reader.ReadInt("p", ref TotalBattlesStarted);
      }
      PT = new NumberObfiscatorV1();
      qd = new NumberObfiscatorV1();
      if (VersionForLoad > 4)
      {
        PT.LoadObfiscatorValuesFromFile(reader);
        LastPT = reader.ReadDateTime("p");
        qd.LoadObfiscatorValuesFromFile(reader);
        // Older saves scale the stored value by 20, for example 3 becomes 60.
        if (VersionForLoad < 8)
        {
          int A = qd.GetUnvallidatedValue();
          A *= 20;
          qd.ForceSetNewValue(A);
        }
      }
      if (VersionForLoad > 6)
      {
        QuantFrex = new DailyCheckIn(reader, true);
        reader.ReadBool("p", ref BetaP);
      } else
      {
        QuantFrex = new DailyCheckIn(true);
      }
      if (VersionForLoad > 7)
      {
        aslist = new AS.ASList(reader, VersionForLoad);
      } else
      {
        aslist = new AS.ASList();
      }
      // Saves older than version 9 get tutorial step 17 marked as done, which the version-51
      // migration below then carries over to step 22.
      if (VersionForLoad < 9)
      {
        TutorialsComplete[17] = true;
      }
      DoubleYourRewards = new NumberObfiscatorV1();
      if (VersionForLoad > 11)
      {
        reader.ReadInt("p", ref TrackerBattles);
        DoubleYourRewards.LoadObfiscatorValuesFromFile(reader);
      }
      Vault = new DailyCheckIn(true);
      if (VersionForLoad > 18)
      {
        Vault = new DailyCheckIn(reader, true);
        reader.ReadInt("p", ref DailyVault);

        reader.ReadBool("p", ref DailyUnlocked);
        reader.ReadBool("p", ref DailyIntroShown);
      }
      if (VersionForLoad > 20)
      {
        reader.ReadBool("p", ref TimeLimitedOffer_Ex);
      } else
      {
        // For saves at version 20 or lower, the language read at the top is replaced by the system
        // language.
        thislanguage = SystemLanguage.GetSystemLanguage();
      }
      if (VersionForLoad > 23)
      {
        reader.ReadInt("p", ref a);
        // Starts at 1 because entry 0 was read in the early block; the count includes that entry,
        // which matches the writer.
        for (int i = 1; i < a; i++)
        {
          TrueSkillRank[i].LoadObfiscatorValuesFromFile(reader);
          TrueSkillProgress[i].LoadObfiscatorValuesFromFile(reader);
        }
      }

      if (VersionForLoad > 31)
      {
        int v = 0;
        reader.ReadInt("p", ref v);
        SelectedScreenResolution = (GFX_Resolution)v;

      }
      if (VersionForLoad > 33)
      {
        reader.ReadInt("p", ref TotalRevivesUsed);
      }
      if (VersionForLoad > 37)
      {
        reader.ReadInt("p", ref PVPBattlesStarted);
      }
      if (VersionForLoad > 42)
      {
        reader.ReadBool("p", ref PostOfficeUnlocked);
      }
      if (VersionForLoad > 44)
      {
        reader.ReadInt("p", ref Died);
        reader.ReadInt("p", ref CHallengeLevelIndex);
      }
      if (VersionForLoad > 45)
      {
        FreeRev = new NumberObfiscatorV1(reader);
        FreeShuff = new NumberObfiscatorV1(reader);
      } else
      {
        FreeRev = new NumberObfiscatorV1();
        FreeShuff = new NumberObfiscatorV1();
        if (TutorialsComplete[11])
        {
          FreeRev.ForceSetNewValue(10);
          FreeShuff.ForceSetNewValue(20);
        }
      }
      // Zeroed before the gate, so saves at version 47 or lower start all three totals at 0.
      TotalMonsersEverCaught = 0;
      TotalBreeds = 0;
      TotalCardFusions = 0;
      if (VersionForLoad > 47)
      {
        reader.ReadLong("p", ref TotalMonsersEverCaught);
        reader.ReadLong("p", ref TotalBreeds);
        reader.ReadLong("p", ref TotalCardFusions);
      }
      monkey = new NumberObfiscatorV1();
      if (VersionForLoad > 51)
      {
        monkey.LoadObfiscatorValuesFromFile(reader);
      }
      // For saves below version 51: if step 17 is done, step 22 is marked too; if step 17 is not
      // done but step 3 is, both 17 and 22 are marked.
      if (VersionForLoad < 51)
      {
        if (TutorialsComplete[17])
        {
          TutorialsComplete[22] = true;
        }

        if (!TutorialsComplete[17] && TutorialsComplete[3])
        {
          TutorialsComplete[17] = true;
          TutorialsComplete[22] = true;
        }
      }
      if (VersionForLoad > 54)
      {
        reader.ReadBool("p", ref ShownRateOurGame);
      }
      if (VersionForLoad > 55)
      {
        reader.ReadBool("p", ref BR);
      }
      if (VersionForLoad > 56)
      {
        reader.ReadInt("p", ref BestScorePVP);
        reader.ReadInt("p", ref BestRankPVP);
      }

      // Reset to -1 first; saves at version 57 or lower keep no overrides at all.
      TrueSkillRankOverride = new int[11];
      for (int i = 0; i < TrueSkillRankOverride.Length; i++)
      {
        TrueSkillRankOverride[i] = -1;
      }
      if (VersionForLoad > 57)
      {
        reader.ReadInt("p", ref a);
        for (int i = 0; i < a; i++)
        {
          int v = 0;
          reader.ReadInt32("p", ref v);
          // Values past the 11 slots are still read and then dropped, which keeps the reader in
          // step with the fields that follow.
          if (i < TrueSkillRankOverride.Length)
          {
            TrueSkillRankOverride[i] = v;
          }
        }
      }

      if (VersionForLoad > 61)
      {
        reader.ReadBool("p", ref BarretHasBeenFreed);
        reader.ReadBool("p", ref MumHasBeenFreed);
        reader.ReadBool("p", ref BarretsWifeHasBeenFreed);
      }
      if (VersionForLoad > 62)
      {
        reader.ReadInt("p", ref Rogue_BossSceneIndex);
      }
      if (VersionForLoad > 63)
      {
        C3checkin = new DailyCheckIn(reader, true);
        C4checkin = new DailyCheckIn(reader, true);
      } else
      {
        C3checkin = new DailyCheckIn(true);
        C4checkin = new DailyCheckIn(true);
      }
      if (VersionForLoad > 65)
      {
        CommonsGotToday = new NumberObfiscatorV1(reader);
      } else
      {
        CommonsGotToday = new NumberObfiscatorV1();
      }

    }

    /// <summary>
    /// Writes every field in the latest layout, in the order the load constructor reads them. A new
    /// field has to be appended at the end here and read behind a new version gate at the end of
    /// the load constructor.
    /// </summary>
    public void SavePlayerStats(Writer writer)
    {
      writer.WriteInt("p", (int)thislanguage);
      writer.WriteInt("p", FirstVersionPlayed);
      dungeonProgress.SaveDungeonProgress(writer);
      // The count lets the loader read exactly this many reputation and progress pairs.
      writer.WriteInt("p", reputationlevel.Length);
      for (int i = 0; i < reputationlevel.Length; i++)
      {
        reputationlevel[i].SaveObfiscator(writer);
        reputationProgress[i].SaveObfiscator(writer);
      }
      // Only entry 0 goes here; the other skill entries are written after TimeLimitedOffer_Ex.
      TrueSkillRank[0].SaveObfiscator(writer);
      TrueSkillProgress[0].SaveObfiscator(writer);
      pc.SaveObfiscator(writer);
      gc.SaveObfiscator(writer);
      p.SaveObfiscator(writer);
      i.SaveObfiscator(writer);
      PlayerEnergy.SaveObfiscator(writer);
      CurrentXPLevel.SaveObfiscator(writer);
      XPProgress.SaveObfiscator(writer);
      writer.WriteBool("p", DropLevelShield);
      chistory.SaveChistory(writer);
      writer.WriteInt("p", GonkyTextCounter);
      stamina.SaveStamina(writer);
      writer.WriteInt("p", RoundsFinished);
      writer.WriteInt("p", BattlesWon);
      writer.WriteBool("p", HasAxe);
      writer.WriteBool("p", AxeIGC);
      C2checkin.SaveDailyCheckIn(writer);
      // C2checkin comes before C1checkin, matching the load order.
      C1checkin.SaveDailyCheckIn(writer);
      advertcheckin.SaveDailyCheckIn(writer);
      // The length is written so the loader can read back exactly as many flags as were saved.
      writer.WriteInt("p", TutorialsComplete.Length);
      for (int i = 0; i < TutorialsComplete.Length; i++)
      {
        writer.WriteBool("p", TutorialsComplete[i]);
      }
      bpass_01.SaveBPass(writer);
      writer.WriteString("p", DI);
      writer.WriteInt("p", ReadyForBoss.Length);
      for (int i = 0; i < ReadyForBoss.Length; i++)
      {
        writer.WriteBool("p", ReadyForBoss[i]);
      }
      writer.WriteInt("p", TotalBattlesLost);
      writer.WriteInt("p", TotalBattlesStarted);
      PT.SaveObfiscator(writer);
      writer.WriteDateTime("p", LastPT);
      qd.SaveObfiscator(writer);
      QuantFrex.SaveDailyCheckIn(writer);
      writer.WriteBool("p", BetaP);
      aslist.SaveASList(writer);
      writer.WriteInt("p", TrackerBattles);
      DoubleYourRewards.SaveObfiscator(writer);

      Vault.SaveDailyCheckIn(writer);
      writer.WriteInt("p", DailyVault);

      writer.WriteBool("p", DailyUnlocked);
      writer.WriteBool("p", DailyIntroShown);
      writer.WriteBool("p", TimeLimitedOffer_Ex);

      // The full length is written, but the loop starts at 1 because entry 0 was already written;
      // the loader's loop also starts at 1.
      writer.WriteInt("p", TrueSkillRank.Length);
      for (int i = 1; i < TrueSkillRank.Length; i++)
      {
        TrueSkillRank[i].SaveObfiscator(writer);
        TrueSkillProgress[i].SaveObfiscator(writer);
      }
      writer.WriteInt("p", (int)SelectedScreenResolution);
      writer.WriteInt("p", TotalRevivesUsed);
      writer.WriteInt("p", PVPBattlesStarted);
      writer.WriteBool("p", PostOfficeUnlocked);
      writer.WriteInt("p", Died);
      writer.WriteInt("p", CHallengeLevelIndex);
      FreeRev.SaveObfiscator(writer);
      FreeShuff.SaveObfiscator(writer);

      writer.WriteLong("p", TotalMonsersEverCaught);
      writer.WriteLong("p", TotalBreeds);
      writer.WriteLong("p", TotalCardFusions);
      monkey.SaveObfiscator(writer);
      writer.WriteBool("p", ShownRateOurGame);
      writer.WriteBool("p", BR);
      writer.WriteInt("p", BestScorePVP);
      writer.WriteInt("p", BestRankPVP);

      // The count goes first so the loader can skip any entries past its own 11 slots.
      writer.WriteInt("p", TrueSkillRankOverride.Length);
      for (int i = 0; i < TrueSkillRankOverride.Length; i++)
      {
        writer.WriteInt("p", TrueSkillRankOverride[i]);
      }

      writer.WriteBool("p", BarretHasBeenFreed);
      writer.WriteBool("p", MumHasBeenFreed);
      writer.WriteBool("p", BarretsWifeHasBeenFreed);
      writer.WriteInt("p", Rogue_BossSceneIndex);

      // C3checkin and C4checkin go after the fields that come before them here; the loader reads
      // them only from saves above version 63.
      C3checkin.SaveDailyCheckIn(writer);
      C4checkin.SaveDailyCheckIn(writer);
      CommonsGotToday.SaveObfiscator(writer);
    }
  }
}
