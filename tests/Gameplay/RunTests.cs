using System.Collections.Generic;
using System.Reflection;
using DecksAndDungeons;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Enemies;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.HUD;
using DecksAndDungeons.GamePlay.HUD.CardHUD;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.PlayerDir;
using GalvoVio;
using Game1 = DecksAndDungeons.Game1;
using GalvoVio.Buttons;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A dungeon room built as GameStateManager builds it (GamePlaySetUp) for a player past the
    /// lessons, and driven by its own Update with taps and key presses.
    /// </summary>
    [Collection("Game")]
    public class RunTests
    {
        Game1 game;
        Player player;
        GamePlayManager room;

        void OpenGame()
        {
            game = GameStart.StartTo(GAMESTATE.TitleScreen);
            player = GameStart.PlayerOf(game);
        }

        void Start(bool boss = false, System.Action before = null)
        {
            OpenGame();
            GameStart.PassTheLessons();
            player.livestats.DoBoss = boss;
            before?.Invoke();
            room = new GamePlayManager(player);
            // The floor name banner holds the HUD and taps until it has gone,
            for (int i = 0; i < 200 && Field("floorname") != null; i++)
                Frame();
            // and the cards slide in.
            Frame(40);
        }

        object Field(string name)
        {
            return typeof(GamePlayManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room);
        }

        List<EnemyController> Enemies()
        {
            object manager = Field("enemymanager");
            return (List<EnemyController>)manager.GetType().GetField("enemycontrollers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
        }

        void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                room.UpdateGamePlayManager(player, 0.05f);
                player.inputmap.ClearAllInput(player);
                // As Game1 and MonoGame's own tick do each frame: sounds that have played are let
                // go, and their voices taken back.
                DecksAndDungeons.Audio.SoundEffectsManager.CleanSoundEffects(0.05f);
                FrameworkDispatcher.Update();
            }
        }

        void Tap(Vector2Int tile)
        {
            player.player.touchinput.ReleaseTapArray[0] = RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetTileToWorldSpace(tile));
            Frame();
        }

        static MonsterRenderer Hero => HeroManager.herorenderer;

        static readonly (Vector2Int step, DirectionPressed way)[] Sides =
        {
            (new Vector2Int(1, 0), DirectionPressed.Right), (new Vector2Int(-1, 0), DirectionPressed.Left),
            (new Vector2Int(0, 1), DirectionPressed.Down), (new Vector2Int(0, -1), DirectionPressed.Up),
        };

        static bool Free(Vector2Int tile)
        {
            return TileMath.ThisIsInThePlayArea(tile) && !CurrentMapStatus.IsThisBlocked(tile, false);
        }

        /// <summary>
        /// A floor tile next to the hero that nothing stands on. A hero the room has boxed in
        /// (walls, pots) is first set down on an open tile.
        /// </summary>
        static Vector2Int FreeSide(out DirectionPressed way)
        {
            for (int x = TileMath.TopLeft.X; x <= TileMath.BottomRight.X; x++)
                for (int y = TileMath.TopLeft.Y; y <= TileMath.BottomRight.Y; y++)
                    foreach (var side in Sides)
                    {
                        Vector2Int tile = Hero.CurrentlyOnThisTile + side.step;
                        if (Free(tile))
                        {
                            way = side.way;
                            return tile;
                        }
                        if (Free(new Vector2Int(x, y)) && Free(new Vector2Int(x, y) + side.step))
                            Hero.SetNewGridLocation(new Vector2Int(x, y), true);
                    }
            way = DirectionPressed.None;
            return null;
        }

        [Fact]
        public void HeroStepsOntoTheTileTapped()
        {
            Start();
            Vector2Int to = FreeSide(out _);

            Tap(to);
            Frame(40);
            Assert.True(Hero.CurrentlyOnThisTile.CompareMatches(to));
        }

        [Fact]
        public void TheMonsterSwapButtonIsTakenOnlyWhenTheHeroCanAct()
        {
            // The first room of the Tower of Foresight offers the swap to a hero with a pet.
            // Its rooms are small, and one may leave the hero no free tile; another is built then.
            var dungeon = GameFlags.SelectedDungeon;
            Vector2Int step = null;
            for (int i = 0; i < 20 && step == null; i++)
            {
                Start(before: () =>
                {
                    player.petmonsters.AddMonsterPet(CharacterType.BuffaloWings, 1, new Vector2Int(), 0);
                    player.petmonsters.pets[player.petmonsters.pets.Count - 1].SelectedHeroBuddy = true;
                    GameFlags.SelectedDungeon = DecksAndDungeons.DungeonTiles.DungeonName._05_TheTowerOfForesight;
                    player.livestats.TotalRoomsInDeungeon = player.livestats.RoomsRemainingInDungeon + 1;
                });
                step = FreeSide(out _);
            }
            GameFlags.SelectedDungeon = dungeon;
            // Once the button has slid in, a tap on it while the hero can act is taken,
            Frame(80);
            Assert.True(HeroCanAct());
            player.player.touchinput.MultiTouchTapArray[0] = new Vector2(170, 650);
            Frame();
            Assert.Equal(GAMESTATE.SelectAlternateMonsterSetUp, Game1.GetNextGameState());

            // and a tap on the greyed-out button while the hero is still stepping is not.
            Game1.SetNextGameState(GAMESTATE.None);
            Tap(step);
            player.player.touchinput.MultiTouchTapArray[0] = new Vector2(170, 650);
            Frame();
            Assert.Equal(GAMESTATE.None, Game1.GetNextGameState());
        }

        [Fact]
        public void ATapOnABlockedTileBesideTheHeroWithNoCardChosenTurnsTheHeroToFaceIt()
        {
            Start();
            MonsterRenderer monster = Enemies()[0].monsterrenderer;
            // The hero starts facing down; a turn is its action, so the right side waits for its next turn.
            foreach (var side in new[] { Sides[1], Sides[0] })
            {
                for (int i = 0; i < 400 && !HeroCanAct(); i++)
                    Frame();
                // A monster is put beside it, unless a wall, a pot or another monster is already there.
                Vector2Int beside = Hero.CurrentlyOnThisTile + side.step;
                if (Free(beside))
                    Assert.True(monster.SetNewGridLocation(beside, true));
                Tap(beside);
                Assert.Equal(side.way, Hero.FacingThisWay);
            }
        }

        [Fact]
        public void ARoomPastTheLessonsTakesAStandardSizeForItsMonsters()
        {
            GameStart.ClearSaves();
            Start();
            // Fewer than five monsters take a room of at most nine tiles a side, not the
            // lessons' 10x6.
            Assert.InRange(Enemies().Count, 1, 4);
            Assert.InRange(TileMath.WidthAndHeight.X, 4, 9);
            Assert.InRange(TileMath.WidthAndHeight.Y, 4, 9);
        }

        [Fact]
        public void ANetHeldPastTheLessonsComesIntoTheRunsDeck()
        {
            GameStart.ClearSaves();
            OpenGame();
            GameStart.PassTheLessons();
            player.cardCollection.heldcards[(int)CardType.CommonNet].GiveCard(0);
            // A normal run's deck, as the hero's manager builds it; the hand is shuffled through
            // the whole deck.
            DeckManager deck = new DeckManager(player.cardCollection, false, player);
            List<CardType> seen = new List<CardType>();
            for (int i = 0; i < 20; i++)
            {
                foreach (Held_Card card in deck.cards)
                    seen.Add(card.cardtype);
                deck.ShuffleThisCard(0);
            }
            Assert.Contains(CardType.CommonNet, seen);
        }

        [Fact]
        public void ASwordCardPlayedOnAMonsterTakesItsDamageOffTheMonstersHealth()
        {
            Start();
            // The hero faces a free tile, where a monster is put; a sword hits the tile in front.
            Vector2Int target = FreeSide(out DirectionPressed way);
            Hero.FacingThisWay = way;
            MonsterRenderer monster = Enemies()[0].monsterrenderer;
            Assert.True(monster.SetNewGridLocation(target, true));
            room.heromanager.deckmanager.cards[0] = new Held_Card(CardType.CommonSword, 0);
            player.inputmap.PressedThisFrame[(int)ButtonPressed.SelectCard1] = true;
            Frame(2);
            Assert.Equal(0, CardHUDManager.SelectedCard);

            int health = monster.Ref_characterstatus.Health;
            var card = room.heromanager.deckmanager.cards[0].cardinfo;

            Tap(target);
            Frame(60);

            Assert.True(room.heromanager.deckmanager.cards[0].HasBeenPlayed);
            int lost = health - monster.Ref_characterstatus.Health;
            Assert.InRange(lost, System.Math.Min(card.Damage, health), System.Math.Min(card.DamageMax, health));
        }
    
        [Fact]
        public void AMonsterNextToTheHeroAttacksItOnItsTurn()
        {
            Start();
            // Buffalo wings strike what stands next to them (a slime never attacks, a triclops may hit
            // for 0). The free side is found once it stands somewhere, as it may be set down there.
            ((EnemyManager)Field("enemymanager")).SpawnNewEnemy(CharacterType.BuffaloWings, player);
            Vector2Int side = FreeSide(out _);
            Assert.True(Enemies()[Enemies().Count - 1].monsterrenderer.SetNewGridLocation(side, true));
            int health = Hero.Ref_characterstatus.Health;

            // The hero passes each turn; the monsters move and attack by their profiles.
            for (int i = 0; i < 2000 && Hero.Ref_characterstatus.Health == health; i++)
            {
                if ((bool)Field("IsPlayerTurn"))
                    Hero.turnstatus.ForceEndTurn();
                Frame();
            }
            Assert.True(Hero.Ref_characterstatus.Health < health);
        }

        [Fact]
        public void AWeakerLacerationAfterAStrongerOneHasRunOutTakesItsPlace()
        {
            Start();
            MonsterRenderer monster = Enemies()[0].monsterrenderer;
            monster.Ref_characterstatus.Health = monster.Ref_characterstatus.MaxHealth = 1000;
            foreach (int cut in new[] { 5, 2 })
            {
                var hit = new AttackValues(1);
                hit.AddLaceration(cut);
                monster.DoDamage(hit, out _);
                // Each of the monster's next three steps uses up a turn of it.
                monster.Ref_characterstatus.LacerationTurns -= 3;
            }
            Assert.Equal(2, monster.Ref_characterstatus.Laceration);
        }

        [Fact]
        public void AMonsterSlidingToStrikeOnlyATileOffTheBoardReturnsToItsPlace()
        {
            Start();
            MonsterRenderer monster = Enemies()[0].monsterrenderer;
            Vector2Int off = new Vector2Int(TileMath.TopLeft.X - 1, monster.CurrentlyOnThisTile.Y);

            monster.PlayAttackAnimation(off, new AttackInfo(AttackAnimationType.SlideToStrike), new AttackValues(1));
            Frame(40);
            Assert.False(monster.attackanimator.IsActive());
        }

        [Fact]
        public void AHeroSteppingIntoTwoElementalFlamesIsBurntOnceByTheStrongest()
        {
            Start();
            Vector2Int to = FreeSide(out _);
            foreach (int damage in new[] { 2, 5 })
            {
                TileItem_Or_Effect flames = new TileItem_Or_Effect(to, DecksAndDungeons.Items.ItemType.ElementalFire);
                flames.ElementalFirecomponent = new DecksAndDungeons.GamePlay.Items.IComponents.FireComponent(damage, true);
                CurrentMapStatus.AddItem(flames);
            }
            Hero.Ref_characterstatus.Health = Hero.Ref_characterstatus.MaxHealth;
            Hero.Ref_characterstatus.Absorb = Hero.Ref_characterstatus.BlockValue = 0;
            int health = Hero.Ref_characterstatus.Health;

            Assert.True(Hero.SetNewGridLocation(to, true));
            CurrentMapStatus.CompletedMoveToHere(to, Hero);
            Assert.Equal(5, health - Hero.Ref_characterstatus.Health);
        }

        void RunToTheEnd(GAMESTATE results = GAMESTATE.GameResultsSetUp)
        {
            for (int i = 0; i < 400 && Game1.GetNextGameState() != results; i++)
                Frame();
            Assert.Equal(results, Game1.GetNextGameState());
        }

        /// <summary>The room is made the run's last and its monsters are killed.</summary>
        void WinTheLastRoom(GAMESTATE results = GAMESTATE.GameResultsSetUp)
        {
            player.livestats.RoomsRemainingInDungeon = 0;
            foreach (EnemyController enemy in Enemies())
                enemy.DebugKill();
            RunToTheEnd(results);
        }

        /// <summary>
        /// The lessons' limits (static flags) are lifted for the tests after one; its later steps,
        /// skipped in a test, would lift them in play.
        /// </summary>
        static void LiftLessonLimits()
        {
            foreach (FieldInfo flag in typeof(FeatureFlags).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                if (flag.FieldType == typeof(bool))
                    flag.SetValue(null, false);
            FeatureFlags.ForceThisCard = -1;
            FeatureFlags.CanOnlyAttackThis = null;
        }

        [Fact]
        public void TheLastRoomWonEndsTheRunAtTheResultsAsAWin()
        {
            Start();
            WinTheLastRoom();
            Assert.True(player.livestats.v);
        }

        /// <summary>The last room of a run in this game mode is won.</summary>
        void WinTheLastRoomIn(GameType mode, GAMESTATE results)
        {
            Start();
            PlayerLiveStats.GameMode = mode;
            try
            {
                WinTheLastRoom(results);
            }
            finally
            {
                PlayerLiveStats.GameMode = GameType.Normal;
            }
        }

        [Fact]
        public void APVPBattleWonEndsAtThePVPResultsWhichSubmitIt()
        {
            WinTheLastRoomIn(GameType.PVP, GAMESTATE.PVPResultsSetUp);
        }

        [Fact]
        public void ATestRunOfTheirOwnPVPDungeonEndsAtTheTestResults()
        {
            WinTheLastRoomIn(GameType.PVPTest, GAMESTATE.PVPTestResultsSetUp);
        }

        [Fact]
        public void ABossRoomOfGuardiansWonLeadsThroughTheResultsToTheTowersProgressAndOnToTheTown()
        {
            Start(boss: true);
            Assert.Equal(6, Enemies().Count);
            Assert.All(Enemies(), enemy => Assert.True(enemy.monsterrenderer.charactertype >= CharacterType.G_First_Brazier));
            WinTheLastRoom();

            Game1.SetNextGameState(GAMESTATE.None);
            AroundRunTests.TapThroughResults(player, new DecksAndDungeons.Results.ResultsManager(player));
            Assert.Equal(GAMESTATE.MonsterProgressSetUp, Game1.GetNextGameState());
            Game1.ForceSwitchToNextGameState = true;
            game.RunOneFrame();
            Assert.Equal(GAMESTATE.MonsterProgress, Game1.gamestate);

            var progress = new DecksAndDungeons.Results.MonsterProgress.MonsterProgressManager(player);
            for (int i = 0; i < 200 && Game1.GetNextGameState() == GAMESTATE.None; i++)
            {
                player.inputmap.PressedThisFrame[(int)ButtonPressed.XBXAButton] = i % 10 == 0;
                progress.UpdateMonsterProgressManager(0.05f, player);
            }
            Assert.Equal(GAMESTATE.OverWorldSetUp, Game1.GetNextGameState());
        }

        [Fact]
        public void ANewPlayersFirstRoomWonEndsItsLessonSoTheNextStartGoesToTown()
        {
            GameStart.ClearSaves();
            OpenGame();
            room = new GamePlayManager(player);
            Assert.Equal(TutorialType.BeatenFirstRoom, TutorialManager.ActiveTutorial);
            foreach (EnemyController enemy in Enemies())
                enemy.DebugKill();
            RunToTheEnd();

            LiftLessonLimits();
            Assert.True(PStats.TutorialsComplete[(int)TutorialType.BeatenFirstRoom]);
            TutorialManager.TryToExitTouchToStartSCreen();
            Assert.Equal(GAMESTATE.OverWorldSetUp, Game1.GetNextGameState());
        }

        static int Distance(Vector2Int from, Vector2Int to)
        {
            return System.Math.Abs(from.X - to.X) + System.Math.Abs(from.Y - to.Y);
        }

        /// <summary>It is the hero's turn, with an action left and no move or attack under way.</summary>
        bool HeroCanAct()
        {
            return (bool)Field("IsPlayerTurn") && Hero.turnstatus.HasActionsLeft() && !Hero.IsBusy();
        }

        /// <summary>A live monster or a crate on one of these tiles.</summary>
        Vector2Int TargetIn(List<Vector2Int> tiles)
        {
            foreach (Vector2Int tile in tiles)
            {
                if (Enemies().Exists(enemy => !enemy.IsDead() && tile.CompareMatches(enemy.monsterrenderer.CurrentlyOnThisTile)))
                    return tile;
                if (CurrentMapStatus.GetThisTile(tile.X, tile.Y).HasCrateOrPot())
                    return tile;
            }
            return null;
        }

        /// <summary>
        /// One step of a player's turn: pick the first unplayed card; tap a target its marks reach,
        /// or put the card down and step towards a live monster.
        /// </summary>
        void PlayATurnStep(ref bool walk)
        {
            var cards = room.heromanager.deckmanager.cards;
            EnemyController monster = Enemies().Find(enemy => !enemy.IsDead());
            if (CardHUDManager.SelectedCard < 0 && walk && monster != null)
            {
                walk = false;
                Vector2Int to = monster.monsterrenderer.CurrentlyOnThisTile, step = null;
                foreach (var side in Sides)
                {
                    Vector2Int tile = Hero.CurrentlyOnThisTile + side.step;
                    if (Free(tile) && (step == null || Distance(tile, to) < Distance(step, to)))
                        step = tile;
                }
                if (step != null)
                    Tap(step);
            }
            else if (CardHUDManager.SelectedCard < 0)
                player.inputmap.PressedThisFrame[(int)ButtonPressed.SelectCard1 + System.Array.FindIndex(cards, card => !card.HasBeenPlayed)] = true;
            else if (TargetIn(Hero.characterHUD.GetAllValidAttackLocations(Hero.CurrentlyOnThisTile)) is Vector2Int target)
                Tap(target);
            else
            {
                player.inputmap.PressedThisFrame[(int)ButtonPressed.SelectCard1 + CardHUDManager.SelectedCard] = true;
                walk = true;
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheWeaponsLessonPlayedWithItsOwnCardsHoldsEachRoomUntilItsCratesAndMonstersAreGoneAndEndsAtTheResults(bool shiftedCatch)
        {
            GameStart.ClearSaves();
            OpenGame();
            DebugFlags.ShiftedCatch = shiftedCatch;
            // As at a new start: an earlier lesson's last (monsters') room leaves this set.
            DecksAndDungeons.Tutorials.Special.CatchAMonster.isBattleRoom = false;
            PStats.TutorialsComplete[(int)TutorialType.BeatenFirstRoom] = true;
            room = new GamePlayManager(player);
            Assert.Equal(TutorialType.IntroducingWeapons_New, TutorialManager.ActiveTutorial);
            int rooms = player.livestats.RoomsRemainingInDungeon;

            try
            {
                Frame(40);
                Assert.Equal(rooms, player.livestats.RoomsRemainingInDungeon);
                // Each weapon's crate room is laid for its shape (the hero can neither move nor
                // turn there), and its monsters' room for a hero of the first level.
                // Without the shifted catch, the lesson is followed only until it ends.
                bool walk = false;
                for (int i = 0; i < 8000 && Game1.GetNextGameState() == GAMESTATE.None && (shiftedCatch || TutorialManager.LearnWeapons_NEW != null); i++)
                {
                    player.inputmap.PressedThisFrame[(int)ButtonPressed.Confirm] = i % 20 == 0 && (FeatureFlags.BlockMapTap || FeatureFlags.BlockCardSelection);
                    if (i % 10 == 5 && HeroCanAct())
                        PlayATurnStep(ref walk);
                    Frame();
                    Assert.False(Hero.GetIsDead());
                }
                if (shiftedCatch)
                    Assert.Equal(GAMESTATE.GameResultsSetUp, Game1.GetNextGameState());
                Assert.True(PStats.TutorialsComplete[(int)TutorialType.IntroducingWeapons_New]);
            }
            finally
            {
                DebugFlags.ShiftedCatch = true;
                LiftLessonLimits();
            }
        }

        [Fact]
        public void TheCatchingLessonsBowAndThenItsNetCatchTheMonsterAndEndTheLessonAtTheResults()
        {
            GameStart.ClearSaves();
            OpenGame();
            PStats.TutorialsComplete[(int)TutorialType.BeatenFirstRoom] = true;
            PStats.TutorialsComplete[(int)TutorialType.IntroducingWeapons_New] = true;
            player.stats.BattlesWon = 2;
            room = new GamePlayManager(player);
            Assert.Equal(TutorialType.CatchAPet_New, TutorialManager.ActiveTutorial);

            try
            {
                for (int i = 0; i < 6000 && Game1.GetNextGameState() == GAMESTATE.None; i++)
                {
                    bool turn = (bool)Field("IsPlayerTurn");
                    player.inputmap.PressedThisFrame[(int)ButtonPressed.Confirm] = i % 20 == 0 && (FeatureFlags.BlockMapTap || !turn);
                    // The capture's own button: roll, subdue, close.
                    player.inputmap.PressedThisFrame[(int)ButtonPressed.XBXAButton] = i % 20 == 10 && HUDManager.captureHUD != null;
                    // After the opening talk, the card the lesson points at is played on the tile it
                    // allows; with no card to play (6), the hero steps right.
                    int card = FeatureFlags.ForceThisCard;
                    if (i > 100 && i % 10 == 5 && HeroCanAct() && HUDManager.captureHUD == null)
                    {
                        if (card < 0 || card > 3)
                            Tap(Hero.CurrentlyOnThisTile + new Vector2Int(1, 0));
                        else if (CardHUDManager.SelectedCard != card)
                            player.inputmap.PressedThisFrame[(int)ButtonPressed.SelectCard1 + card] = true;
                        else
                            Tap(FeatureFlags.CanOnlyAttackThis ?? Enemies().Find(enemy => !enemy.IsDead()).monsterrenderer.CurrentlyOnThisTile);
                    }
                    Frame();
                }
                Assert.Equal(GAMESTATE.GameResultsSetUp, Game1.GetNextGameState());
                Assert.True(PStats.TutorialsComplete[(int)TutorialType.CatchAPet_New]);
                Assert.Single(player.livestats.capturedmonsters);
            }
            finally
            {
                LiftLessonLimits();
            }
        }

        [Fact]
        public void ADeadMansChoiceForAHeroHoldingAllButOneOrAllOfItsSkillsIsStillOffered()
        {
            for (int held = 16; held <= 17; held++)
            {
                DeadManSkills skills = new DeadManSkills();
                for (int i = 0; i < held; i++)
                    skills.DeadmansItems.Add(new CollectedDeadManItem((DecksAndDungeons.DeadMan.SkillItem)i));
                var offer = System.Threading.Tasks.Task.Run(() => skills.GetSkillItems(out _, out _));
                Assert.True(offer.Wait(5000), held + " skills held");
            }
        }

        [Fact]
        public void TheHeroKilledIsOfferedAReviveAndDecliningEndsTheRunAtTheResultsAsALoss()
        {
            Start();
            Hero.DoDamage(new AttackValues(1000), out _);
            for (int i = 0; i < 200 && Field("advertretry") == null; i++)
                Frame();
            Assert.NotNull(Field("advertretry"));

            player.inputmap.PressedThisFrame[(int)ButtonPressed.Back] = true;
            RunToTheEnd();
            Assert.False(player.livestats.v);
        }
    }
}
