/*
 * Three pop-up screens for monster keys, plus a key sprite that they share. GiveKeys lists every
 * entry in the player's shared monster history, calls GiveMonkey with the entry count and saves
 * the player in its constructor, then slides in and lets the list be dragged when it is taller
 * than the view. RewardKeyGet grants one key and saves on a local win, or shows a faded key with a
 * close button otherwise. UploadResult sends the friend's monster record through
 * ServerRequestManager, polls pvpstuff for the answer and offers a retry when that fails. Each
 * Update method returns true when its screen should close, and each Draw reads the lerp values
 * that Update advances.
 */
using GalvoVio;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Server.SeverQueue;
using GalvoVio.Localization;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.ChecUsedMonsters
{
    /// <summary>
    /// Summary screen that awards one key per shared monster record. The award and save happen in
    /// the constructor, so constructing it twice awards twice.
    /// </summary>
    class GiveKeys
    {
        private int KeyIndex;
        private SimpleTextHandler textbox;
        private CloseButton close;
        private MonsterKeyRend keeey;
        private TextButton OKB;
        private LerpHandler_Float lerper;
        private Vector2 DragOffset;
        /// <summary>
        /// Lower drag limit for the text: either zero, meaning no scrolling, or a negative offset
        /// derived in the constructor.
        /// </summary>
        private float Min;

        public GiveKeys(Player player)
        {
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(false, 1f, 0f, 3f, false);

            this.OKB = new TextButton(Localization.GetText(199), 150f);
            this.OKB.vLocation = new Vector2(900f, 700f);

            this.keeey = new MonsterKeyRend(true);
            this.keeey.vLocation = new Vector2(750f, 350f);

            // The header gets the record count, then a fixed line, then one entry per record using
            // text 1298 for a win and 1299 otherwise. With no records only the header and fixed
            // line appear, and GiveMonkey receives 0.
            string MainText = string.Format(Localization.GetText(1297), player.livestats.sharedmonsterhistory.Count);
            MainText += "~" + Localization.GetText(1300);
            for (int i = 0; i < player.livestats.sharedmonsterhistory.Count; i++)
            {
                MainText += "~";
                string Name = player.livestats.sharedmonsterhistory[i].DisplayName;

                if (player.livestats.sharedmonsterhistory[i].WasWin)
                {
                    MainText += string.Format(Localization.GetText(1298), Name);
                }
                else
                {
                    MainText += string.Format(Localization.GetText(1299), Name);
                }
            }

            // Keys are granted and saved before anything is shown, so leaving the screen early
            // does not undo the award.
            player.stats.GiveMonkey(player.livestats.sharedmonsterhistory.Count);
            player.SaveThisPlayer(false, false);
            this.textbox = new SimpleTextHandler(MainText, false, 0.6f, 3f);
            this.textbox.Location = new Vector2(512f, 350f);

            // Measured after the whole text is built, so the height includes every record.
            this.Min = this.textbox.GetHeightOfParagraph();
            this.textbox.paragraph.linemaker.SetAllColours(ColourData.Gold);

            // Min becomes how far the text overflows 750 units, negated for use as the drag bound.
            // For example, a height of 1000 gives 250, then -250, so the drag range passed below
            // is -250 to 0; a height of 600 gives -150, which is clamped to 0 and turns dragging
            // off.
            this.Min -= 750f;

            if (this.Min > 0)
            {
                this.Min *= -1;
            }
            else
            {
                this.Min = 0;
            }
        }

        public bool UpdateGiveKeys(float DeltaTime, Player player)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);
            this.keeey.UpdateMonsterKeyRend(DeltaTime);

            this.textbox.UpdateSimpleTextHandler(DeltaTime);

            if (this.Min != 0)
            {
                // The spring drag returns a change that is added to DragOffset.Y, with Min and 0
                // passed as its limits. Skipping the call when Min is 0 keeps short text fixed in
                // place.
                this.DragOffset.Y += GalvoVio.SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 100f, this.Min, 0f, this.DragOffset.Y, true);
            }

            // Buttons ignore input until the slide-in lerp is exactly 0, so the screen cannot be
            // dismissed mid-animation.
            if (this.OKB != null && this.lerper.Value == 0 && this.OKB.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0))
            {
                return true;
            }

            if (this.close != null && this.lerper.Value == 0 && this.close.UpdateCloseButton(Vector2.Zero, player))
            {
                return true;
            }
          
            return false;
        }
        
        public void DrawGiveKeys()
        {
          
            // The text slides in from the left through the negative lerp offset, while the key and
            // buttons come from the right. The drag offset and the fixed (-450, -200) shift move
            // only the text.
            this.textbox.DrawSimpleTextHandler(new Vector2(this.lerper.Value * -1000f, 0f) + this.DragOffset + new Vector2(-450f, -200f), 1f, true);
            this.keeey.DrawMonsterKeyRend(new Vector2(this.lerper.Value * 1000f, 0f));
            if (this.OKB != null)
            {
                this.OKB.DrawTextButton(new Vector2(this.lerper.Value * 1000f, 0f), 1f);
            }

            if (this.close != null)
            {
                this.close.DrawCloseButton(new Vector2(this.lerper.Value * 1000f, 0f), 1f);
            }
        }
    }
    /// <summary>
    /// Key sprite drawn from the card sheet, optionally with an Epic-rarity spinning effect behind
    /// it.
    /// </summary>
    class MonsterKeyRend : GameObject
    {
        
        SpinnyStuff spinthing;
        public MonsterKeyRend(bool HasGlow = true)
        {
            // Source rectangle of the key on AssetContainer.CardSheet.
            DrawRect = new Rectangle(130, 130, 128, 129);
            if (HasGlow)
            {
                this.spinthing = new SpinnyStuff(RarityType.Epic, true, true);
                this.spinthing.StartFlip();
            }
        }

        public void UpdateMonsterKeyRend(float DeltaTime)
        {
            if (this.spinthing != null)
            {
                this.spinthing.UpdateSpinnySTuff(DeltaTime);
            }
        }

        /// <summary>
        /// ForceTopBatch puts both the glow and the key on pointspritebatch05. Otherwise the glow
        /// goes to pointBlendBatch02 and the key to pointspritebatch03.
        /// </summary>
        public void DrawMonsterKeyRend(Vector2 Offset, bool ForceTopBatch = false)
        {
            if (this.spinthing != null)
            {
                if (ForceTopBatch)
                {
                    this.spinthing.DrawSpinnySTuff(this.vLocation, 0.4f, AssetContainer.pointspritebatch05, 7f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y);
                }
                else
                {
                    this.spinthing.DrawSpinnySTuff(this.vLocation, 0.4f, AssetContainer.pointBlendBatch02, 7f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y);
                }
            }

            this.SetDrawOriginToCentre();
            // Scale is reassigned on every draw from the screen ratio, so any scale set by a
            // caller beforehand is replaced.
            this.scale = 2.5f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y;
            if (ForceTopBatch)
            {
                this.Draw(AssetContainer.pointspritebatch05, AssetContainer.CardSheet, Offset);
            }
            else
            {
                this.Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet, Offset);
            }
           
        }

    }
    /// <summary>
    /// Post-match screen that awards one key on a local win and otherwise only explains the
    /// outcome.
    /// </summary>
    class RewardKeyGet
    {
        private SimpleTextBox textbox;
        private CloseButton close;
        private TextButton buttn;
        private MonsterKeyRend keeey;
        private LerpHandler_Float lerper;

        public RewardKeyGet(bool LocalWin, Player player)
        {
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, 1f, 0f, 3f, false);

            if (LocalWin)
            {
                this.textbox = new SimpleTextBox(Localization.GetText(1302), 600f, true, 3f, true);
                this.textbox.Location = new Vector2(512f, 190f);

                this.keeey = new MonsterKeyRend();
                this.keeey.scale = 3f;
                this.keeey.vLocation = new Vector2(512f, 300f);

                // Only the winning branch calls GiveMonkey, saves the player and creates buttn.
                player.stats.GiveMonkey(1);
                player.SaveThisPlayer(false, false);
                this.buttn = new TextButton(Localization.GetText(199), 150f);
                this.buttn.vLocation = new Vector2(512, 650);
            }
            else
            {
                this.textbox = new SimpleTextBox(Localization.GetText(1303), 800f, true, 3f, true);
                this.textbox.Location = new Vector2(512f, 190f);

                // The losing branch shows the key without glow at 0.2 alpha and has no buttn, so
                // the close button created below is its only way out.
                this.keeey = new MonsterKeyRend(false);
                this.keeey.scale = 3f;
                this.keeey.SetAlpha(0.2f);
                this.keeey.vLocation = new Vector2(512f, 300f);
            }

            this.close = new CloseButton();

        }

        public bool UpdateRewardKeyGet(float DeltaTime, Player player)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);
            this.textbox.UpdateSimpleTextBox(DeltaTime, player);

            if (this.keeey != null)
            {
                this.keeey.UpdateMonsterKeyRend(DeltaTime);
            }

            // Input waits until the text box has finished sliding on. buttn takes priority, and
            // close is checked only when there is no buttn.
            if (this.textbox.lerpontoscreen.Value == 0)
            {
                if (this.buttn != null)
                {
                    if (this.buttn.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0))
                    {
                        return true;
                    }
                }
                else if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    return true;
                }

            }



            return false;
        }

        public void DrawRewardKeyGet()
        {
            this.textbox.DrawSimpleTextBox(Vector2.Zero);
            if (this.keeey != null)
            {
                // Y is forced to 440 on each draw, replacing the 300 set in the constructor.
                this.keeey.vLocation.Y = 440;
                this.keeey.DrawMonsterKeyRend(new Vector2(this.lerper.Value * 1024f, 0f));
            }

            if (this.buttn != null)
            {
                this.buttn.DrawTextButton(new Vector2(this.textbox.lerpontoscreen.Value * 1024f, 0f), 1f);
            }
            else
            {
                this.close.DrawCloseButton(new Vector2(this.textbox.lerpontoscreen.Value * 1024f, 0f), 1f);
            }
        }

    }

    /// <summary>
    /// Sends the friend's monster record through ServerRequestManager and waits for the upload
    /// result, offering a retry when the send reports Meed or Cheat or the upload does not succeed.
    /// </summary>
    class UploadResult
    {

        private SimpleTextBox textbox;
        private bool NoMonster;
        private CloseButton close;
        private TextButton textbutton;
        private bool IsWaiting;


        /// <summary>
        /// With no friendmonster nothing is sent, and NoMonster makes the first update close the
        /// screen. When UsedFriendsMonster sets Meed or Cheat, the failure text with close and
        /// retry buttons replaces the sending text; otherwise the screen waits for a reply.
        /// </summary>
        public UploadResult(Player player)
        {
            textbox = new SimpleTextBox(Localization.GetText(1304), 500, true, 3, true);
            textbox.Location = new Vector2(512f, 300f);


            if (player.livestats.friendmonster != null)
            {
                bool Meed, Cheat;
                ServerRequestManager.UsedFriendsMonster(player, player.livestats.friendmonster.PIXID, player.livestats.friendmonster.WasWin, out Meed, out Cheat);

                if (Meed || Cheat)
                {
                    this.textbox = new SimpleTextBox(Localization.GetText(128), 500, true, 3, true);
                    this.textbox.Location = new Vector2(512f, 300f);
                    this.close = new CloseButton();
                    this.textbutton = new TextButton(Localization.GetText(67), 150);
                    this.textbutton.vLocation = new Vector2(512, 600);
                }
                else
                {
                    this.IsWaiting = true;
                }
            }
            else
            {
                this.NoMonster = true;
            }

        }

        public bool UpdateUploadResult(float DeltaTime, Player player)
        {




            // Returns before touching the text box or pvpstuff, so no server result is read for
            // this case.
            if (this.NoMonster)
            {
                return true;
            }


            this.textbox.UpdateSimpleTextBox(DeltaTime, player);

            // Type_None means no answer yet, so the screen keeps waiting until pvpstuff holds a result.
            if (this.IsWaiting && player.pvpstuff.UploadSharedMonsterRecordsResult != DecksServerResponseType.Type_None)
            {
                this.IsWaiting = false;


                if (player.pvpstuff.UploadSharedMonsterRecordsResult == DecksServerResponseType.Success)
                {
                    // Clearing friendmonster only on Success keeps the record available for the retry
                    // path. This is also why friendmonster is still set when the retry button
                    // below reads it.
                    player.livestats.friendmonster = null;
                    return true;

                }
                else
                {
                    // Any answer other than Success shows the same failure text and buttons as a
                    // Meed or Cheat send.
                    this.textbox = new SimpleTextBox(Localization.GetText(128), 500, true, 3, true);
                    this.textbox.Location = new Vector2(512f, 300f);
                    this.close = new CloseButton();
                    this.textbutton = new TextButton(Localization.GetText(67), 150);
                    this.textbutton.vLocation = new Vector2(512, 600);
                }

            }



            // Retry resends the same record. It restores the sending text and drops both buttons,
            // then either rebuilds them if the send again reports Meed or Cheat, or goes back to
            // waiting.
            if (this.textbutton != null && this.textbox.lerpontoscreen.Value == 0 && this.textbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0))
            {
                this.textbox = new SimpleTextBox(Localization.GetText(1304), 500, true, 3, true);
                this.textbox.Location = new Vector2(512f, 300f);

                bool Meed, Cheat;
                ServerRequestManager.UsedFriendsMonster(player, player.livestats.friendmonster.PIXID, player.livestats.friendmonster.WasWin, out Meed, out Cheat);
                this.textbutton = null;
                this.close = null;


                if (Meed || Cheat)
                {
                    this.textbox = new SimpleTextBox(Localization.GetText(128), 500, true, 3, true);
                    this.textbox.Location = new Vector2(512f, 300f);
                    this.close = new CloseButton();
                    this.textbutton = new TextButton(Localization.GetText(67), 150);
                    this.textbutton.vLocation = new Vector2(512, 600);
                }
                else
                {
                    this.IsWaiting = true;
                }
            }

            // On failure, close is the only exit. It returns true without clearing friendmonster.
            if (this.close != null && this.close.UpdateCloseButton(Vector2.Zero, player))
            {
                return true;
            }

            return false;
        }

        public void DrawUploadResult()
        {
            this.textbox.DrawSimpleTextBox(Vector2.Zero);

            if (this.close != null)
            {
                this.close.DrawCloseButton(new Vector2(this.textbox.lerpontoscreen.Value * 1000f, 0f), 1f);
            }

            if (this.textbutton != null)
            {
                this.textbutton.DrawTextButton(new Vector2(this.textbox.lerpontoscreen.Value * 1000f, 0f), 1f);
            }
        }
    }

}
