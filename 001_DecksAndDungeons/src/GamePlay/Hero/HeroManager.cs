using System;
using System.Collections.Generic;
using GalvoVio.Buttons;
using GalvoVio.Input;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.HUD;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.Characters.Hero;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay.Items;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.Tutorials.Special;
using DecksAndDungeons.Tutorials;
using DecksAndDungeons.GamePlay.StatusEffect;
using DecksAndDungeons.GenericUI;
using GalvoVio.Localization;
using DecksAndDungeons.Utils;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.HUD.CardHUD;
using DecksAndDungeons.MonstersKills;
#if IOS
#endif
#if ANDROID
#endif

using TopBarUI = DecksAndDungeons.GenericUI.TopBarUI;
namespace DecksAndDungeons.GamePlay.Hero
{
    class HeroManager
    {
        public static MonsterRenderer herorenderer;

        public MonsterRenderer PetMonster;

        public DeckManager deckmanager;

        private bool IsTakingTurn = false;

        private BuddyAI buddycontroller;
        public static int ForceNewPet = -1;

        internal static bool ALive = false;

        private bool ShowingArrows = false;

        private int LastSelectedCard = -1;

        public CharacterStatus characterstatus;

        private CharacterStatus petcharacterstatus;

        private bool IsRotatingOnTheSpot = false;

        internal static Vector2 LocationForCoinSucker;

        public int LastSwappedInMonster_ArrayIndex = -1;

        private bool SetFakePVPMonster = false;

        internal static int CurrentHP;
        internal static int CurrentShield;
        internal static int CurrentAbsorb;
        internal static int MaxHealth;

        private static bool SP5 = false;

        private bool PetWillTryAttack;

        internal static int StartingHPForHero = 0;

        private bool DidMove;

        internal static int skillHeroHP = 0, skillPetHP = 0;

        internal static WeaponSelectionType targetting;

