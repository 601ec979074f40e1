/*
 * Holds one player's whole game state as a set of section objects, builds a default for each in
 * the constructor, and persists them all to one versioned save. SaveThisPlayer writes the version
 * number, the two audio volumes and then every section in a fixed order. LoadThisPlayer reads them
 * back in that same order, using the stored version to choose between reading a section and
 * building a default, and to run one-off migrations. UpdateGamePlayer runs each frame, driving
 * input, mouse, social and live-stat updates, and saves whenever the purchase manager or the
 * social user asks for it. Cloud saves go through the same load path, using a reader built from a
 * string.
 */
using DecksAndDungeons.Events.PlayerDir;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using SpringIAP;
using SpringIAP.IAP_User;

namespace DecksAndDungeons 
{
    class Player
    {
        /// <summary>
        /// Name of the main save file; the backup file name is derived from it by
        /// GalvoVio.Reader.GetBackupFileName in both load and save.
        /// </summary>
        internal static string FileNameForSave = "DungeonSave.dat";

        public GalvoVio.Player.Player player;
        public int PlayerIndex;
        /// <summary>
        /// Set to true only for player index 0, in the constructor.
        /// </summary>
        bool HasKeyboard = false;
        public SpringIAP.IAP_User.IAPUser iapuser;
        /// <summary>
        /// Created only when PlayerIndex is 0; for any other index it stays null after
        /// construction.
        /// </summary>
        public PlayerDir.InputMap inputmap;
        internal static bool HasCompletedFileLoad = false;
        public BrasaVel.SocialManagerMain socialmanager;
        public PlayerDir.PStats stats;
        /// <summary>
        /// Private so callers go through GetHeroInfo, which refreshes it against this player first.
        /// </summary>
        private PlayerDir.Mnstr.HeroInfo heroinfo;
        public PlayerDir.PlayerLiveStats livestats;
        public PlayerDir.Deck.CardCollection cardCollection;
        public PlayerDir.Mnstr.PetMonsters petmonsters;
        public PlayerDir.HomeLayout homelayout;
        public PlayerDir.PlayerTracking tracking;
        public PlayerDir.PlayerBehaviour playerbehaviour;
        public PlayerDir.Tracker.TrackerInfo trackerinfo;
        public PlayerDir.PVP.PVPStuff pvpstuff;
        public PlayerDir.Challenges.ChallengeStats challengestats;
        public PlayerDir.Ofr.Offers offers;
        public PlayerDir.ev.Evn even;
        public PlayerDir.Dly.DLYData dailydata;
        public PlayerDir.FriendMonsters.FriendMonsterInfo friendmonsterinfo;
        public PlayerDir.InputBinding.UserKeyBindings userkeybindings;
        private VirtualMouse.MousePositionHandler mousepositionhandler = new VirtualMouse.MousePositionHandler();
        public EventUser eventuser;
        /// <summary>
        /// Builds a default for every section so that a fresh game works without loading. DLYData
        /// receives this player part-way through construction, so challengestats and eventuser are
        /// still null when its constructor runs.
        /// </summary>
        public Player(int _PlayerIndex)
        {
            userkeybindings = new PlayerDir.InputBinding.UserKeyBindings();

            friendmonsterinfo = new PlayerDir.FriendMonsters.FriendMonsterInfo();
            even = new PlayerDir.ev.Evn();
            offers = new PlayerDir.Ofr.Offers();
            tracking = new PlayerDir.PlayerTracking();
            playerbehaviour = new PlayerDir.PlayerBehaviour();
            iapuser = new SpringIAP.IAP_User.IAPUser();
            petmonsters = new PlayerDir.Mnstr.PetMonsters();
            cardCollection = new PlayerDir.Deck.CardCollection();
            livestats = new PlayerDir.PlayerLiveStats();

            stats = new PlayerDir.PStats();
            heroinfo = new PlayerDir.Mnstr.HeroInfo();

            // The two true flags are passed to GalvoVio.Player.Player unchanged; their meaning is
            // set by that constructor.
            player =new GalvoVio.Player.Player( _PlayerIndex,true,true);
            PlayerIndex = _PlayerIndex;
            if(PlayerIndex==0)
            {
                HasKeyboard = true;
                inputmap = new PlayerDir.InputMap();
            }
            trackerinfo = new PlayerDir.Tracker.TrackerInfo();
            homelayout = new PlayerDir.HomeLayout();
            pvpstuff = new PlayerDir.PVP.PVPStuff();
            // The social manager gets this game's social type, the cloud save file name and two
            // debug flags; it also supplies the user object that can request saves in
            // UpdateGamePlayer.
            socialmanager = new BrasaVel.SocialManagerMain(
            true,
            MainVariables.ThisGame,
            DebugFlags.UsePixBox,
                MainVariables.CloudSaveFile,
                DebugFlags.HasFriendsList
                );
           
            dailydata = new PlayerDir.Dly.DLYData(this);
            challengestats = new PlayerDir.Challenges.ChallengeStats();
            eventuser = new Events.PlayerDir.EventUser();
        }

