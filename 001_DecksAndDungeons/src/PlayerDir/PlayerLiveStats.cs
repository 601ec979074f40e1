/*
 * Holds the player's state for one battle or dungeon run: energy, kill and potion XP, room counts,
 * captured monsters, cutscene text and many one-shot navigation flags. StartGame resets the run
 * and picks the room count and energy from the game mode and tutorial state. During play, gnrg and
 * EndedPlayerTurn move energy, and KilledSomething counts kills and XP. In the rogue premium
 * build, UpdateRealTimeXPInGame folds that XP into the player's level. Many counters are static,
 * so every instance and the static helpers share them, and the static GameMode and IsDoingTracker
 * steer most branches.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Objects;
using SpringIAP.IAP_User;
using System;
using System.Collections.Generic;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Characters.Enemies;
using DecksAndDungeons.GamePlay.Items.IComponents;
using DecksAndDungeons.GamePlay.MapScreen;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.PlayerDir.Challenges;
using DecksAndDungeons.Server.SeverQueue;
using DecksAndDungeons.GData;
using DecksAndDungeons.FriendMonster;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.Utils;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;

namespace DecksAndDungeons.PlayerDir
{
    /// <summary>
    /// Mixes instance fields, reached through player.livestats, with static fields read directly by
    /// static helpers such as gnrg and KilledSomething. Resetting one group does not reset the
    /// other, so StartGame clears both kinds explicitly.
    /// </summary>
    class PlayerLiveStats
    {
        /// <summary>
        /// Floor index passed to MapSeedData when CheckRogueMode builds a randomly seeded rogue
        /// dungeon.
        /// </summary>
        internal static int RogueStartFloor = 0;
        public bool ReturnToGameFromCards = false;
        /// <summary>
        /// One-shot request read by CheckRogueMode, which clears it before building the dungeon so
        /// the dungeon is made only once per request.
        /// </summary>
        public bool MakeRogueData = false;
        public RewardType EventRewardType = RewardType.None;
        public bool CameFromLevelSelect = false;

        internal static bool TriedToLoadFutrueSaveFromDisc = false;

        public int coinsEarnedInLootVault = 0;
        public bool MakingNewTable = false;
        public bool GotLeaderBoadForOldBoard = false;

        public CutSceneLocation cutscenelocation = CutSceneLocation.None;
        public bool GoToRecords = false;
        public int SecretEasyMode = 0;
        public bool evt = false;
        private bool CheckedEVT = false;
        public bool GoingToNextFloorOnLift = false;
        public float RefPet_Health = 0;

        public int ForceStyle = -1;
        internal static List<Vector2Int> XC;

        public bool HasUsedAdvert = false;
        internal static bool WasKilledBySpores = false;
        public int Claiming = 0;

        internal static bool IsDoingTracker = false;
        internal static bool IsDailyEvent = false;

        public xpee XPReq;

        public bool ForceToSignIn = false;
        public EnmyDta enmydata;
        public Replvl repulvl;
        /// <summary>
        /// Shared by gnrg, EndedPlayerTurn and the instance energy methods. gnrg keeps it between 0
        /// and MaxEnergy, but EndedPlayerTurn can take it to 0 or below before any recovery.
        /// </summary>
        internal static int CurrentEnergy = 0;
        /// <summary>
        /// Set by gnrg when BlockReductionAtTurnEnd is true, and consumed by the next
        /// EndedPlayerTurn, which skips exactly one energy decrement and clears it.
        /// </summary>
        internal static bool BlkNrg = false;
        internal static int MaxEnergy = 8;
        /// <summary>
        /// Running kill XP for the current run. It is added to by KilledSomething, replaced by
        /// SetXPeeForStam, and cleared by StartGame and UpdateRealTimeXPInGame.
        /// </summary>
        static int XPFromKills = 0;
        static int totalKills = 0;
        /// <summary>
        /// Potion XP kept at three times its real value. BNSXP multiplies by 3 on the way in and
        /// GetXPFromPotions divides by 3 on the way out.
        /// </summary>
        static int XPFromP = 0;

        public bool v = false;
        public bool NRGCutScene = false;
        public List<CapturedMonster> capturedmonsters;
        public int newXPLastBattle = 0;
        public GAMESTATE IAPPrevious = GAMESTATE.None;
        public bool ChallengeLevel = false;
        public bool GoToRogue = false;
        public bool PRm = false;
        public int PRmC = 0;
        public bool SC = false;
        private int _RoomsRemainingInDungeon;
        private int _TotalRoomsInDeungeon;
        internal static int HealthAtStart = 23;
        internal static int monstersKilled = 0;
        public int ShufflesLeft = 2;
        public bool SwitchMonsterUsed = false;
        internal static Summer_ChallengeType CurentChallenge = Summer_ChallengeType.Count;

        public bool AutoPlay = false;
        internal static int FailedWeakens = 0;
        internal static int FailedP1 = 0;

        public IAPStore.IAPPageType StoreGoToThis = IAPStore.IAPPageType.Count;

        public bool RebuildBasement = false;
        /// <summary>
        /// Starts at 100 and drops by one per kill, so 100 - MNCS must equal totalKills.
        /// GetMonstersKilled uses that equality as a consistency check.
        /// </summary>
        static int MNCS = 100;
        public int Evr;
        public bool LevelledUpBattlePass;

        internal static bool CanGetQ = false;

        public string UploadPayload = "";
        public CardType C = CardType.Count;
        public bool DoBoss = false;
        internal static GameType GameMode = GameType.Normal;
        public bool AdForRevive = false;
        public bool AdForShuffle = false;
        public bool QV = false;
        public static int PetDamage = 0;

        public bool GBTAH = false;
        public bool SPWAV = false;

        public bool ResetAHView = false;
        public NumberObfiscatorV1 ma;


        public bool GoToResultsTowerOnExit = false;

        public int REPBoost = 0;

        public bool IAP_DisableSideBar;

        public bool ShownQuantoniumAdHint;  

        public bool HighlightQuantoniumAdvert;

        public bool ShownCardPackHint;

        public bool IAPSubscription;

        public bool ShownDisableADvertsPopUp;

        public bool ForceToQuantoniumShop;

        public bool QuantoniumAdvertReminder;

        public bool ShowFreeCardReminder;

        public bool CheckSparkleOnEvents;

        public bool CheckRedDotOnSHortcuts;

        public bool RNg;

        public bool GoStraightToPVPMenu;

        public bool GoStraightToUpload;

        /// <summary>
        /// Kill count per character type for the current battle, indexed by (int)CharacterType. It
        /// stays null until StartGame allocates it, and ShouldGoToResultsMonsterTower returns false
        /// while it is null.
        /// </summary>
        internal static int[] MonstersDefeatedThisBattle;

        public bool HasShownTimeLimitedFTBP;

        /// <summary>
        /// Max HP of each pet, in the order of player.petmonsters.pets, captured at StartGame.
        /// </summary>
        public List<int> HPForSwap;

        public int DamageTakenThisGameByHero;

        public ChallengeInfo NextChallenge;

        public string ChallengeName;

        public FriendMnsr friendmonster;

        public bool CameFromFriendBattle;

        public bool IsRogueAscending;

        public List<Server.SeverQueue.SharedMonsterRecord.PlayHistory> sharedmonsterhistory;

        public bool premiumintro;

        public List<int> SpokenByHero;
        public int RogueChallengesComplete = 0;
        internal static PetPowers petpowers;
        internal static DeadManSkills deadmansskills;

        TempInventory _inventory_CollectedThisRun;

        internal static int TotalBatlesPlayed = 0;

        /// <summary>
        /// Every character type killed by a pet. Entries are only ever added in this class, so
        /// duplicates accumulate.
        /// </summary>
        internal static List<CharacterType> petkills = new List<CharacterType>();
        internal static int PetMonsterIndexForPVP = 0;
        internal static bool UsedSwap = false;
        internal static int SporeCycle = 0;

        public TempInventory inventory_CollectedThisRun { get => _inventory_CollectedThisRun; set => _inventory_CollectedThisRun = value; }

        public int DEBUG_TempHealth;

        internal static int NewXPForHUD;
        internal static bool LevelledUp = false;

        public CharacterType cutscenecharacter;
        public List<string> CutSceneText;
        public bool IsPlayingCustomCutScene;
        public bool FlipBuddy;

        private DateTime evend;

        public Cards.CardType cv = Cards.CardType.Count, cb = Cards.CardType.Count;
        public PlayerLiveStats()
        {
            capturedmonsters = new List<CapturedMonster>();
        }


        /// <summary>
        /// Estimates kill XP by building three waves with WaveBuilder and summing each enemy's
        /// XP4KL into XPFromKills. Because it writes the same static counter that KilledSomething
        /// adds to, it discards any kill XP already counted, and it also zeroes potion XP.
        /// OverrideSkill is passed straight through to SetWave.
        /// </summary>
        public void SetXPeeForStam(Player player, Random rnd, int OverrideSkill = -1)
        {
            XPFromKills = 0;
            XPFromP = 0;
            for (int i5 = 0; i5 < 3; i5++)
            {
                WaveBuilder.SetWave(player, rnd, out int waveGoRight, out int bwaveGoLast, 0, OverrideSkill);

                List<Enmy> _list = WaveBuilder.GetWave(player, rnd, waveGoRight, bwaveGoLast);
                
                for (int a = 0; a < _list.Count; a++)
                {
                    XPFromKills += _list[a].XP4KL;
                }
            }
        }
        internal static void PetKilledSomething(CharacterType pets)
        {
            petkills.Add(pets);
        }
        /// <summary>
        /// Acts only in normal mode outside tracker battles, and only when MakeRogueData was
        /// requested. Once tutorial 2 is complete it seeds the dungeon from Game1.Rnd and lays out
        /// RogueStartFloor with the Tower1_FirstFloor layout. Before that, it passes a fixed seed,
        /// start location and floor size, with no forced layout.
        /// </summary>
        public void CheckRogueMode(Player player)
        {
            if (GameMode == GameType.Normal && !IsDoingTracker)
            {
                if (player.livestats.MakeRogueData == true)
                {
                    player.livestats.MakeRogueData = false;
                    if (PStats.TutorialsComplete[2] == true)
                    {
                        MapSeedData.CreateDungeonSeeds(Game1.Rnd.Next(0, int.MaxValue), false);
                        Vector2Int _layout = MapSeedData.GetFloorSize(RogueStartFloor, true);
                        MapSeedData.CreateDungeon(RogueStartFloor, _layout, MapSeedData.CurrentLocation, false, ForcedLayout.Tower1_FirstFloor);
                    }
                    else
                    {

                        MapSeedData.CreateDungeonSeeds(10, true);
                        MapSeedData.CurrentLocation = new Vector2Int(1, 6);
                        MapSeedData.CreateDungeon(0, new Vector2Int(3, 7), MapSeedData.CurrentLocation, true, ForcedLayout.None);
                    }
                }
            }
        }
        public void SetFriendMonster(FriendMnsr _friendmnster)
        {
            friendmonster = _friendmnster;
        }
        /// <summary>
        /// With the AlwaysSHowProgress debug flag set, returns true for every mode except daily
        /// vault, PVP, PVP test and tracker battles. Otherwise it returns true as soon as one
        /// character type was defeated this battle but is not yet marked in
        /// player.petmonsters.HasDefeatedThisMonster. Both arrays are indexed by character type.
        /// </summary>
        public bool ShouldGoToResultsMonsterTower(Player player)
        {
            if (DebugFlags.AlwaysSHowProgress)
            {
                if (GameMode == GameType.DailyVault | GameMode == GameType.PVP | GameMode == GameType.PVPTest | IsDoingTracker)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }


            if (MonstersDefeatedThisBattle != null)
            {
                for (int a = 0; a < MonstersDefeatedThisBattle.Length; a++)
                {
                    if (MonstersDefeatedThisBattle[a] > 0)
                    {
                        if (player.petmonsters.HasDefeatedThisMonster[a] == false)
                        {
                            return true;
                        }
                    }

                }
            }

            return false;
        }
        public int RoomsRemainingInDungeon { get => _RoomsRemainingInDungeon; set => _RoomsRemainingInDungeon = value; }
        public int TotalRoomsInDeungeon { get => _TotalRoomsInDeungeon; set => _TotalRoomsInDeungeon = value; }

        /// <summary>
        /// Must run before a battle, because it creates petpowers, which EndedPlayerTurn calls, and
        /// MonstersDefeatedThisBattle. It also resets the run counters, energy and starting health.
        /// Room counts are chosen by mode, and PVP, daily vault and tracker battles also bump their
        /// own stat counters.
        /// </summary>
        public void StartGame(Player player)
        {
            deadmansskills = new DeadManSkills();
            petpowers = new PetPowers();
            FeatureFlags.BlockMapTap = false;
            inventory_CollectedThisRun = new TempInventory(player);

            RogueChallengesComplete = 0;
            DamageTakenThisGameByHero = 0;
            SporeCycle = 0;
            PetMonsterIndexForPVP = player.petmonsters.GetSelectedPetMonsterArrayIndex();

            HPForSwap = new List<int>();
            for (int a = 0; a < player.petmonsters.pets.Count; a++)
            {
                HPForSwap.Add(player.petmonsters.pets[a].GetMaxHP());
            }
            MonstersDefeatedThisBattle = new int[(int)CharacterType.Count];

            HasUsedAdvert = false;

            // NoHP and HalfEnergy challenges in normal mode start with HasUsedAdvert already true,
            // so the run is treated as if its advert had been used.
            if (ChallengeLevel == true && NextChallenge != null && GameMode == GameType.Normal)
            {
                if (NextChallenge.challengetype == Summer_ChallengeType.NoHP || NextChallenge.challengetype == Summer_ChallengeType.HalfEnergy)
                {
                    player.livestats.HasUsedAdvert = true;
                }
            }

            UsedSwap = false;


            // Every non-normal mode clears CurentChallenge. The normal branch leaves it as it was,
            // so a challenge set earlier still applies to gnrg halving.
            if (GameMode == GameType.PVP)
            {
                CurentChallenge = Summer_ChallengeType.Count;
                player.stats.TotalPVPBattles++;
                TotalRoomsInDeungeon = player.pvpstuff.OpponentCState.GetTotalRoomsForPlayerStats();
                RoomsRemainingInDungeon = player.pvpstuff.OpponentCState.GetTotalRoomsForPlayerStats();
                player.stats.PVPBattlesStarted++;
            }
            else if (IsDoingTracker)
            {
                CurentChallenge = Summer_ChallengeType.Count;
                RoomsRemainingInDungeon = 1;
                TotalRoomsInDeungeon = 1;
                player.stats.TrackerBattles++;
            }
            else if (GameMode == GameType.DailyVault)
            {
                CurentChallenge = Summer_ChallengeType.Count;
                RoomsRemainingInDungeon = 1;
                TotalRoomsInDeungeon = 1;
                player.stats.DailyVault++;
            }
            else if (GameMode == GameType.PVPTest)
            {
                CurentChallenge = Summer_ChallengeType.Count;
                RoomsRemainingInDungeon = player.pvpstuff.temp_Cstate.GetTotalRoomsForPlayerStats();
                TotalRoomsInDeungeon = RoomsRemainingInDungeon;
            }
            else
            {
                player.stats.TotalBattlesStarted++;
                // Earlier branches win. Example: a player with 3 wins, all tutorials done, no
                // active tutorial and no premium rogue build gets 2 rooms. From 6 wins onward the
                // same player gets 3.
                if (player.stats.BattlesWon == 0 || PStats.TutorialsComplete[1] == false || PStats.TutorialsComplete[3] == false)
                {
                    RoomsRemainingInDungeon = 1;
                    TotalRoomsInDeungeon = 1;
                }
                else if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New)
                {
                    TotalRoomsInDeungeon = 1;
                    RoomsRemainingInDungeon = 1;
                }
                else if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
                {
                    TotalRoomsInDeungeon = 1;
                    RoomsRemainingInDungeon = 1;
                }
                else if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial)
                {
                    TotalRoomsInDeungeon = 1;
                    RoomsRemainingInDungeon = 1;
                }
                else if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
                {
                    RoomsRemainingInDungeon = 5;
                    TotalRoomsInDeungeon = 5;
                }
                else if (player.stats.BattlesWon < 6)
                {
                    RoomsRemainingInDungeon = 2;
                    TotalRoomsInDeungeon = 2;
                }
                else
                {
                    RoomsRemainingInDungeon = 3;
                    TotalRoomsInDeungeon = 3;
                }


                // Applied after the cascade, so a boss fight always gets a single room unless the
                // weapons tutorial below overrides it.
                if (DoBoss)
                {
                    RoomsRemainingInDungeon = 1;
                    TotalRoomsInDeungeon = 1;
                }

                // Checked after DoBoss and after the first-win check, so this tutorial always gets
                // 8 or 9 rooms, depending on ShiftedCatch.
                if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New)
                {
                    if (DebugFlags.ShiftedCatch)
                    {
                        TotalRoomsInDeungeon = 8;
                        RoomsRemainingInDungeon = 8;
                    }
                    else
                    {
                        TotalRoomsInDeungeon = 9;
                        RoomsRemainingInDungeon = 9;
                    }
                }

                if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
                {
                    TotalRoomsInDeungeon = 1;
                    RoomsRemainingInDungeon = 1;
                }
            }



            capturedmonsters = new List<CapturedMonster>();
            XPFromKills = 0;
            totalKills = 0;
            XPFromP = 0;
            MNCS = 100;
            // Both values come from the same GetMaxEnergy(true) call result, so every run starts
            // at full energy.
            MaxEnergy = (int)player.stats.GetMaxEnergy(true);
            CurrentEnergy = (int)player.stats.GetMaxEnergy(true);
            HealthAtStart = player.GetHeroInfo().Health;

            // PetDamage keeps its previous value when no monster pet is selected. When a friend
            // monster is set, its simulated damage, rounded to the nearest int, replaces the
            // selected pet's damage.
            if (player.petmonsters.GetSelectedPetMonster_MonsterPet() != null)
            {
                PetDamage = player.petmonsters.GetSelectedMonsterProfile(-1, false).GetAttackValues().GetDamage();
                if (player.livestats.friendmonster != null)
                {
                    PetDamage = (int)Math.Round(lvlsim.GetMonsterStats(player.livestats.friendmonster.monster, player.livestats.friendmonster.Level).Damage);
                }
            }
        }
        /// <summary>
        /// In normal mode under the HalfEnergy challenge, gains above 1 are halved by integer
        /// division, so 5 becomes 2 and 1 stays 1. A negative current value is raised to 0 before
        /// adding, and the result is capped at MaxEnergy. Example: MaxEnergy 8, current 7, gain 3
        /// gives 8, and the shown gain is 1. The energy particle count uses the requested gain, not
        /// the capped one.
        /// </summary>
        internal static void gnrg(int NRG, Vector2 Position, bool BlockReductionAtTurnEnd = false)
        {//gain energy
            if (GameMode == GameType.Normal && CurentChallenge == Summer_ChallengeType.HalfEnergy && NRG > 1)
            {
                NRG /= 2;
            }
            if (CurrentEnergy < 0)
            {
                CurrentEnergy = 0;
            }
            int oldEnergy = CurrentEnergy;
            CurrentEnergy += NRG;
            if (CurrentEnergy > MaxEnergy)
            {
                CurrentEnergy = MaxEnergy;
            }
            if (BlockReductionAtTurnEnd == true)
            {
                BlkNrg = true;
            }

            if (GamePlayManager.particlemanager != null)
            {
                GamePlayManager.particlemanager.CreateParticles(ParticleType.Energy, NRG, Position);
            }

            // If nothing was gained (already full or NRG of 0), the text with ID 933 is shown.
            // Otherwise text 934 is formatted with the real gain. Both calls are skipped when
            // particlemanager is null.
            if (GamePlayManager.particlemanager == null)
            {
                return;
            }
            if (oldEnergy == CurrentEnergy)
            {
                GamePlayManager.particlemanager.CreateParticles(ParticleType.EnergyValue, 1, Position, Localization.GetText(933));
            }
            else
            {
                GamePlayManager.particlemanager.CreateParticles(ParticleType.EnergyValue, 1, Position, string.Format(Localization.GetText(934), -(oldEnergy - CurrentEnergy)));
            }
        }
        /// <summary>
        /// The hero's own death is ignored. In the premium PC build, kill XP is multiplied by 10
        /// and a coin drop is spawned on the victim's tile; in other builds the enemy's plain XP4KL
        /// is added. Both paths increment totalKills and decrement MNCS together, keeping
        /// GetMonstersKilled's check consistent.
        /// </summary>
        internal static void KilledSomething(MonsterRenderer victim)
        {
            if (victim.charactertype != CharacterType.Hero)
            {
                if (DebugFlags.IsPremiumPCVersion == true)
                {
                    int Value = (int)EnmyDta.GetEnemy(victim.charactertype).XP4KL;
                    XPFromKills += EnmyDta.GetEnemy(victim.charactertype).XP4KL * 10;
                    int MinCoin = 2;
                    int MaxCoin = 5;
                    // Default range is Rnd.Next(2, 5), which yields 2 to 4 because the upper bound
                    // is exclusive. Example: XP4KL 80 gives 80 / 10 = 8, which is above 5, so the
                    // maximum becomes 8 and the minimum 8 / 3 = 2.
                    if (Value / 10 > MaxCoin)
                    {
                        MaxCoin = Value / 10;
                        MinCoin = MaxCoin / 3;
                    }
                    // For a shiny victim the range becomes Next(max * 10, max * 10 + 1), which
                    // always returns exactly max * 10. With the default maximum that is 50.
                    if (victim.IsShiny == true)
                    {
                        MinCoin = MaxCoin * 10;
                        MaxCoin = MaxCoin * 10;
                        MaxCoin++;
                    }
                    CoinDrop coindrop;
                    if (victim.charactertype == CharacterType.BossCacodemon)
                    {
                        coindrop = new CoinDrop(75);
                    }
                    else
                    {
                        coindrop = new CoinDrop(Game1.Rnd.Next(MinCoin, MaxCoin));
                    }
                    coindrop.Destroy(victim.CurrentlyOnThisTile);
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.Coin);
                }
                else
                {
                    XPFromKills += EnmyDta.GetEnemy(victim.charactertype).XP4KL;
                }
                totalKills++;
                MNCS--;
            }
        }
        internal static int GetXPFromKills()
        {
            return XPFromKills;
        }
        /// <summary>
        /// QuickGet returns totalKills without checks. Otherwise, if 100 - MNCS matches totalKills,
        /// it returns the count and, when Reset is true, clears both counters. Example: 3 kills
        /// leave MNCS at 97, and 100 - 97 = 3 matches. On a mismatch, both counters are reset and 0
        /// is returned.
        /// </summary>
        internal static int GetMonstersKilled(bool Reset = false, bool QuickGet = false)
        {
            if (QuickGet == false)
            {
                if (100 - MNCS == totalKills)
                {
                    if (Reset == true)
                    {
                        int DynamicKillsInMain = totalKills;
                        totalKills = 0;
                        MNCS = 100;
                        return DynamicKillsInMain;
                    }
                    return totalKills;
                }
                else
                {
                    totalKills = 0;
                    MNCS = 100;
                    return totalKills;
                }
            }
            return totalKills;
        }
        public void SetTempHealthBonus(int Value)
        {
            DEBUG_TempHealth += Value;
        }
        public void AddCapturedMonster(CharacterType thischaracter, int _Skin)
        {
            capturedmonsters.Add(new CapturedMonster(thischaracter, _Skin));
        }
        /// <summary>
        /// A PetStatus of -1 is raised to 0 before the increment, so the first capture of a type
        /// ends at 1. Each entry in capturedmonsters counts separately, so two captures of one type
        /// add 2 and unlock the skin twice.
        /// </summary>
        public void CheckStatsOnVictory(Player player)
        {
            for (int a = 0; a < capturedmonsters.Count; a++)
            {
                if (player.petmonsters.PetStatus[(int)capturedmonsters[a].charactertype] == -1)
                {
                    player.petmonsters.PetStatus[(int)capturedmonsters[a].charactertype] = 0;
                }
                player.petmonsters.PetStatus[(int)capturedmonsters[a].charactertype]++;
                player.petmonsters.PetSkins[(int)player.livestats.capturedmonsters[a].charactertype].GotSkin(player.livestats.capturedmonsters[a].Skin);
            }
        }
        /// <summary>
        /// GameMode is static, so resetting it here changes the branch taken by every static
        /// helper, not just this instance.
        /// </summary>
        public void ResetGamePlayFlags()
        {
            DoBoss = false;
            GameMode = GameType.Normal;
            FeatureFlags.BlockLevelCompleteUntilAllThingsDestroyed = false;
            AutoPlay = false;
            NextChallenge = null;
            ChallengeLevel = false;
        }
        /// <summary>
        /// Runs only in the rogue premium build. It moves pending potion and kill XP into the
        /// player's progress and clears both counters. If the new total is strictly greater than
        /// the target for the current level, it calls LevelUp once, sets LevelledUp, and keeps the
        /// remainder. Example: progress 90, gain 30, target 100 leaves progress 20 at the next
        /// level. A total exactly equal to the target does not level up.
        /// </summary>
        internal static void UpdateRealTimeXPInGame(Player player)
        {
            if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)
            {
                int NXP = 0;
                if (player.livestats.GetXPFromPotions() > 0)
                {
                    NXP += player.livestats.GetXPFromPotions();
                    XPFromP = 0;
                }
                if (GetXPForKills() > 0)
                {
                    NXP += GetXPForKills();
                    XPFromKills = 0;
                }
                int _XPTotal = player.stats.GetXPProgress(true);
                int _PlayerLevel = player.stats.GetPlayerLevel(false);
                NewXPForHUD = NXP;
                bool _needsReset;
                int xpthislvl = player.livestats.GetXPForNextLevel(_PlayerLevel, out _needsReset);
                if (_needsReset == true)
                {
                    player.stats.SetXPProgress(0);
                }
                if (_XPTotal + NXP > xpthislvl)
                {
                    LevelledUp = true;
                    player.stats.LevelUp();
                    NXP = (_XPTotal + NXP) - xpthislvl;
                    _XPTotal = 0;
                }
                player.stats.SetXPProgress(NXP + _XPTotal);
            }
        }
        /// <summary>
        /// Stores three times the amount. Example: BNSXP(4) adds 12 to XPFromP, and
        /// GetXPFromPotions then returns 12 / 3 = 4.
        /// </summary>
        internal static void BNSXP(int ExtraCP)
        {
            XPFromP += ExtraCP * 3;
        }
        public int GetXPFromPotions()
        {
            return XPFromP / 3;
        }
        internal static int GetXPForKills()
        {
            return XPFromKills;
        }
        /// <summary>
        /// The Replvl table is created on first use and kept in repulvl. GetXPForNextLevel and
        /// GetHPatThisLevel do the same for XPReq.
        /// </summary>
        public int GetRepRequiredForNextevel(int NextRepLevelFromZero, DungeonTiles.DungeonName dungeonname)
        {
            if (repulvl == null)
            {
                repulvl = new Replvl();
            }
            return repulvl.GetRep(NextRepLevelFromZero, dungeonname);
        }
        /// <summary>
        /// tryingToGetTooHighLevel is produced by xpee.GetTargetXP and passed straight out.
        /// UpdateRealTimeXPInGame zeroes stored progress when it is true.
        /// </summary>
        public int GetXPForNextLevel(int CurrentXPLevelFromZero, out bool tryingToGetTooHighLevel)
        {
            if (XPReq == null)
            {
                XPReq = new xpee();
            }
            return XPReq.GetTargetXP(CurrentXPLevelFromZero, out tryingToGetTooHighLevel);
        }
        public int GetHPatThisLevel(int LevelFromZero)
        {
            if (XPReq == null)
            {
                XPReq = new xpee();
            }
            return XPReq.GetHPatThisLevel(LevelFromZero);
        }
        public int GetEnergy()
        {
            return CurrentEnergy;
        }
        /// <summary>
        /// With RNg and the HasSafety flag both set, the cap is raised by 5, so 8 becomes 13.
        /// CurrentEnergy is left unchanged until ResetEnergy or the next StartGame.
        /// </summary>
        public void SetMaxEnertgy(int NRG)
        {
            if (RNg == true && DebugFlags.HasSafety == true)
            {
                NRG += 5;
            }
            MaxEnergy = NRG;
        }
        public void ResetEnergy()
        {
            CurrentEnergy = MaxEnergy;
        }
        /// <summary>
        /// A pending BlkNrg cancels this turn's decrement. When energy reaches 0 or below during
        /// one of the listed tutorials, or after a tutorial, it is held at 1 and nothing else
        /// happens. In the premium PC build, petpowers may then adjust CurrentEnergy through the
        /// ref parameter, which depends on StartGame having created petpowers.
        /// </summary>
        public void EndedPlayerTurn(MonsterRenderer PetMonster)
        {
            if (BlkNrg == true)
            {
                BlkNrg = false;
                return;
            }
            CurrentEnergy--;
            if (CurrentEnergy <= 0)
            {

                if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom ||
                    TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New ||
                    TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New ||
                    TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial || TutorialManager.WasTutorial == true)
                {
                    CurrentEnergy = 1;
                    return;
                }

                if (DebugFlags.IsPremiumPCVersion)
                {
                    petpowers.HeroRanOutOfEnergy(ref CurrentEnergy, MaxEnergy, PetMonster);
                }
            }
        }
        /// <summary>
        /// The EnmyDta instance is created on first call and kept in enmydata, but the returned
        /// entry comes from the static EnmyDta.enmys array, indexed by character type.
        /// </summary>
        public Enmy GetEnmy(CharacterType getthisenemy)
        {
            if (enmydata == null)
            {
                enmydata = new EnmyDta();
            }
            return EnmyDta.enmys[(int)getthisenemy];
        }

        /// <summary>
        /// Returns an hh:mm:ss countdown only while evt is set, the clock reports server time, and
        /// that time is before evend. In every other case it clears evt and returns "Unavailable",
        /// so the event stays off after one failed check unless something sets evt again.
        /// </summary>
        public string GetEVTTimeLeft()
        {
            if (evt == true)
            {

                bool isServerTime = false;

                DateTime _time = Game1.timemanager.GetDateTimeNow(out isServerTime,false);

                if (isServerTime == true && _time < evend)
                {
                    return TimeUtils.GetDifferenceInTimeAsString(evend, _time, "hh\\:mm\\:ss");
                }
            }
            evt = false;
            return "Unavailable";
        }


        /// <summary>
        /// Grants the rewards for a completed purchase type, then increments its purchase count and
        /// saves the player. This happens for every type, including unmatched ones. Premium packs
        /// scale by mul, so Premium1 passes 25 * 20 = 500 to Givepc.
        /// </summary>
        public void Gavo(IAPTYPE iaptype, Player player)
        {
            int mul = 25;
            switch (iaptype)
            {
                case IAPTYPE.Premium1:
                    player.stats.Givepc(mul * 20);
                    break;
                case IAPTYPE.Premium2:
                    player.stats.Givepc(mul * 53);
                    break;
                case IAPTYPE.Premium3:
                    player.stats.Givepc(mul * 116);
                    break;
                case IAPTYPE.Premium4:
                    player.stats.Givepc(mul * 237);
                    break;
                case IAPTYPE.Premium5:
                    player.stats.Givepc(mul * 650);
                    break;
                case IAPTYPE.Premium6:
                    player.stats.Givepc(mul * 1400);
                    break;
                case IAPTYPE.MonsterKeys:
                    player.stats.GiveMonkey(mul * 4);
                    break;
                case IAPTYPE.BattlePass01:
                    player.stats.GetBPass().DoPee();
                    break;
                case IAPTYPE.NoAds:
                    if (player.stats.ADisab() == false)
                    {
                        player.stats.Givepc(1500);
                        player.stats.GivePills(10);
                        player.stats.GiveAutoPlay(50);
                        player.stats.Givegc(5000);
                        player.stats.DI = "null";
                    }
                    break;
                // Checked before the increment below, so the bundle is granted only while PCount
                // for this type is still 0. A second purchase grants nothing but still raises the
                // count to 2.
                case IAPTYPE.TimeLimitedOffer_Ex:

                    if (player.offers.PCount[(int)iaptype] == 0)
                    {
                        player.stats.Givepc(8800);
                        player.stats.GivePills(15);
                        player.stats.GiveAutoPlay(75);
                        player.stats.Givegc(50000);
                        player.petmonsters.AddMonsterPetToBasement(CharacterType.BlueSpiky, 1, true);
                        player.petmonsters.AddMonsterPetToBasement(CharacterType.SoulBlob, 1, true);
                        player.stats.TimeLimitedOffer_Ex = true;
                        AnnalyticsEvents.IAPOfferGet(player);

                        player.offers.OfferOneActive = false;
                        player.offers.FirstOfferIsComplete = true;
                        player.offers.OfferTwoComplete = true;
                        player.offers.OfferTwoActive = false;
                    }
                    break;
                case IAPTYPE.TimeLimitedOffer_Ch:
                    if (player.offers.PCount[(int)iaptype] == 0)
                    {
                        player.stats.Givepc(1200);
                        player.stats.GivePills(3);
                        player.stats.Givegc(10000);
                        player.cardCollection.GC(CardType.NormalSpear, player);
                        AnnalyticsEvents.IAPOfferGet(player);
                        player.offers.OfferOneActive = false;
                        player.offers.FirstOfferIsComplete = true;
                    }
                    break;
                default:
                    break;
            }
            player.offers.PCount[(int)iaptype]++;
            player.SaveThisPlayer();
        }
        /// <summary>
        /// Reputation normally comes from player stats for the given tower. In the rogue premium
        /// build, in normal mode outside tracker battles and with a current map layout, the map
        /// seed's reputation is used instead. An enemy is kept only if it is non-null, has a valid
        /// character type, has a RepLock at or below that reputation, and belongs to the same
        /// tower.
        /// </summary>
        public List<Enmy> GetAvailableEnemies(DungeonTiles.DungeonName thistower, Player player)
        {
            if (EnmyDta.enmys == null)
            {
                enmydata = new EnmyDta();
            }
            List<Enmy> OUTENEMY = new List<Enmy>();
            int RepLoc = player.stats.GetReputationLevel(false, thistower);

            if (MapSeedData.CurrentLayout != null)
            {
                if ((DebugFlags.HasRogueMode == true && DebugFlags.IsPremiumPCVersion == true) && GameMode == GameType.Normal && !IsDoingTracker)
                {
                    RepLoc = MapSeedData.GetReputation();
                }
            }

            for (int a = 0; a < EnmyDta.enmys.Length; a++)
            {
                if (EnmyDta.enmys[a] != null && EnmyDta.enmys[a].character < CharacterType.Count)
                {
                    if (EnmyDta.enmys[a].RepLock <= RepLoc)
                    {
                        if (EnmyDta.enmys[a].Tower == (int)thistower)
                        {
                            OUTENEMY.Add(EnmyDta.enmys[a]);
                        }
                    }
                }
            }
            return OUTENEMY;
        }
        /// <summary>
        /// Builds the full list for GameFlags.SelectedDungeon on every call and searches it
        /// linearly, so the result follows the same reputation rules as GetAvailableEnemies.
        /// </summary>
        public bool GetCanThisEnemySpawnHere(Player player, CharacterType enemy)
        {
            List<Enmy> _list = player.livestats.GetAvailableEnemies(GameFlags.SelectedDungeon, player);
            for (int a = 0; a < _list.Count; a++)
            {
                if (_list[a].character == enemy)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Copies the strings into a fresh list, replacing any earlier cutscene text, and marks a
        /// custom cutscene as playing.
        /// </summary>
        public void SetCutSceneData(CharacterType character, params string[] stringdata)
        {
            IsPlayingCustomCutScene = true;
            cutscenecharacter = character;
            CutSceneText = new List<string>();
            for (int a = 0; a < stringdata.Length; a++)
            {
                CutSceneText.Add(stringdata[a]);
            }
        }
        /// <summary>
        /// Stores the pair in cv and cb. Both start at CardType.Count.
        /// </summary>
        public void AddSC(Cards.CardType card, Cards.CardType cardB)
        {
            cv = card;
            cb = cardB;
        }
        /// <summary>
        /// Advances the purchase manager on every call. The event check runs at most once per
        /// instance: CheckedEVT is set only after server time is confirmed, so calls made before
        /// server time is available keep retrying. If the server date falls in a hard-coded
        /// calendar window, it sets evt and the end time that GetEVTTimeLeft counts down to.
        /// </summary>
        public void UpdateLiveStats(float DeltaTime, IAPUser iapuser, Player player)
        {
            SpringIAP.SpringIAPManager.Instance.Updatepurchasemanager(DeltaTime,iapuser);

            if (CheckedEVT == false && Game1.timemanager != null)
            {
                if (Game1.timemanager.IsCurrentlyUsingServerTime == true)
                {
                    bool isServerTime = false;
                   DateTime _time = Game1.timemanager.GetDateTimeNow(out isServerTime,false);
                    if (isServerTime == true)
                    {
                        CheckedEVT = true;
                        if (_time.Year == 2020)
                        {
                            if (_time.Month == 1)
                            {
                                if (_time.DayOfYear < 18)
                                {
                                    evt = true;
                                    evend = new DateTime(2020, 1, 18);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