        public HeroManager(HUDManager HUDmanager, Player player, Random random, bool IsForPVPDungeonMaker = false, int MonsterArrayID = -1)
        {
            skillPetHP = 0;
            skillHeroHP = 0;
            player.livestats.RefPet_Health = 0;
            ForceNewPet = -1;
            LastSwappedInMonster_ArrayIndex = -1;
            PlayerLiveStats.WasKilledBySpores = false;
            ALive = true;
            characterstatus = new CharacterStatus(player.GetHeroInfo());

            StartingHPForHero = characterstatus.MaxHealth;
            herorenderer = new MonsterRenderer(CharacterData.GetCharacterInfo(CharacterType.Hero), CharacterType.Hero, true, characterstatus, false, 0, player.livestats.RNg);
            herorenderer.FacingThisWay = DirectionPressed.Down;
            Vector2Int PetMonsterStartLoc = new Vector2Int();
            if (TutorialMapLayouts.OverRideHeroStartLocation(player))
            {
                if (PlayerLiveStats.GameMode == GameType.DailyVault)
                {
                    herorenderer.SetNewGridLocation(new Vector2Int(5, 3));
                }
                else
                { 
                    herorenderer.SetNewGridLocation(TutorialMapLayouts.GetHeroStartLocation(out PetMonsterStartLoc));
                }
            }
            else
            {
                herorenderer.SetNewGridLocation(CurrentMapStatus.GetHeroStartingLocation(random, player.petmonsters.GetSelectedPetMonster_MonsterPet(MonsterArrayID) != null | IsForPVPDungeonMaker || player.livestats.friendmonster != null || PlayerLiveStats.GameMode == GameType.PVP || PlayerLiveStats.GameMode == GameType.PVPTest, out PetMonsterStartLoc, player.livestats.DoBoss).TileLocation);
            }
            bool local = PlayerLiveStats.GameMode == GameType.PVPTest || PlayerLiveStats.GameMode == GameType.PVP || PlayerLiveStats.GameMode == GameType.DailyVault || player.livestats.DoBoss;
            deckmanager = new DeckManager(player.cardCollection, local, player);
            if (!IsForPVPDungeonMaker)
            {
                HUDManager.cardHUD.ACtivateNewDeck(deckmanager);
            }
            ShowingArrows = true;
            LastSelectedCard = -1;

            if (PlayerLiveStats.GameMode != GameType.DailyVault)
            {
                if (player.petmonsters.GetSelectedPetMonster_MonsterPet(MonsterArrayID) != null | IsForPVPDungeonMaker || PlayerLiveStats.GameMode == GameType.PVPTest || PlayerLiveStats.GameMode == GameType.PVP || player.livestats.friendmonster != null)
                {
                    if (IsForPVPDungeonMaker)
                    {
                        EnemyProfile profile = new EnemyProfile(EnemyData.GetEnemyProfile(CharacterType.ResidentEye));
                        petcharacterstatus = new CharacterStatus(profile, false);
                        PetMonster = new MonsterRenderer(CharacterData.GetCharacterInfo(CharacterType.ResidentEye), CharacterType.ResidentEye, true, petcharacterstatus, true);
                        PetMonster.SetAllColours(0, 0, 0);
                        PetMonster.SetAlpha(0.5f);
                        herorenderer.SetAllColours(0, 0, 0);
                        herorenderer.SetAlpha(0.5f);
                    } else if (PlayerLiveStats.GameMode == GameType.PVP || PlayerLiveStats.GameMode == GameType.PVPTest)
                    {
                        if (PlayerLiveStats.PetMonsterIndexForPVP == -1)
                        {
                            SetFakePVPMonster = true;
                            petcharacterstatus = new CharacterStatus(EnemyData.GetEnemyProfile(CharacterType.ResidentEye), false);
                            PetMonster = new MonsterRenderer(CharacterData.GetCharacterInfo(CharacterType.ResidentEye), CharacterType.ResidentEye, true, petcharacterstatus, true);
                        }
                        else
                        {
                            petcharacterstatus = new CharacterStatus(player.petmonsters.GetSelectedPetMonsterHeroInfo(PlayerLiveStats.PetMonsterIndexForPVP));
                            PetMonster = new MonsterRenderer(DecksAndDungeons.Characters.CharacterData.GetCharacterInfo(player.petmonsters.pets[PlayerLiveStats.PetMonsterIndexForPVP].monster), player.petmonsters.pets[PlayerLiveStats.PetMonsterIndexForPVP].monster, true, petcharacterstatus, true, player.petmonsters.pets[PlayerLiveStats.PetMonsterIndexForPVP].Skin, false);
                        }
                    }
                    else
                    {
                        if (player.livestats.friendmonster != null)
                        {
                            petcharacterstatus = new CharacterStatus(player.livestats.friendmonster.GetSelectedPetMonsterHeroInfo());
                            PetMonster = new MonsterRenderer(DecksAndDungeons.Characters.CharacterData.GetCharacterInfo(player.livestats.friendmonster.monster), player.livestats.friendmonster.monster, true, petcharacterstatus, true, player.livestats.friendmonster.SKIN, false);
                        }
                        else
                        {
                            petcharacterstatus = new CharacterStatus(player.petmonsters.GetSelectedPetMonsterHeroInfo(MonsterArrayID));
                            PetMonster = new MonsterRenderer(DecksAndDungeons.Characters.CharacterData.GetCharacterInfo(player.petmonsters.GetSelectedPetMonster_MonsterPet(MonsterArrayID).monster), player.petmonsters.GetSelectedPetMonster_MonsterPet(MonsterArrayID).monster, true, petcharacterstatus, true, player.petmonsters.GetSelectedPetMonster_MonsterPet(MonsterArrayID).Skin, false);
                            
                            PlayerLiveStats.petpowers.SetUpPetPowers(player.petmonsters.GetSelectedPetMonster_MonsterPet(MonsterArrayID), true, false, PetSkill.Count);
                            
                        }
                        
                    }
                    PetMonster.IsPet = true;
                    if (!PetMonster.SetNewGridLocation(PetMonsterStartLoc))
                    {
                        throw new Exception("STICK AGameMode: " + PlayerLiveStats.GameMode.ToString() + "Tutorial: " + TutorialManager.ActiveTutorial.ToString());
                    }
                    if (player.petmonsters.GetSelectedPetMonster_MonsterPet(-1) != null || (player.livestats.friendmonster != null && PlayerLiveStats.GameMode != GameType.PVP))
                    {
                        if (PlayerLiveStats.GameMode == GameType.PVP)
                        {
                            buddycontroller = new BuddyAI(PetMonster, player.petmonsters.GetSelectedMonsterProfile(PlayerLiveStats.PetMonsterIndexForPVP));
                        }
                        else
                        {
                            if (player.livestats.friendmonster != null)
                            {
                                buddycontroller = new BuddyAI(PetMonster, player.livestats.friendmonster.GetSelectedMonsterProfile(PlayerLiveStats.GameMode == GameType.Normal && PlayerLiveStats.CurentChallenge == DecksAndDungeons.PlayerDir.Challenges.Summer_ChallengeType.HalfAttackSTrength));
                            }
                            else
                            {
                                buddycontroller = new BuddyAI(PetMonster, player.petmonsters.GetSelectedMonsterProfile(-1, PlayerLiveStats.GameMode == GameType.Normal && PlayerLiveStats.CurentChallenge == DecksAndDungeons.PlayerDir.Challenges.Summer_ChallengeType.HalfAttackSTrength));
                            }
                            
                        }
                    }
                    else
                    {
                        buddycontroller = new BuddyAI(PetMonster, new EnemyProfile(EnemyData.GetEnemyProfile(CharacterType.ResidentEye)));
                    }
                }
                else if (PlayerLiveStats.GameMode == GameType.PVPTest || PlayerLiveStats.GameMode == GameType.PVP)
                {
                    SetFakePVPMonster = true;
                    buddycontroller = new BuddyAI(PetMonster, new EnemyProfile(EnemyData.GetEnemyProfile(CharacterType.ResidentEye)));
                }

            }
            MaxHealth = herorenderer.Ref_characterstatus.MaxHealth;
            StatusEffectManager.SetPetMonster(buddycontroller);
            if (!IsForPVPDungeonMaker)
            {
                HUDManager.enemymcrohud.AddHeroes(this);
            }
        }

        internal static void Got5HP()
        {
            SP5 = true;
        }

        public int GetPetHealth()
        {
            if (PetMonster != null)
            {
                return PetMonster.Ref_characterstatus.Health;
            }
            else
            {
                return 0;
            }
        }
        
        public void UpdatePassOutAnimation(float DeltaTime)
        {
            herorenderer.UpdateAnimation(DeltaTime);
        }
        
        public void CheckPassOut()
        {
            if (!herorenderer.PlayingHeroDeathAnimation)
            {
                herorenderer.PlayHeroPassOutAnimation();
            }
        }
        