        /// <summary>
        /// Calls CheckStats with this player before every return, so callers always get hero info
        /// checked against the current state.
        /// </summary>
        public PlayerDir.Mnstr.HeroInfo GetHeroInfo()
        {
            heroinfo.CheckStats(this);
            return heroinfo;
        }

        /// <summary>
        /// Per-frame update: engine player first, then the input map using that player's generic
        /// input, then mouse, social and live stats. After that it saves if either the IAP manager
        /// or the social user flagged a save. Both flags are cleared after the call, even when
        /// SaveThisPlayer returns without writing anything.
        /// </summary>
        public void UpdateGamePlayer(float DeltaTime)
        {
            player.UpdatePlayer(DeltaTime);
            inputmap.UpdateInputMap(player.genericinput,DeltaTime,this,userkeybindings);
            mousepositionhandler.UpdateMousePositionHandler(this, DeltaTime);
            socialmanager.UpdateSocialManager();
            livestats.UpdateLiveStats(DeltaTime, iapuser ,this);
            bool StillNeedToSave = SpringIAPManager.Instance.GetWaitingToSave();

            bool needstosave2 = socialmanager.GetUser().GetThisUserWantsToSave();

            if (StillNeedToSave || needstosave2)
            {
                SaveThisPlayer();
                SpringIAPManager.Instance.SetWaitingToSave(false);
                socialmanager.GetUser().ThisUserWantsToSave = false;
            }
        }

        /// <summary>
        /// Used when no save is loaded: registers this game's social type on the user, passing a
        /// newly generated GUID string together with two empty strings and false.
        /// </summary>
        public void InitialzePlayerOnNotLoading()
        {
            socialmanager.GetUser().AddSocialType(MainVariables.ThisGame,"", System.Guid.NewGuid().ToString(),"",false);

        }
        /// <summary>
        /// Forwards the post-draw step to the social manager, which needs the graphics device.
        /// </summary>
        public void UpdateAfterbaeeDraw(GraphicsDevice graphicsDevice)
        {
            socialmanager.UpdateAfterBaseDraw(graphicsDevice);
        }

        /// <summary>
        /// Parses a cloud save string into a reader and loads it as the main save. Future-version
        /// blocking is on, so a save newer than Game1.VersionNumber is refused.
        /// </summary>
        public void LoadThisPlayerFromCloudSave(string SaveString)
        {
            GalvoVio.Reader reader = new GalvoVio.Reader();

            reader.FromString(SaveString);

            LoadThisPlayer(false,reader,true);
        }

