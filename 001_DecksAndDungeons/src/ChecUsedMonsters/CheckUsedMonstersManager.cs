using System;
using System.Collections.Generic;
using System.Linq;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Clan.Text;
using DecksAndDungeons.Clan.RewardClaim;

using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using BattlePassDisplay = DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.GenericUI.TopBarUI;

namespace DecksAndDungeons.ChecUsedMonsters
{
    class CheckMyRecords
    {
        SimpleTextBox textbox;
        TextButton textbutton;
        CloseButton close;
        bool Waiting;
        public bool WillSHowKeys;
        public CheckMyRecords(Player player)
        {
            DoRequest(player);
        }

        void DoRequest(Player player)
        {
            bool AreyouOnline;
            bool servercode;
            Server.SeverQueue.ServerRequestManager.GetSharedMonsterRecord(player, out AreyouOnline, out servercode);
            if (AreyouOnline || servercode)
            {
                textbox = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(741), 500, true, 3);
                textbox.Location = new Microsoft.Xna.Framework.Vector2(GalvoVio.Definitions.OriginalWidth / 2, 300);
                MakeRetry();
            }
            else
            {
                textbox = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(1296),500, true, 3);
                Waiting = true;
                textbox.Location = new Microsoft.Xna.Framework.Vector2(GalvoVio.Definitions.OriginalWidth / 2, 300);
            }
        }

        void MakeRetry()
        {
            close = new CloseButton();
            textbutton = new TextButton(GalvoVio.Localization.Localization.GetText(67), 150);
            textbutton.vLocation = new Microsoft.Xna.Framework.Vector2(GalvoVio.Definitions.OriginalWidth / 2, 600);
        }

        public bool UpdateCheckMyRecords(Player player, float DeltaTime)
        {
            if (textbutton != null && textbox.lerpontoscreen.Value == 0&&textbutton.UpdateTextButton(player, Microsoft.Xna.Framework.Vector2.Zero, DeltaTime))
            {
                textbutton = null;
                DoRequest(player);
            }
#if !SAMSUNG
            if (close != null)
            {
                bool clicked = close.UpdateCloseButton(Microsoft.Xna.Framework.Vector2.Zero, player);
                if (clicked)
                {
                    return true;
                }
            }
#endif
            if(Waiting)
            if (player.pvpstuff.GetSharedMonsterRecordsResult != DecksAndDungeons.DataBinding.GameData.DecksServerResponseType.Type_None)
            {
                Waiting = false;
                if (player.pvpstuff.GetSharedMonsterRecordsResult == DecksAndDungeons.DataBinding.GameData.DecksServerResponseType.Success)
                {
                    if (player.livestats.sharedmonsterhistory.Count == 0)
                        {
                            close = new CloseButton();
                            textbox = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(1293), 500, true, 3);
                            textbox.Location = new Microsoft.Xna.Framework.Vector2(GalvoVio.Definitions.OriginalWidth / 2, 350);
                            
                        }
                    else
                        {
                            close = new CloseButton();
                            textbox = new SimpleTextBox(string.Format( GalvoVio.Localization.Localization.GetText(1294), player.livestats.sharedmonsterhistory.Count), 500, true, 3);
                            textbox.Location = new Microsoft.Xna.Framework.Vector2(GalvoVio.Definitions.OriginalWidth / 2, 350);
                            WillSHowKeys = true;
                        
                    }
                }
                else
                {
                    textbox = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(1295), 500, true, 3);
                    textbox.Location = new Microsoft.Xna.Framework.Vector2(GalvoVio.Definitions.OriginalWidth / 2, 190);
                    MakeRetry();
                }
            }


            if (textbox != null)
            {
                textbox.UpdateSimpleTextBox(DeltaTime, player);
            }
#if !SAMSUNG
            if (close != null)
            {
                bool clicked = close.UpdateCloseButton(Microsoft.Xna.Framework.Vector2.Zero, player);
                if (clicked)
                {
                    return true;
                }
            }