        public bool IsMovingOrAttacking()
        {
            if (PetMonster != null)
            {
                if (PetMonster.HasFinishedCurrentAction() == false)
                {
                    return true;
                }
            }
            return herorenderer.HasFinishedCurrentAction() == false;
        }
        internal static bool IsAlive()
        {
            return herorenderer.Ref_characterstatus.Health > 0;
        }
        
        public void SwitchPetMidGame(Player player, int IndexArrayInPetMonsters, bool FromFuse)
        {
            this.LastSwappedInMonster_ArrayIndex = IndexArrayInPetMonsters;
            Vector2Int SpawnLoc = null;
            if (PetMonster != null)
            {
                SpawnLoc = new Vector2Int(PetMonster.CurrentlyOnThisTile);
                CurrentMapStatus.RemoveThisUnitFromTile(SpawnLoc, PetMonster);
            }
            else
            {
                SpawnLoc = CurrentMapStatus.GetLoctionAroundThis(herorenderer.CurrentlyOnThisTile, MovementType.FindPlayerAndAttack, Game1.Rnd, false);
            }

            petcharacterstatus = new CharacterStatus(player.petmonsters.GetSelectedPetMonsterHeroInfo(IndexArrayInPetMonsters));
            
            PetMonster = new MonsterRenderer(DecksAndDungeons.Characters.CharacterData.GetCharacterInfo(player.petmonsters.pets[IndexArrayInPetMonsters].monster), player.petmonsters.pets[IndexArrayInPetMonsters].monster, true, petcharacterstatus, true, player.petmonsters.pets[IndexArrayInPetMonsters].Skin, false);
            if (DebugFlags.IsPremiumPCVersion)
            {
                PlayerLiveStats.petpowers.SetUpPetPowers(player.petmonsters.pets[IndexArrayInPetMonsters], FromFuse, !(IndexArrayInPetMonsters == player.petmonsters.GetSelectedPetMonsterArrayIndex()), PetSkill.Count);
            }
            PetMonster.IsPet = true;
            PetMonster.SetNewGridLocation(SpawnLoc);
            buddycontroller = new BuddyAI(PetMonster, player.petmonsters.GetSelectedMonsterProfile(IndexArrayInPetMonsters));
            StatusEffectManager.SetPetMonster(buddycontroller);

            PetMonster.turnstatus.StartNewTurn(1, petcharacterstatus, 0, PetMonster.vLocation, PetMonster.CurrentlyOnThisTile, false, PetMonster);
            buddycontroller.StartTurn();
            if (player.livestats.HPForSwap.Count > 0)
            {
                PetMonster.ForceHealthOnNewDungeon(player.livestats.HPForSwap[IndexArrayInPetMonsters]);
            }

            PlayerLiveStats.PetDamage = (int)Math.Round(buddycontroller.GetMaxDamage());
            if (player.livestats.friendmonster != null)
            {
                PlayerLiveStats.PetDamage = (int)Math.Round(DecksAndDungeons.Utils.lvlsim.GetMonsterStats(player.livestats.friendmonster.monster, player.livestats.friendmonster.Level).Damage);
            }

        }
        public void Reinitialize(int HEALTH, int MonsterHealth)
        {
            GamePlayManager.statuseffect.SkipNextDamage();

            if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial && MonsterHealth == 0)
            {
                MonsterHealth = GetPetHealth();
            }
            
            if (PetMonster != null)
            {
                if (MonsterHealth <= 0)
                {
                    if (PlayerLiveStats.GameMode == GameType.PVP || PlayerLiveStats.GameMode == GameType.PVPTest)
                    {
                        SetFakePVPMonster = true;
                    }
                    else
                    {
                        PetMonster.Ref_characterstatus.Health = 0;
                        CurrentMapStatus.RemoveThisUnitFromTile(PetMonster.CurrentlyOnThisTile, PetMonster);
                        PetMonster = null;
                    }
                    DecksAndDungeons.PlayerDir.PlayerLiveStats.UsedSwap = true;
                    StatusEffectManager.SetPetMonster(null);
                }
                else
                {
                    PetMonster.ForceHealthOnNewDungeon(MonsterHealth);
                }
            }
            herorenderer.ForceHealthOnNewDungeon(HEALTH);
        }
        public void Revive()
        {
            DidMove = false;
            int ext = herorenderer.Ref_characterstatus.MaxHealth;
            ext -= herorenderer.Ref_characterstatus.Health;
            if (ext > 0)
            {
                herorenderer.GiveHealth(ext);
            }
            herorenderer.Revive();
            herorenderer.SetAllColours(new Vector3(1, 1, 1));
            herorenderer.SetAlpha(1);
            PlayerLiveStats.gnrg(PlayerLiveStats.MaxEnergy, herorenderer.vLocation);
            herorenderer.Ref_characterstatus.SubtractFreeze(true);
            GamePlayManager.statuseffect = new StatusEffectManager();
            if (PetMonster != null)
            {
                StatusEffectManager.SetPetMonster(buddycontroller);
            }
            else
            {
                StatusEffectManager.SetPetMonster(null);
            }
        }
        public void CheckForFakePVPMonster()
        {
            if (SetFakePVPMonster)
            {
                if (PetMonster != null)
                {
                    CurrentMapStatus.RemoveThisUnitFromTile(PetMonster.CurrentlyOnThisTile, PetMonster);
                    buddycontroller = null;
                    PetMonster = null;
                }
            }
        }
        public void StartTurn(Player player)
        {
            if (DecksAndDungeons.RogueFusion.RogueFuseManager.LivingMonsterWillLevelUp)
            {
                DecksAndDungeons.RogueFusion.RogueFuseManager.LivingMonsterWillLevelUp = false;
                if (LastSwappedInMonster_ArrayIndex > -1)
                {
                    if (LastSwappedInMonster_ArrayIndex != player.petmonsters.GetSelectedPetMonsterArrayIndex())
                    {
                        throw new Exception("THIS IS A MESS< if you swapped a monster....then..levelled up one, its comparing to you seleted array momster, not the live monster");
                    }
                    
                    SwitchPetMidGame(player, LastSwappedInMonster_ArrayIndex, true);
                }
                else
                {
                    SwitchPetMidGame(player, player.petmonsters.GetSelectedPetMonsterArrayIndex(), true);

                }
                if (PetMonster != null)
                {
                    if (PetMonster.charactertype == player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).monster)
                    {
                        PetMonster.Ref_characterstatus.SetUpFromLevelUp(player.petmonsters.GetSelectedPetMonster_MonsterPet(-1));
                    }
                }
            }