        /// <summary>
        /// Returns false when loading is disabled, when the save is refused for its version, or
        /// when it is too old. Otherwise it returns whether the chosen file (main or backup) exists
        /// on disk. This holds even when a cloud reader supplied the data.
        /// </summary>
        public bool LoadThisPlayer(bool LoadBackUp = false, GalvoVio.Reader cloudreader = null, bool BlockLoadinNewerVersion = false)
        {
            bool BackUpLoadAttampted = false;

            if (DebugFlags.LoadGame)
            {
                string FileName = FileNameForSave;
                if (LoadBackUp)
                {
                    FileName = GalvoVio.Reader.GetBackupFileName(FileName);
                }
                if (GalvoVio.Reader.DoesFileExist(FileName, null)) 
                {
                    BackUpLoadAttampted = true;
                }
                // The file reader is always constructed; a non-null cloudreader then replaces it,
                // and the file is not read.
                GalvoVio.Reader reader = new GalvoVio.Reader(FileName, FlagSettings.SaveIsEncrypted);

                if (cloudreader != null)
                {
                    reader = cloudreader;
                }

                int SaveVersion = 0;
                // The version comes first because SaveThisPlayer writes Game1.VersionNumber first.
                // Every later section and migration depends on it.
                reader.ReadInt("i", ref SaveVersion);

                // Refusal only applies when BlockLoadinNewerVersion is true. On the splash screen
                // it records a flag for later; otherwise it raises the future-save alert. In both
                // cases nothing after the version is read.
                if (BlockLoadinNewerVersion && SaveVersion > Game1.VersionNumber)
                {
                    if (Game1.gamestate == GAMESTATE.SplashScreen)
                    {
                        PlayerDir.PlayerLiveStats.TriedToLoadFutrueSaveFromDisc = true;
                    }
                    else
                    {
                        TRC_Helper.TRC_Main.CreateAlert(TRC_Helper.MessageRenderer.Alert.AlertType.SaveVersionFromFuture);
                    }
                    return false;
                }
                else if (SaveVersion < 7)  //<7 for main release
                {
                    stats.BetaP = true;
                    return false;
                }
                // The read order from here on mirrors the write order in SaveThisPlayer exactly; a
                // section added to one must be added to the other at the same position.
                reader.ReadFloat("i", ref Audio.MusicManager.MusicVol);
                MediaPlayer.Volume = Audio.MusicManager.MusicVol;

                reader.ReadFloat("i", ref Audio.SoundEffectsManager.SFXVolume);

                playerbehaviour = new PlayerDir.PlayerBehaviour(reader);
                socialmanager.LoadSocialManager(reader, false);

                // One-off migration for saves before version 65: drops the arena and friend-battle
                // parties, scrubs all parties and requests the friends list on login. Version 65
                // itself skips this.
                if (SaveVersion < 65)
                {
                    socialmanager.GetUser().Partylists.RemoveParty(Spring.Comms.PartyType.Arena);
                    socialmanager.GetUser().Partylists.RemoveParty(Spring.Comms.PartyType.FriendBattle);
                    socialmanager.GetUser().ScrubAllParties();
                    BrasaVel.SocialManagerMain.WaitingToGetFriendsListOnLogin = true;
                }

                // Before version 53 the purchase data used the IAPUser format; from 53 on it is
                // read through the V2 manager. Version 53 therefore reads V2 here but still gets a
                // default FriendMonsterInfo below, since that needs more than 53.
                if (SaveVersion < 53)
                {
                    iapuser.LoadIAPUser(reader);
                }
                else
                {
                    SpringIAPManager.Instance.LoadSpringIAPManagerV2(reader, iapuser);
                }
                stats = new PlayerDir.PStats(reader, SaveVersion);
                cardCollection = new PlayerDir.Deck.CardCollection(reader, SaveVersion);
                petmonsters = new PlayerDir.Mnstr.PetMonsters(reader, SaveVersion);
                homelayout = new PlayerDir.HomeLayout(reader, SaveVersion);
                tracking = new PlayerDir.PlayerTracking(reader, SaveVersion);
                // The time manager is replaced on every load; stored time is read only for
                // versions above 1.
                Game1.timemanager = new GalvoVio.Time.DateTimeManager();
                if (SaveVersion > 1)
                {
                    Game1.timemanager.LoadTime(reader);
                }
                if (SaveVersion > 10)
                {
                    trackerinfo = new PlayerDir.Tracker.TrackerInfo(reader);
                }
                else
                {
                    trackerinfo = new PlayerDir.Tracker.TrackerInfo();
                }
                // Versions 15 to 36 read PvP data and then discard it for a fresh default; for
                // example, version 20 reads and replaces it. Only version 37 and above keep the
                // loaded PvP data.
                if (SaveVersion > 14)
                {
                    pvpstuff = new PlayerDir.PVP.PVPStuff(reader, SaveVersion);
                    if (SaveVersion < 37)
                    {
                        pvpstuff = new PlayerDir.PVP.PVPStuff();
                    }
                }
                else
                {
                    pvpstuff = new PlayerDir.PVP.PVPStuff();
                }

                if (SaveVersion > 20)
                {
                    offers = new PlayerDir.Ofr.Offers(reader, SaveVersion);
                    even = new PlayerDir.ev.Evn(reader,SaveVersion);
                }
                else
                {
                    even = new PlayerDir.ev.Evn();
                    offers = new PlayerDir.Ofr.Offers();
                }

                // A loaded daily record is checked at once with CheckNewDaily; saves at version 32
                // or below get a new one built from this player.
                if (SaveVersion > 32)
                {
                    dailydata = new PlayerDir.Dly.DLYData(reader);
                    dailydata.CheckNewDaily(this);
                  
                }
                else
                {
                    dailydata = new PlayerDir.Dly.DLYData(this);
                }

                if (SaveVersion > 48)
                {
                    challengestats = new PlayerDir.Challenges.ChallengeStats(reader);
                }
                else
                {
                    challengestats = new PlayerDir.Challenges.ChallengeStats();
                }

                if (SaveVersion > 53)
                {
                    friendmonsterinfo = new PlayerDir.FriendMonsters.FriendMonsterInfo(reader);
                }
                else
                {
                    friendmonsterinfo = new PlayerDir.FriendMonsters.FriendMonsterInfo();
                }

                // Version 65 is not above 65, so it loads a default EventUser even though it also
                // skipped the party migration.
                if (SaveVersion > 65)
                {
                    eventuser = new Events.PlayerDir.EventUser(reader);
                }
                else
                {
                    eventuser = new Events.PlayerDir.EventUser();
                }
                // These checks run only after every section is loaded, because they take the whole
                // player.
                homelayout.CheckMonstersAfterLoad(this);
                stats.CheckUnlockedTowers(this);
                // For saves before version 40, the dump sends analytics events and then calls
                // SaveThisPlayer. That write happens before the pet-count migration and the
                // achievement check below.
                if (SaveVersion < 40)
                {
                    DoAnnalyticsProgressDump();
                }
                // For saves before version 48, adds every positive pet status to the lifetime
                // caught count: statuses {2, 0, -1, 3} add 5.
                if (SaveVersion < 48)
                {
                    for (int i = 0; i < petmonsters.PetStatus.Length; i++)
                    {
                        if (petmonsters.PetStatus[i] > 0)
                        {
                            stats.TotalMonsersEverCaught += petmonsters.PetStatus[i];
                        }
                    }
                }
                Utils.AchievementSetUp.CheckAchievementLoadedOK(socialmanager);
                if (DebugFlags.IsPremiumPCVersion == false)
                {
                    int Gs = cardCollection.GetGolds();
                    // Non-premium builds jump straight to the HackSetUp state when GetPC(false)
                    // exceeds 70000, or when golds exceed 300 with fewer than 300 app launches.
                    // This only happens if fewer than 2 completed transactions exist. For example,
                    // 301 golds, 299 launches and 1 transaction trigger the switch.
                    if (stats.GetPC(false) > 70000 || ( Gs >300 && playerbehaviour.TotalTimesAppLaunched < 300))
                    {
                        if (iapuser.CompletedTransactions.entries.Count < 2) //even a sale could have 2
                        {
                            Game1.SetNextGameState(GAMESTATE.HackSetUp);
                            Game1.ForceSwitchToNextGameState = true;
                        }
                    }
                    
                }
            }

            return BackUpLoadAttampted;

        }