#endif
            return false;
        }

        public void DrawCheckMyRecords()
        {
          
            textbox.DrawSimpleTextBox();
            if (close != null)
            {
                close.DrawCloseButton(new Microsoft.Xna.Framework.Vector2(textbox.lerpontoscreen.Value* 1000, 0));
            }
            if (textbutton != null)
            {
                textbutton.DrawTextButton(new Microsoft.Xna.Framework.Vector2(textbox.lerpontoscreen.Value * 1000, 0));
            }
             
        }
    }



    class CheckUsedMonstersManager
    {
        BGImage bgimage;
        CloseButton close;
        ScreenHeading screenheading;
        SimpleTextBox textbox;
        ScreenHeading screener;
        UploadResult uploadnow;
        RewardKeyGet rewardkeyget;
        ScreenState state;

        CheckMyRecords checkmyrecords;
        bool LocalWin;
        GiveKeys givekeys;
        CurrencyDisplay MonsterTokensTop;


        public CheckUsedMonstersManager(Player player)
        {
            bgimage = new BGImage();
            screener = new GenericUI.ScreenHeading(GalvoVio.Localization.Localization.GetText(1301), 256, false);
            LocalWin = player.livestats.friendmonster.WasWin;
            uploadnow = new UploadResult(player);
            state = ScreenState.WaitingToUpload;
            MonsterTokensTop = new CurrencyDisplay(BattlePassDisplay.RewardType.MonsterKey,false);
            MonsterTokensTop.Location.X = 800;
        }

        public void UpdateCheckUsedMonstersManager(float DeltaTime, Player player)
        {
            MonsterTokensTop.UpdateCurrencyDisplay(DeltaTime, player);
            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);
            if (state == ScreenState.WaitingToUpload)
            {
                if (uploadnow.UpdateUploadResult(DeltaTime, player))
                {
                    uploadnow = null;
                    state = ScreenState.RewardKeyGetForWin;
                    rewardkeyget = new RewardKeyGet(LocalWin, player);
                }
            }

            if (state == ScreenState.RewardKeyGetForWin)
            {
                if (rewardkeyget.UpdateRewardKeyGet(DeltaTime, player))
                {

                    rewardkeyget = null;
                    state = ScreenState.CheckingMyRescords;
                    checkmyrecords = new CheckMyRecords(player);
                }
            }

            if (state == ScreenState.CheckingMyRescords)
            {
                if (checkmyrecords.UpdateCheckMyRecords(player, DeltaTime))
                {
                    if (checkmyrecords.WillSHowKeys)
                    {
                        state = ScreenState.GiveKeys;
                        givekeys = new GiveKeys(player);
                    }
                    else
                    {
                        player.livestats.friendmonster = null;
                        player.livestats.sharedmonsterhistory = new List<Server.SeverQueue.SharedMonsterRecord.PlayHistory>();
                        Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                        Game1.screenfade.BeginFade(true);
                    }

                }
            }

            if (state == ScreenState.GiveKeys)
            {
                if (givekeys.UpdateGiveKeys(DeltaTime, player))
                {
                    player.livestats.friendmonster = null;
                    player.livestats.sharedmonsterhistory = new List<Server.SeverQueue.SharedMonsterRecord.PlayHistory>();
                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                    Game1.screenfade.BeginFade(true);
                }
            }


        }

        public void DrawCheckUsedMonstersManager()
        {
            bgimage.DrawBGImage();
           

            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Microsoft.Xna.Framework.Vector2.Zero, AssetContainer.pointspritebatch05, 0.6f, ScaleMult: 1);
            screener.DrawScreenHeading(new Microsoft.Xna.Framework.Vector2(250, 80));

            if (state == ScreenState.WaitingToUpload)
            {
                uploadnow.DrawUploadResult();
            }
            if (state == ScreenState.RewardKeyGetForWin)
            {
                rewardkeyget.DrawRewardKeyGet();
            }
            if (state == ScreenState.CheckingMyRescords)
            {
                checkmyrecords.DrawCheckMyRecords();
            }
            if (state == ScreenState.GiveKeys)
            {
                givekeys.DrawGiveKeys();
            }
            MonsterTokensTop.DrawCurrencyDisplay();
        }



    }
}
