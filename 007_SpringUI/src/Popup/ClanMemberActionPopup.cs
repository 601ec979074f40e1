/*
 * Shows a prompt naming a clan member, with Promote, Kick and Cancel buttons, and stores the party
 * type, party ID and member details it is given. The popup starts in WAIT_ACTION with no action
 * chosen, and UpdatePopUp passes straight to the base update.
 */
using GalvoVio.Player;
using BrasaVel;
using Spring.Comms;
using Spring.UI.Localization;
using System;
namespace Spring.UI.Popup
{
    internal class ClanMemberActionPopup : PopupDialogBase
    {
        public ClanMemberActionPopup(PartyType type, string partyId, string memberId, string memberName) : base("", 512f, 384f)
        {
            this.PopupState = ClanMemberPopupState.WAIT_ACTION;
            this.Action = ClanMemberAction.NONE;
            this.type = type;
            this.partyId = partyId;
            this.memberId = memberId;
            this.memberName = memberName;
            // The localized prompt is formatted with the member name as its first argument.
            base.SetMessage(string.Format(TextDB.GetText(StringID.ClanActionPrompt), memberName));
            base.AddButton(TextDB.GetText(StringID.Promote), false);
            base.AddButton(TextDB.GetText(StringID.Kick), false);
            base.AddButton(TextDB.GetText(StringID.Cancel), true);
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
        }

        private ClanMemberPopupState PopupState;

        private ClanMemberAction Action;

        private PartyType type;

        private string partyId;

        private string memberId;

        private string memberName;
    }
}