        /// <summary>
        /// For the first two dungeons it replays one analytics event per reputation level from 0 up
        /// to and including the current level. The first argument is 0 for the first dungeon and 1
        /// for the second. Indexes 4, 9, 14 and so on (i % 5 == 4) report BeatBoss and the rest
        /// report ReputationUp; level 5 sends ReputationUp for 0 to 3 and 5, and BeatBoss for 4.
        /// </summary>
        private void DoAnnalyticsProgressDump()
        {
            int CurrentRepLevel = stats.GetReputationLevel(true, DungeonTiles.DungeonName._01_TheImpossibleTower);

            for (int i = 0; i < CurrentRepLevel + 1; i++)
            {
                if (i % 5 == 4)
                {
                    AnnalyticsEvents.BeatBoss(0,this, i);
                }
                else
                {
                    AnnalyticsEvents.ReputationUp(0, this, i);
                }
            }
            CurrentRepLevel = stats.GetReputationLevel(true, DungeonTiles.DungeonName._02_TheUnderGarden);
            for (int i = 0; i < CurrentRepLevel + 1; i++)
            {
                if (i % 5 == 4)
                {
                    AnnalyticsEvents.BeatBoss(1,this, i);
                }
                else
                {
                    AnnalyticsEvents.ReputationUp(1,this, i);
                }
            }
            SaveThisPlayer();
        }