            if (PetMonster != null)
            {
                PetMonster.turnstatus.TotalMovememtsMadeThisTurn = 0;
            }
            DidMove = false;
            PetWillTryAttack = false;
            IsRotatingOnTheSpot = false;
            herorenderer.SwitchToMoveOnStartNewTurn();
            
            CheckSnow();
            herorenderer.turnstatus.StartNewTurn(1, characterstatus, 0, herorenderer.vLocation, herorenderer.CurrentlyOnThisTile, true, herorenderer);
            if (PetMonster != null)
            {
                PetMonster.turnstatus.StartNewTurn(1, petcharacterstatus, 0, PetMonster.vLocation, PetMonster.CurrentlyOnThisTile, false, PetMonster);

                buddycontroller.StartTurn();
                PetMonster.StartPetMonsterTurn();

            }
            herorenderer.CheckSpikeDamage();

            
            if (GamePlayManager.statuseffect.SkipDMG)
            {
                GamePlayManager.statuseffect.SkipDMG = false;
            }
            else
            {
                if (GamePlayManager.statuseffect.GetHasMouldSpores())
                {
                    GamePlayManager.statuseffect.DoDamage();
                    int DamageDealt;
                    int dm =  (int)Math.Ceiling(PlayerLiveStats.HealthAtStart / 10f);
                    herorenderer.DoDamage(new AttackValues(dm), out DamageDealt);
                    GamePlayManager.particlemanager.CreateParticles(ParticleType.MouldSpore, 1, herorenderer.vLocation, string.Format(Localization.GetText(939), dm));
                    if (herorenderer.GetIsDead())
                    {
                        PlayerLiveStats.WasKilledBySpores = true;
                    }
              
                }
            }
            
        }
        public bool HasAnyHealth()
        {
            return characterstatus.Health > 0;
        }
        
        public bool IsDead()
        {
            return herorenderer.fAlpha == 0;
        }

        public void CheckSnow(bool IsTurnEnd = false)
        {
            characterstatus.FrozenFromIceStatus = false;


            #region OnFireAndSnow
            if (GamePlayManager.statuseffect.GetSnowFalling())
            {
                Vector2Int SnowLoc = new Vector2Int(herorenderer.CurrentlyOnThisTile);
                bool SnowLocationWasNearFire = false;
                if (CurrentMapStatus.GetThisTile(SnowLoc.X, SnowLoc.Y).IsThisTileOnFire())
                {
                    SnowLocationWasNearFire = true;
                }
                if (TileMath.GetisInPlaySpace(SnowLoc.X - 1, SnowLoc.Y))
                {
                    if (CurrentMapStatus.GetThisTile(SnowLoc.X - 1, SnowLoc.Y).IsThisTileOnFire())
                    {
                        SnowLocationWasNearFire = true;
                    }
                }
                if (TileMath.GetisInPlaySpace(SnowLoc.X + 1, SnowLoc.Y))
                {
                    if (CurrentMapStatus.GetThisTile(SnowLoc.X + 1, SnowLoc.Y).IsThisTileOnFire())
                    {
                        SnowLocationWasNearFire = true;
                    }
                }
                if (TileMath.GetisInPlaySpace(SnowLoc.X, SnowLoc.Y - 1))
                {
                    if (CurrentMapStatus.GetThisTile(SnowLoc.X, SnowLoc.Y - 1).IsThisTileOnFire())
                    {
                        SnowLocationWasNearFire = true;
                    }
                }
                if (TileMath.GetisInPlaySpace(SnowLoc.X, SnowLoc.Y + 1))
                {
                    if (CurrentMapStatus.GetThisTile(SnowLoc.X, SnowLoc.Y + 1).IsThisTileOnFire())
                    {
                        SnowLocationWasNearFire = true;
                    }
                }


                if (TileMath.GetisInPlaySpace(SnowLoc.X + 1, SnowLoc.Y + 1))
                {
                    if (CurrentMapStatus.GetThisTile(SnowLoc.X + 1, SnowLoc.Y + 1).IsThisTileOnFire())
                    {
                        SnowLocationWasNearFire = true;
                    }
                }
                if (TileMath.GetisInPlaySpace(SnowLoc.X + 1, SnowLoc.Y - 1))
                {
                    if (CurrentMapStatus.GetThisTile(SnowLoc.X + 1, SnowLoc.Y - 1).IsThisTileOnFire())
                    {
                        SnowLocationWasNearFire = true;
                    }
                }
                if (TileMath.GetisInPlaySpace(SnowLoc.X - 1, SnowLoc.Y - 1))
                {
                    if (CurrentMapStatus.GetThisTile(SnowLoc.X - 1, SnowLoc.Y - 1).IsThisTileOnFire())
                    {
                        SnowLocationWasNearFire = true;
                    }
                }
                if (TileMath.GetisInPlaySpace(SnowLoc.X - 1, SnowLoc.Y + 1))
                {
                    if (CurrentMapStatus.GetThisTile(SnowLoc.X - 1, SnowLoc.Y + 1).IsThisTileOnFire())
                    {
                        SnowLocationWasNearFire = true;
                    }
                }
                if (SnowLocationWasNearFire)
                {
                    GamePlayManager.statuseffect.Defrost();
                    HUDManager.SnowChill.DoShuffle(true);
                    herorenderer.SetAllColours(new Vector3(1, 1, 1));
                }
                if (!IsTurnEnd)
                {
                    if (GamePlayManager.statuseffect.GetHasSnow())
                    {
                        characterstatus.FrozenFromIceStatus = true;
                        GameFlags.PacingPause = .2f;

                        HUDManager.SnowChill.DoShuffle(false);
                        herorenderer.SetAllColours(new Vector3(.3f,.3f,1));
                        herorenderer.SetPrimaryColours(1, new Vector3(0, 0, 1));
                    }
                }
            }
            #endregion
        }

        public bool UpdateHeroManager(Player player, float DeltaTime, bool isPlayerTurn, bool BlockPlayerInput, ref bool JustStartedPlayerTurn_AllowInstaStick)
        {
            if (CardHUDManager.SelectedCard>-1)
            {
                targetting = deckmanager.cards[CardHUDManager.SelectedCard].cardinfo.SelectionType;
            }
            if (skillPetHP > 0 || skillHeroHP > 0)
            {
                if (skillPetHP > 0)
                {
                    if (PetMonster != null && !PetMonster.GetIsDead())
                    {
                        PetMonster.GiveHealth(skillPetHP, true);
                    }
                }
                else
                {
                    herorenderer.GiveHealth(skillHeroHP, true);
                }
                skillPetHP = 0;
                skillHeroHP = 0;
            }
            if (PlayerLiveStats.petkills.Count > 0)
            {
                if (PetMonster != null && !PetMonster.GetIsDead())
                {

                    if (DebugFlags.IsPremiumPCVersion) { PlayerLiveStats.petpowers.SetDead(false); }
                    if (PetMonster.charactertype == PlayerLiveStats.petkills[0] && DebugFlags.HasPetSkills)
                    {
                        if (player.petmonsters.GetSelectedPetMonster_MonsterPet(-1) != null && player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).monster == PlayerLiveStats.petkills[0])
                        {
                            MonsterSkillsManager.MonsterIndex = player.petmonsters.GetSelectedPetMonsterArrayIndex();
                            player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster += 1;
                            if (player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 10 || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 25
                                         || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 50
                                         || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 75
                                         || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 100
                                         || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 125
                                         || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 150
                                         || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 175
                                         || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 200
                                         || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 250
                                         || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 300
                                         || player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).KillsWithThisMonster == 500)
                            {
                                Game1.screenfade.BeginFade(true);
                                Game1.SetNextGameState(GAMESTATE.MonsterSkillSetUp);
                            }
                        }
                    }
                    

                }
                else
                {
                    if (DebugFlags.IsPremiumPCVersion) { 
                        PlayerLiveStats.petpowers.SetDead(true); }
                }
                PlayerLiveStats.petkills = new List<CharacterType>();
            }

            if (SP5)
            {
                SP5 = false;
                int ext = (int)Math.Ceiling(MaxHealth * .05f);
                characterstatus.GiveHealth(ref ext);

                if (PetMonster != null)
                {
                    if (!PetMonster.GetIsDead())
                    {
                        PetMonster.GiveHealth((int)Math.Ceiling(PetMonster.Ref_characterstatus.MaxHealth * .05f));
                    }
                }
            }
            if (GenericUI.TopBarUI.HeroLevel.ForceHeroHPToFull)
            {
                if (!IsDead())
                {
                    GenericUI.TopBarUI.HeroLevel.ForceHeroHPToFull = false;
                    MaxHealth = player.GetHeroInfo().Health;
                    herorenderer.Ref_characterstatus.MaxHealth = MaxHealth;
                    herorenderer.Ref_characterstatus.Health = MaxHealth;
                }
            }

            if (ForceNewPet > -1)
            {
                SwitchPetMidGame(player, ForceNewPet, false);
                ForceNewPet = -1;
            }
            CurrentHP = herorenderer.Ref_characterstatus.Health;
            CurrentShield = herorenderer.Ref_characterstatus.BlockValue;
            CurrentAbsorb = herorenderer.Ref_characterstatus.Absorb;
            Vector2Int Taploc = null;
            Vector2Int RightClickTapLoc = null;
            //If we do an action, we cnat update input, but the monsters should update their animations
            #region Input
            bool IsMovingOrAttacking = herorenderer.IsCurrentlyMovingOrAttacking();


            if (DebugFlags.IsPremiumPCVersion && PStats.c > 0)
            {
                player.stats.Givegc(PStats.c);
                player.livestats.inventory_CollectedThisRun.AddGold(PStats.c);
                PStats.c = 0;
            }
            if (IsMovingOrAttacking == false)
            {

                if (buddycontroller != null && buddycontroller.ShouldBeUpdating())
                {
                    buddycontroller.UpdateBuddyAI();
                }
                else
                {
                    if (GameFlags.PacingPause > 0 | BlockPlayerInput)
                    {

                    }
                    else
                    {
                        if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New && CatchAMonster.BlockCardSelec())
                        {
                        }
                        else
                        {
                            if (player.player.touchinput.ReleaseTapArray[0].X > 0 || (player.inputmap.PressedThisFrame[0] && GameFlags.IsUsingController))
                            {
                                if (!BlockPlayerInput)
                                {
                                    bool BlockedFromCardTap = false;
                                    #region CheckCardInput
                                        {
                                            if (HUDManager.cardHUD != null && HUDManager.cardHUD.CheckGhostTapsOnCard(player))
                                            {
                                                BlockedFromCardTap = true;
                                            }

                                        }

                                        #endregion


                                    if (BlockedFromCardTap == false)
                                    {
                                        Vector2Int ControllerSelectedPosition = null;

                                        if (player.inputmap.PressedThisFrame[0] && GameFlags.IsUsingController && !ShowingArrows && CardHUDManager.SelectedCard > -1)
                                        {
                                            ControllerSelectedPosition = herorenderer.characterHUD.attackHUD.GetControllerAttackLoc(herorenderer.CurrentlyOnThisTile, PetMonster);
                                        }

                                        if (ControllerSelectedPosition != null)
                                        {
                                            Taploc = new Vector2Int(ControllerSelectedPosition);
                                        }
                                        else
                                        {
                                            Taploc = TileMath.GetScreenSPaceToTileLocation(player.player.touchinput.ReleaseTapArray[0]);
                                        }
                                    }
                                }
                            }

                            #region ManagePC_right
                            if (MouseStatus.RMouseClicked && DebugFlags.IsPremiumPCVersion)
                            {
                                RightClickTapLoc = TileMath.GetScreenSPaceToTileLocation(MouseStatus.MousePosition);
                            }


                            #endregion

                            bool AllowMovement = true;
                            if (isPlayerTurn && !IsTakingTurn)
                            {
                                if (DebugFlags.IsPremiumPCVersion)
                                {
                                    if (JustStartedPlayerTurn_AllowInstaStick)
                                    {
                                        JustStartedPlayerTurn_AllowInstaStick = false;
                                        player.inputmap.QuickForceMoveDir();
                                    }
                                    AllowMovement = player.inputmap.PressedAnyMoveButton() && CardHUDManager.SelectedCard == -1;
                                    if (CardHUDManager.SelectedCard == -1)
                                    {
                                    AllowMovement = true;
                                    }
                                }
                                else
                                {
                                    AllowMovement = true;
                                }


                                #region CheckAttackStuff
                                if (CardHUDManager.SelectedCard > -1)
                                {
                                    if (!DebugFlags.IsPremiumPCVersion)
                                    {
                                        AllowMovement = false;
                                    }
                                    if (ShowingArrows == true || LastSelectedCard != CardHUDManager.SelectedCard || CardHUDManager.JustSHuffledDeck)
                                    {
                                        if (PetMonster != null)
                                        {
                                            PetMonster.characterHUD.SelectedCard();
                                        }
                                        herorenderer.characterHUD.SelectedCard();
                                        CardHUDManager.JustSHuffledDeck = false;
                                        LastSelectedCard = CardHUDManager.SelectedCard;
                                        herorenderer.SetUpFromCard(deckmanager.cards[CardHUDManager.SelectedCard], PetMonster);
                                        ShowingArrows = false;
                                    }


                                    if (GameFlags.IsUsingController == true)
                                    {
                                        if (player.inputmap.HoldingAnyMoveButton() == false)
                                        {
                                            herorenderer.ResetTargetSelectRepeater();
                                        }
                                    }

                                    if (ShowingArrows == false)
                                    {
                                        if (Taploc != null || RightClickTapLoc != null || player.inputmap.HoldingAnyMoveButton())
                                        {
                                            if (Taploc == null)
                                            {
                                                Taploc = RightClickTapLoc;
                                            }

                                            if (Taploc == null || FeatureFlags.CanOnlyAttackThis == null || FeatureFlags.CanOnlyAttackThis.CompareMatches(Taploc))
                                            {
                                                if (FeatureFlags.ForceThisCard <= -1 || CardHUDManager.SelectedCard == FeatureFlags.ForceThisCard)
                                                {

                                                    if (herorenderer.IsBusy() == false && deckmanager.cards[CardHUDManager.SelectedCard].HasBeenPlayed == false && (herorenderer.CheckAttackTaps(Taploc, player, DeltaTime, PetMonster) && CurrentMapStatus.CanThisBeAttacked(Taploc) && !FeatureFlags.BlockAttacks))
                                                    {
                                                        deckmanager.cards[CardHUDManager.SelectedCard].HasBeenPlayed = true;
                                                        ShowingArrows = false;
                                                        CardHUDManager.DoingAttack = true;
                                                        targetting = deckmanager.cards[CardHUDManager.SelectedCard].cardinfo.SelectionType;
                                                        List<Vector2Int> aoepositions = null;
                                                        if (targetting == WeaponSelectionType.AOE)
                                                        {
                                                            aoepositions = herorenderer.characterHUD.GetAllValidAttackLocations(herorenderer.CurrentlyOnThisTile);
                                                            herorenderer.PlayAttackAnimation(aoepositions, DecksAndDungeons.Cards.AttackData.GetAttackData(deckmanager.cards[CardHUDManager.SelectedCard].cardinfo), deckmanager.cards[CardHUDManager.SelectedCard].GetAttackData(PlayerLiveStats.GameMode == GameType.Normal && PlayerLiveStats.CurentChallenge == DecksAndDungeons.PlayerDir.Challenges.Summer_ChallengeType.HalfAttackSTrength));
                                                        }
                                                        else if (targetting == WeaponSelectionType.DirectAOE)
                                                        {
                                                            aoepositions = herorenderer.characterHUD.GetAllValidAttackLocations_DirectAOE(herorenderer.CurrentlyOnThisTile, Taploc, DirectionPressed.None);
                                                            herorenderer.PlayAttackAnimation(aoepositions, DecksAndDungeons.Cards.AttackData.GetAttackData(deckmanager.cards[CardHUDManager.SelectedCard].cardinfo), deckmanager.cards[CardHUDManager.SelectedCard].GetAttackData(PlayerLiveStats.GameMode == GameType.Normal && PlayerLiveStats.CurentChallenge == DecksAndDungeons.PlayerDir.Challenges.Summer_ChallengeType.HalfAttackSTrength));
                                                        }
                                                        else
                                                        {
                                                            herorenderer.PlayAttackAnimation(Taploc, DecksAndDungeons.Cards.AttackData.GetAttackData(deckmanager.cards[CardHUDManager.SelectedCard].cardinfo), deckmanager.cards[CardHUDManager.SelectedCard].GetAttackData(PlayerLiveStats.GameMode == GameType.Normal && PlayerLiveStats.CurentChallenge == DecksAndDungeons.PlayerDir.Challenges.Summer_ChallengeType.HalfAttackSTrength));
                                                        }

                                                        LastSelectedCard = -1;
                                                        if (PetMonster != null)
                                                        {
                                                            PetWillTryAttack = true;
                                                            PetMonster.characterHUD.StartedAttack();
                                                        }
                                                        herorenderer.characterHUD.StartedAttack();
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                                #endregion

                                if (AllowMovement)
                                {
                                    {
                                        if (Taploc != null && Taploc.CompareMatches(herorenderer.CurrentlyOnThisTile))
                                        {
                                            if (!FeatureFlags.BlockPlayerRotation)
                                            {
                                                IsRotatingOnTheSpot = !IsRotatingOnTheSpot;
                                                herorenderer.SwitchToMove(IsRotatingOnTheSpot);
                                            }
                                        }
                                        else
                                        {
                                            if (ShowingArrows == false)
                                            {
                                                herorenderer.SwitchToMove(IsRotatingOnTheSpot);
                                            }
                                        }
                                        ShowingArrows = true;
                                        UpdateMoveSelect(Taploc, player, out bool DID_ROTATE, RightClickTapLoc);
                                        if (DID_ROTATE == true && PetMonster != null)
                                        {
                                            buddycontroller.TryAcctackAfterHeroRotate();
                                        }


                                    }
                                }
                            }
                        }

                    }
                }
            }
            #endregion





            if (PetMonster != null)
            {
                PetMonster.UpdateMonsterRenderer(DeltaTime, petcharacterstatus, herorenderer.IsCurrentlyMovingOrAttacking());
                player.livestats.RefPet_Health = PetMonster.Ref_characterstatus.Health;
            }
            else
            {
                player.livestats.RefPet_Health = 0;
            }
            herorenderer.UpdateMonsterRenderer(DeltaTime, characterstatus, false);
            if(isPlayerTurn)
            {
                if (IsMovingOrAttacking == false && PetWillTryAttack)
                {
                    PetWillTryAttack = false;
                    buddycontroller.PlayerStartedAttack();
                }
                if (herorenderer.IsTurnComplete())
                {
                    if (herorenderer.turnstatus.IsTurnComplete())
                    {
                        if (PetMonster == null || buddycontroller.ShouldBeUpdating() == false)
                        {
                            if (PetMonster != null)
                            {
                                if (PetMonster.turnstatus.TotalMovememtsMadeThisTurn == 0)
                                {
                                    PetMonster.EndTurnCheckForTileEffects();
                                }
                            }
                          
                            herorenderer.EndTurnCheckForTileEffects();
                            if (herorenderer.Ref_characterstatus.Health > 0)
                            {
                                player.livestats.EndedPlayerTurn(PetMonster);

                                CheckSnow(true);

                            }
                            return true;    
                        }
                    }
                }
            }
            return false;

        }

        private void UpdateMoveSelect(Vector2Int taploc, Player player, out bool DidRotate, Vector2Int RightClickTapLoc)
        {
            DidRotate = false;
            if (taploc == null)
            {
                taploc = new Vector2Int(herorenderer.CurrentlyOnThisTile);
                if (player.inputmap.PressedThisFrame[24])
                {
                    taploc.Y -= 1;
                }
                else if (player.inputmap.PressedThisFrame[25])
                {
                    taploc.X += 1;
                }
                else if (player.inputmap.PressedThisFrame[23])
                {
                    taploc.X -= 1;
                }
                else if (player.inputmap.PressedThisFrame[26])
                {
                    taploc.Y += 1;
                }
                else if (player.inputmap.PressedThisFrame[16] && !FeatureFlags.BlockPlayerRotation)
                {
                    taploc = null;
                    TryRotateUp(ref DidRotate);
                }
                else if (player.inputmap.PressedThisFrame[17] && !FeatureFlags.BlockPlayerRotation)
                {
                    taploc = null;
                    TryRotateRight(ref DidRotate);
                }
                else if (player.inputmap.PressedThisFrame[15] && !FeatureFlags.BlockPlayerRotation)
                {
                    taploc = null;
                    TryRotateLeft(ref DidRotate);
                }
                else if (player.inputmap.PressedThisFrame[18] && !FeatureFlags.BlockPlayerRotation)
                {
                    taploc = null;
                    TryRotateDown(ref DidRotate);
                }
                else
                {
                    taploc = null;
                }
            }

            bool ExtraRotate = false;
            if (RightClickTapLoc != null)
            {
                if (!FeatureFlags.BlockPlayerMovement)
                {
                    if (IsRotatingOnTheSpot == false)
                    {
                        ExtraRotate = true;
                        IsRotatingOnTheSpot = true;
                    }
                    taploc = RightClickTapLoc;
                }
            }
            if (taploc != null)
            {
                bool IsOnXAxis = false;
                bool IsOnYAxis = false;
                if (Math.Abs(herorenderer.CurrentlyOnThisTile.X - taploc.X) <= 1 && Math.Abs(herorenderer.CurrentlyOnThisTile.Y - taploc.Y) <= 1)
                {
                    if (Math.Abs(herorenderer.CurrentlyOnThisTile.X - taploc.X) == 1)
                    {
                        IsOnXAxis = true;
                    }
                    if (Math.Abs(herorenderer.CurrentlyOnThisTile.Y - taploc.Y) == 1)
                    {
                        IsOnYAxis = true;
                    }
                }
                if (IsOnYAxis && IsOnXAxis)
                {

                }
                else
                {
                    if (IsOnYAxis || IsOnXAxis)//Only one axis set, must be Yaxis or Xaxis
                    {
                        if (!FeatureFlags.OnlyAllowMoveRight || taploc.X > herorenderer.CurrentlyOnThisTile.X)
                        {
                            if (!FeatureFlags.BlockPlayerMovement)
                            {
                                if (!herorenderer.turnstatus.IsTurnComplete())
                                {
                                    if (!CurrentMapStatus.IsThisBlocked(taploc, false, true) && IsRotatingOnTheSpot == false)
                                    {
                                        if (PetMonster != null)
                                        {
                                            if (!PetMonster.GetIsDead())
                                            {
                                                buddycontroller.StartMoving();
                                                PetMonster.SetNewGridLocation(herorenderer.CurrentlyOnThisTile, false, true);
                                            }
                                        }
                                        if (herorenderer.SetNewGridLocation(taploc, false))
                                        {
                                            DidMove = true;
                                            if (PetMonster != null)
                                            {
                                                PetMonster.characterHUD.StartMove();
                                            }
                                            herorenderer.characterHUD.StartMove();
                                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.Walk, 0.5f, 1f, 0f);
                                        }
                                    }
                                    else
                                    {
                                        if (taploc.X < herorenderer.CurrentlyOnThisTile.X)
                                        {
                                            TryRotateLeft(ref DidRotate);
                                        }
                                        else if (taploc.X > herorenderer.CurrentlyOnThisTile.X)
                                        {
                                            TryRotateRight(ref DidRotate);
                                        }
                                        else if (taploc.Y < herorenderer.CurrentlyOnThisTile.Y)
                                        {
                                            TryRotateUp(ref DidRotate);
                                        }
                                        else if (taploc.Y > herorenderer.CurrentlyOnThisTile.Y)
                                        {
                                            TryRotateDown(ref DidRotate);
                                        }
                                    }


                                }
                            }
                        }
                    }
                }

            }

            if (ExtraRotate)
            {
                IsRotatingOnTheSpot = false;
            }
        }

       
        private void TryRotateRight(ref bool DidRotate)
        {
            if (herorenderer.FacingThisWay != DirectionPressed.Right)
            {
                DidRotate = true;
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.Turn, 0f, 1f, 0f);
                herorenderer.Rotate(DirectionPressed.Right);
            }
        }
        private void TryRotateLeft(ref bool DidRotate)
        {
            if (herorenderer.FacingThisWay != DirectionPressed.Left)
            {
                DidRotate = true;
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.Turn, 0f, 1f, 0f);
                herorenderer.Rotate(DirectionPressed.Left);
            }
        }

        private void TryRotateDown(ref bool DidRotate)
        {
            if (herorenderer.FacingThisWay != DirectionPressed.Down)
            {
                DidRotate = true;
                herorenderer.Rotate(DirectionPressed.Down);
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.Turn, 0f, 1f, 0f);
            }
        }

        private void TryRotateUp(ref bool DidRotate)
        {
            if (herorenderer.FacingThisWay != DirectionPressed.Up)
            {
                DidRotate = true;
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.Turn, 0f, 1f, 0f);
                herorenderer.Rotate(DirectionPressed.Up);
            }
        }


        public float GetLowestY()
        {
            if (PetMonster != null)
            {
                if (PetMonster.vLocation.Y > herorenderer.vLocation.Y)
                {
                    if (!PetMonster.GetIsDead())
                    {
                        return PetMonster.vLocation.Y;
                    }

                }
            }
            return herorenderer.vLocation.Y;

        }
        public void DrawHeroManager(bool IsPlayerTurn, bool BlockUI = false, bool DrawAttacksOnLowerSpriteBacth = false)
        {
            if (PetMonster != null)
            {
                PetMonster.DrawMonsterRenderer(IsPlayerTurn,null, true, BlockUI);
            }

            herorenderer.DrawMonsterRenderer(IsPlayerTurn, null, false, BlockUI, DrawAttacksOnLowerSpriteBacth);
            LocationForCoinSucker = herorenderer.vLocation;

        }
    }
}