        /// <summary>
        /// Writes the full save to the main or backup file, or returns it as a string when
        /// GetAsString is true. On premium PC builds where the FirstUpUnlock tutorial is
        /// incomplete, nothing is written: a string request throws and a file request returns an
        /// empty string. An empty string is also returned when saving is disabled or blocked, even
        /// for a string request.
        /// </summary>
        public string SaveThisPlayer(bool GetAsString = false, bool SaveAsBackUp = false)
        {
            if (DebugFlags.IsPremiumPCVersion && PlayerDir.PStats.TutorialsComplete[(int)TutorialType.FirstUpUnlock] == false)
            {
                if(GetAsString)
                {
                    throw (new System.Exception("CONNOT CLOUD SAVE"));
                }
                return "";
            }

            if (DebugFlags.SaveGame && FeatureFlags.SaveBlocked == false)
            {
                string FileName = FileNameForSave;
                if (SaveAsBackUp)
                {
                    FileName = GalvoVio.Reader.GetBackupFileName(FileName);
                }

                GalvoVio.Writer writer = new GalvoVio.Writer(FileName, FlagSettings.SaveIsEncrypted);

                // The version goes first so LoadThisPlayer can gate every later section on it.
                writer.Write("i", Game1.VersionNumber);

                writer.WriteFloat("i", Audio.MusicManager.MusicVol);

                writer.WriteFloat("i", Audio.SoundEffectsManager.SFXVolume);

                playerbehaviour.SavePlayerbehaviour(writer);
                socialmanager.SaveSocialManager(writer);
                SpringIAPManager.Instance.SaveSpringIAPManagerV2(writer, iapuser);
                stats.SavePlayerStats(writer);
                cardCollection.SaveCardCollection(writer);
                petmonsters.SavePetMonsters(writer);
                homelayout.SaveHomeLayout(writer);
                tracking.SavePlayerTracking(writer);
                Game1.timemanager.SaveTime(writer);
                trackerinfo.SaveTrackerInfo(writer);
                pvpstuff.SavePVPStuff(writer);
                offers.SaveOffers(writer,this);
                even.SaveEvn(writer);
                dailydata.SaveDLYData(writer);
                challengestats.SaveChallengeStats(writer);
                friendmonsterinfo.SaveFriendMonsterInfo(writer);
                eventuser.SaveEventUser(writer);
                if (GetAsString)
                {
                    // In string mode the prepared data is returned before Close is reached.
                    return writer.PrepareAndGetDataToWrite();
                }
                writer.Close();
            }

			return "";
        }
    }
}
