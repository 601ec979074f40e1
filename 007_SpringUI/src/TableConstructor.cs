/*
 * Builds the table widgets (DisplayContainer) for social and party screens: friend pickers,
 * display-name and clan-name selectors, clan info and summary panels, invite lists and
 * join-request lists. Most methods follow one sequence: create a container, add columns (fixed
 * percentages, then a -1 column for the remaining width), add a heading row keyed "HEADING", add
 * one row per entry, then call SetPositionsOnRotate before returning. The data comes from
 * UserData: party lists and their clan descriptors, connected players, social pairs and party
 * invites. Each data row carries a string key (a UID, a name or a party ID) alongside its cells.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.Friends;
using Spring.UI.Utils;
using Microsoft.Xna.Framework;
using Spring.UI.Cell;
using BrasaVel.User;
using Spring.UI.Colour;
using Spring.UI.Containers;
using Spring.UI.Localization;
using BrasaVel;
using BrasaVel.NameGenerator;
using BrasaVel.User.Invites;

namespace Spring.UI
{
	/// <summary>
	/// Stateless factory with no fields. Every method is static and returns a newly built
	/// container, so calls do not depend on each other or on call order.
	/// </summary>
	public class TableConstructor
	{
        

        /// <summary>
        /// Lists the supplied social pairs, leaving out anyone already in the party of the given
        /// type. widthPercent sizes the name column, and checkboxes add a second column that fills
        /// the rest. For example, five pairs with two already in the party give a heading plus
        /// three rows.
        /// </summary>
        public static DisplayContainer MakeAddFriendsList(float tableWidth, int widthPercent, string header, List<BrasaVel.SocialPair> socialPairs, TableColourData colourData, Rectangle pixelRect,  bool IncludeCheckBoxes, TextJustification justification, UserData user, PartyType filteroutplayersfromthisparty, Vector2 TopLeftOfDragZone, Vector2 DragZone)
        {
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, TopLeftOfDragZone, DragZone, true, Spring.UI.Localization.PixFont.UIAndroid);
            container.AddColoumn(widthPercent);
            // Every row built below adds a second cell only when this flag is set, so each row's
            // cell count matches the number of columns.
            if (IncludeCheckBoxes)
            {
                container.AddColoumn(-1, true);//-1 = take the rest of the space that is unclaimed
            }
            List<CellInfo> cells = new List<CellInfo>();
            cells.Add(new CellInfo(header, justification));
            if (IncludeCheckBoxes)
            {
                // The heading gets a blank second cell so that it has one cell per column, the
                // same as the data rows.
                cells.Add(new CellInfo(" ", justification));
            }
            container.AddRow_callAFterSettingUpColumns(cells, "HEADING",true,pixelRect);
            // With an empty list the loop is skipped, but the heading row is still added and the
            // table is still laid out.
            int LETNOTBECOUNT = socialPairs.Count;
            if (LETNOTBECOUNT > 0)
            {
                bool success = false;
                // The party is looked up once for the whole loop. If the lookup fails, success
                // stays false, no pair is filtered out and every pair gets a row.
                PartyList partyToNotList = user.Partylists.GetThisParty(filteroutplayersfromthisparty, out success);

                for (int i = 0; i < LETNOTBECOUNT; i++)
                {
                    bool AlreadyInParty = false;
                    if (success)
                    {
                        // Membership is matched on the pair's UID together with its social type,
                        // not on the display name.
                        if (partyToNotList.HasThisUser(socialPairs[i].UID, socialPairs[i].GetThisSocialtype(), user))
                        {
                            AlreadyInParty = true;
                        }
                    }

                    if (!AlreadyInParty)
                    {
                        cells = new List<CellInfo>();
                        cells.Add(new CellInfo(socialPairs[i].GetDisplayName(), justification));
                        if (IncludeCheckBoxes)
                        {
                            // Checkboxes start unchecked, so nobody is preselected in this list.
                            cells.Add(new CellInfo(false, CellType.CheckBox));
                        }

                        // Rows are keyed by the pair's UID, while the visible cell shows the
                        // display name.
                        container.AddRow_callAFterSettingUpColumns(cells, socialPairs[i].UID, false, pixelRect);
                    }
                }
            }

            // Called only after every row has been added, whether or not any data rows were added.
            container.SetPositionsOnRotate();
            return container;
        }

        /// <summary>
        /// Lists the members of the party of the given type, with an optional checkbox column. Each
        /// member is resolved to a connected-player entry to get a display name and a PIX UID. If
        /// the party lookup fails, the table has only its heading.
        /// </summary>
        public static DisplayContainer MakeFriendsList(float tableWidth, int widthPercentage, string header, UserData user, PartyType partyType, TableColourData colourData, Rectangle pixelRect, bool IncludeCheckBoxes, TextJustification justification, Vector2 TopLeftOfDragZone, Vector2 DragZone)
        {
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, TopLeftOfDragZone, DragZone, true,Spring.UI.Localization.PixFont.UIAndroid);
            container.AddColoumn(widthPercentage, false);//not filling to the left makes colour things load from the left
            if (IncludeCheckBoxes)
            {
                container.AddColoumn(-1, true); //take last colon added to the end of the row
            }

            // The row count is the party's member count, or 0 when the lookup failed, so the loop
            // never reads the party list after a failed lookup.
            int LETNOTBECOUNT;
            bool success = false;
            PartyList partyToNotList = user.Partylists.GetThisParty(partyType, out success);
            if (!success)
            {
                LETNOTBECOUNT = 0;
            }
            else
            {
                LETNOTBECOUNT = partyToNotList.partypeople.Count;
            }

            List<CellInfo> TempStorage = new List<CellInfo>();
            TempStorage.Add(new CellInfo(header, justification));
            if (IncludeCheckBoxes)
            {
                TempStorage.Add(new CellInfo(" ", justification));
            }
            container.AddRow_callAFterSettingUpColumns(TempStorage, "HEADING", true, pixelRect);//heading of the table

            if (LETNOTBECOUNT > 0)
            {
                for (int i = 0; i < LETNOTBECOUNT; i++)
                {
                    TempStorage = new List<CellInfo>();
                    // "NA" is the row key used when the member can't be resolved or has no PIX
                    // social pair, so several rows can share this key.
                    string UID = "NA";

                    // A null entry still produces a row with the text "ERROR", which keeps one row
                    // per party member.
                    ConnectedPlayer friend = partyToNotList.partypeople[i].GetRef_friendEntry(user);
                    if (friend != null)
                    {
                        TempStorage.Add(new CellInfo(friend.socialdata.PrimaryDisplayName, justification));
                        bool s;
                        // The visible name comes from PrimaryDisplayName, while the row key comes
                        // from the PIX social pair only when that lookup succeeds.
                        SocialPair temp = friend.socialdata.GetThisSocialPair(SocialType.PIX, out s);
                        if (s)
                        {
                            UID = temp.UID;
                        }
                    }
                    else
                    {
                        TempStorage.Add(new CellInfo("ERROR", justification));
                    }
                    if (IncludeCheckBoxes)
                    {
                        TempStorage.Add(new CellInfo(false, CellType.CheckBox));
                    }

                    container.AddRow_callAFterSettingUpColumns(TempStorage, UID,false, pixelRect);
                }
            }

            container.SetPositionsOnRotate();
            return container;
        }

        /// <summary>
        /// Offers display names to pick from. The primary name comes first. Names from linked
        /// networks follow, minus the excluded networks, case-insensitive duplicates and names of
        /// two characters or fewer. Generated names then pad the list up to namesToGenerateCount.
        /// For example, a primary name plus two network names make 3, so with the default of 20
        /// there are 17 generated names and 20 rows under the heading.
        /// </summary>
        public static DisplayContainer MakeDisplayNameSelector(float tableWidth, int widthPercentage, string header, UserData user, TableColourData tablecolourdata, Rectangle WhitePixelRect, TextJustification justification, Vector2 TopLeftOfDragZone, Vector2 DragZone, int namesToGenerateCount = 20)
        {
            List<SocialType> NetworkList = user.socialpaircontainer.GetAllAvaialbleSocials();
            List<string> Names = new List<string>();
            Names.Add(user.socialpaircontainer.PrimaryDisplayName);//add primary name
            for (int i = 0; i < NetworkList.Count; i++)
            {
                // Networks other than these five can contribute a name.
                if (NetworkList[i] != SocialType.Steam && NetworkList[i] != SocialType.Google &&
                    NetworkList[i] != SocialType.IOS_GAMECENTER && NetworkList[i] != SocialType.OK
                    && NetworkList[i]  != SocialType.XBOX)
                {
                    bool s;
                    // The success flag s is not checked before spair is used below.
                    SocialPair spair = user.socialpaircontainer.GetThisSocialPair(NetworkList[i],out s);
                    bool alreadyinthere = false;
                    // Compares against every name gathered so far, including the primary one,
                    // using CurrentCultureIgnoreCase, so "Sam" and "sam" count as the same name.
                    for(int j = 0; j < Names.Count;j++)
                    {
                        if(Names[j].Equals(spair.GetDisplayName(),StringComparison.CurrentCultureIgnoreCase))
                        {
                            alreadyinthere = true;
                        }
                    }

                    if (!alreadyinthere)
                    {
                        // Names of length 0 to 2 are dropped. For example, "Al" is skipped and
                        // "Ali" is kept.
                        if (spair.GetDisplayName().Length > 2)
                        {
                            Names.Add(spair.GetDisplayName());
                        }
                    }

                }                
            }
            

            // The parameter is reused as the number of names still to generate. If the list
            // already holds 22 names and 20 were requested, it becomes -2, the loop below doesn't
            // run, and all 22 names stay because the list is never trimmed.
            namesToGenerateCount = namesToGenerateCount - Names.Count;
            for (int i = 0; i < namesToGenerateCount; i++)
            {
                // Generated names come from the shared random source and are not checked against
                // the names already in the list.
                Names.Add(NameGeneratorData.GetAnyName(BrasaVel.SocialManagerMain.rnd));
            }

            DisplayContainer container = new DisplayContainer(tableWidth, tablecolourdata, TopLeftOfDragZone, DragZone, true,Spring.UI.Localization.PixFont.UIAndroid);
            container.AddColoumn(widthPercentage, false);
            // This selector always has a checkbox column, unlike the friend lists where it is
            // optional.
            container.AddColoumn(-1, true);
            List<CellInfo> TempStorage = new List<CellInfo>();
            TempStorage.Add(new CellInfo(header, justification));
            TempStorage.Add(new CellInfo(" ", justification));
            container.AddRow_callAFterSettingUpColumns(TempStorage, "HEADING", true,WhitePixelRect);

            for (int i = 0; i < Names.Count; i++)
            {
                TempStorage = new List<CellInfo>();
                TempStorage.Add(new CellInfo(Names[i], justification));
                // Only the first row (i == 0) starts checked, which is the primary display name.
                // Rows are keyed by the name text itself.
                TempStorage.Add(new CellInfo(i==0,CellType.CheckBox));
                container.AddRow_callAFterSettingUpColumns(TempStorage, Names[i],false, WhitePixelRect);
            }
            container.SetPositionsOnRotate();
            return container;
        }

        /// <summary>
        /// Offers clan names to pick from. The clan's current name comes first when the party of
        /// the given type exists, and plural nouns from the name generator fill the rest up to
        /// namesToGenerateCount. If the lookup fails, every row is generated and the first
        /// generated name is the one preselected.
        /// </summary>
        public static DisplayContainer CreateClanNameSelector( PartyType partyType, float tableWidth, int widthPercentage, string header, UserData user, TableColourData tablecolourdata, Rectangle WhitePixelRect, TextJustification justification, Vector2 TopLeftOfDragZone, Vector2 DragZone, int namesToGenerateCount = 20)
        {
			List<string> Names = new List<string>();

            bool s;
            PartyList partyList = user.Partylists.GetThisParty(partyType, out s);
            if (s)//this should be true
            {
                Names.Add(partyList.GetClanDescriptor().ClanName);//add primary name
            }

            // With the default of 20 and an existing clan name, 19 names are generated. Without
            // one, all 20 are.
            namesToGenerateCount = namesToGenerateCount - Names.Count;
            for (int i = 0; i < namesToGenerateCount; i++)
            {
				// Unlike the display-name selector, no duplicate or length check is applied to
				// these names.
				Names.Add(NameGeneratorData.GetPluralNoun());
            }

            DisplayContainer container = new DisplayContainer(tableWidth, tablecolourdata,TopLeftOfDragZone, DragZone, true,Spring.UI.Localization.PixFont.UIAndroid);
            container.AddColoumn(widthPercentage, false);
            container.AddColoumn(-1, true);
            List<CellInfo> TempStorage = new List<CellInfo>();
            TempStorage.Add(new CellInfo(header, justification));
            TempStorage.Add(new CellInfo(" ", justification));
            container.AddRow_callAFterSettingUpColumns(TempStorage, "HEADING", true, WhitePixelRect);

            for (int i = 0; i < Names.Count; i++)
            {
                TempStorage = new List<CellInfo>();
                TempStorage.Add(new CellInfo(Names[i], justification));
                // The first row starts checked, so the current clan name is preselected whenever
                // it was found.
                TempStorage.Add(new CellInfo(i == 0, CellType.CheckBox));
                container.AddRow_callAFterSettingUpColumns(TempStorage, Names[i], false, WhitePixelRect);
            }
            container.SetPositionsOnRotate();
            return container;
        }


        /// <summary>
        /// Builds a clan info table: a heading with the guild name, a member-count row, a clan ID
        /// row and, if requested, one row per resolvable leader, admin and member. The current
        /// user's own row is highlighted. Either early return hands back a table that has columns
        /// but no rows and has not had SetPositionsOnRotate called.
        /// </summary>
        public static DisplayContainer MakeClubInfo(float tableWidth, UserData user, PartyType partyType, TableColourData tableCoulourdata, Rectangle WhitePixelRect, Vector2 TopLeftOfDragZone, Vector2 DragZone, bool ShowMembers = false, bool ShowCheckbox = false)
        {
            DisplayContainer clanTable = new DisplayContainer(tableWidth, tableCoulourdata, TopLeftOfDragZone, DragZone, true,Spring.UI.Localization.PixFont.UIAndroid);
            if (ShowCheckbox)
            {
                // With a checkbox the widths are 50 and 40, and the last column takes what
                // remains. Without one they are 60 and 40.
                clanTable.AddColoumn(50f, false);//not filling to the left makes colour things load from the left  
                clanTable.AddColoumn(40f, false);//not filling to the left makes colour things load from the left  
                clanTable.AddColoumn(-1, true); //take last colon added to the end of the row
            }
            else
            {
                clanTable.AddColoumn(60f, false);//not filling to the left makes colour things load from the left  
                clanTable.AddColoumn(40f, false);//not filling to the left makes colour things load from the left  
            }

                bool success = false;
            PartyList partyList = user.Partylists.GetThisParty(partyType, out success);
            if (!success)
            {
                return clanTable;
            }


            ClanDescriptor clandescriptor = partyList.GetClanDescriptor();
            int memberCount = clandescriptor.MemberCount;

            bool success2 = false;
            // The user's own PIX pair is needed to find their row for highlighting. If it is
            // missing, the table is returned without rows even when ShowMembers is false.
            SocialPair mypair = user.GetThisSocialPair(SocialType.PIX, out success2);
            if (!success2)
            {
                return clanTable;
            }
            // This single list is reused for every row and cleared before each new row is filled.
            List<CellInfo> TempStorage = new List<CellInfo>();
            
            // This label is a literal string, while the member-count and ID labels below come from
            // TextDB.
            TempStorage.Add(new CellInfo("Guild Name", TextJustification.Left));
            TempStorage.Add(new CellInfo(clandescriptor.ClanName, TextJustification.Left));
            // When there is a checkbox column, the info rows get a blank third cell so that their
            // cell count matches the columns.
            if(ShowCheckbox)
            {
                TempStorage.Add(new CellInfo(" ", TextJustification.Centre));
            }
            clanTable.AddRow_callAFterSettingUpColumns(TempStorage, "HEADING", true, WhitePixelRect);

            //clan count
            string ClanNumber = Spring.UI.Localization.TextDB.GetText(Spring.UI.Localization.StringID.MemberCount);

            TempStorage.Clear();
            TempStorage.Add(new CellInfo(ClanNumber, TextJustification.Left));
            // Shown as "current/limit". For example, a MemberCount of 12 and a default limit of 50
            // give "12/50". The limit comes from the party type, not from the clan descriptor.
            TempStorage.Add(new CellInfo( memberCount.ToString() +  "/" + PartyTypes.GetDefaultPartyLimit(partyType).ToString(), TextJustification.Left));
            if (ShowCheckbox)
            {
                TempStorage.Add(new CellInfo(" ", TextJustification.Centre));
            }

            // The info rows pass true as the third argument, the same as the heading. Only the
            // player rows below pass false.
            clanTable.AddRow_callAFterSettingUpColumns(TempStorage, "CLANMEMBERCOUNT", true, WhitePixelRect);

            //clan UID
            string ClanUIDString =Spring.UI.Localization.TextDB.GetText(Spring.UI.Localization.StringID.ClanButton) + " ID";
            TempStorage.Clear();
            TempStorage.Add(new CellInfo(ClanUIDString, TextJustification.Left));
            TempStorage.Add(new CellInfo(clandescriptor.ClanID, TextJustification.Left));
            if (ShowCheckbox)
            {
                TempStorage.Add(new CellInfo(" ", TextJustification.Centre));
            }

            clanTable.AddRow_callAFterSettingUpColumns(TempStorage, "CLANUID", true, WhitePixelRect);


            // Rows are added in three groups, leaders, then admins, then members. Each UID is
            // looked up among connected players, and a UID without a connected-player entry is
            // skipped, so the rows shown can be fewer than MemberCount.
            if (ShowMembers)
            {
                //Clan Leaders
                for (int i = 0; i < clandescriptor.PixUIDS_OfLeaders.Count; i++)
                {                  
                    TempStorage.Clear();
                    bool success3 = false;
                    ConnectedPlayer cp = user.connectedPlayers.GetConnectedPlayerByID(SocialType.PIX, clandescriptor.PixUIDS_OfLeaders[i], out success3);
                    if (success3)
                    {
                        TempStorage.Add(new CellInfo(cp.socialdata.PrimaryDisplayName, TextJustification.Left));
                        // The role text is fixed for each loop: OWNER for the leader list,
                        // PARTY_DEPUTY_LEADER for admins and MEMBER for members.
                        TempStorage.Add(new CellInfo(EnumToStrings.PartyRoleToString(PartyUserRole.OWNER), TextJustification.Left));
                        if (ShowCheckbox)
                        {
                            TempStorage.Add(new CellInfo(false, CellType.CheckBox));
                        }

                        clanTable.AddRow_callAFterSettingUpColumns(TempStorage, clandescriptor.PixUIDS_OfLeaders[i], false, WhitePixelRect);
                        // GetRowCount() - 1 is used as the index of the row just added. Only
                        // columns 0 and 1 are recoloured, and the checkbox column keeps its
                        // colours.
                        if (mypair.UID == clandescriptor.PixUIDS_OfLeaders[i])
                        {
                            clanTable.SetColoursForThisCell(clanTable.GetRowCount() - 1, 0, ColourData.SelectedCellColour);
                            clanTable.SetColoursForThisCell(clanTable.GetRowCount() - 1, 1, ColourData.SelectedCellColour);
                        }
                    }
                }

                //clan admins
                for (int i = 0; i < clandescriptor.PixUIDS_OfAdmins.Count; i++)
                {                  
                    TempStorage.Clear();
                    bool success3 = false;
                    ConnectedPlayer cp = user.connectedPlayers.GetConnectedPlayerByID(SocialType.PIX, clandescriptor.PixUIDS_OfAdmins[i], out success3);
                    if (success3)
                    {
                        TempStorage.Add(new CellInfo(cp.socialdata.PrimaryDisplayName, TextJustification.Left));
                        // Same steps as the leader loop, with the deputy-leader role text and
                        // admin UIDs as row keys.
                        TempStorage.Add(new CellInfo(EnumToStrings.PartyRoleToString(PartyUserRole.PARTY_DEPUTY_LEADER), TextJustification.Left));
                        if (ShowCheckbox)
                        {
                            TempStorage.Add(new CellInfo(false, CellType.CheckBox));
                        }

                        clanTable.AddRow_callAFterSettingUpColumns(TempStorage, clandescriptor.PixUIDS_OfAdmins[i], false, WhitePixelRect);
                        if (mypair.UID == clandescriptor.PixUIDS_OfAdmins[i])
                        {
                            clanTable.SetColoursForThisCell(clanTable.GetRowCount() - 1, 0, ColourData.SelectedCellColour);
                            clanTable.SetColoursForThisCell(clanTable.GetRowCount() - 1, 1, ColourData.SelectedCellColour);
                        }
                    }
                }

                //clan people
                for (int i = 0; i < clandescriptor.PixUIDS_OfMembers.Count; i++)
                {                 
                    TempStorage.Clear();
                    bool success3 = false;
                    ConnectedPlayer cp = user.connectedPlayers.GetConnectedPlayerByID(SocialType.PIX, clandescriptor.PixUIDS_OfMembers[i], out success3);
                    if (success3)
                    {
                        TempStorage.Add(new CellInfo(cp.socialdata.PrimaryDisplayName, TextJustification.Left));
                        // Same steps again for ordinary members.
                        TempStorage.Add(new CellInfo(EnumToStrings.PartyRoleToString(PartyUserRole.MEMBER), TextJustification.Left));
                        if (ShowCheckbox)
                        {
                            TempStorage.Add(new CellInfo(false, CellType.CheckBox));
                        }

                        clanTable.AddRow_callAFterSettingUpColumns(TempStorage, clandescriptor.PixUIDS_OfMembers[i], false, WhitePixelRect);
                        if (mypair.UID == clandescriptor.PixUIDS_OfMembers[i])
                        {
                            clanTable.SetColoursForThisCell(clanTable.GetRowCount() - 1, 0, ColourData.SelectedCellColour);
                            clanTable.SetColoursForThisCell(clanTable.GetRowCount() - 1, 1, ColourData.SelectedCellColour);
                        }
                    }
                }


            }


            // Reached only when both lookups succeeded, whether or not member rows were added.
            clanTable.SetPositionsOnRotate();

            return clanTable;

        }

        /// <summary>
        /// Builds a read-only summary for the given party list: the clan name as the heading, a
        /// member-count row and a clan ID row, in fixed 60/40 columns with no checkboxes. The
        /// member count comes from the caller, not from the descriptor.
        /// </summary>
        public static DisplayContainer MakeViewClanSummary(float tableWidth, PartyList partylist, int memberCount, TableColourData colourData, Rectangle pixelRect, Vector2 TopLeftDragZone, Vector2 DragZone)
        {
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, TopLeftDragZone, DragZone,true,Spring.UI.Localization.PixFont.UIAndroid);

            container.AddColoumn(60f, false);//not filling to the left makes colour things load from the left  
            container.AddColoumn(40f, false);//not filling to the left makes colour things load from the left  

            ClanDescriptor clandescriptor = partylist.GetClanDescriptor();
            List<CellInfo> TempStorage = new List<CellInfo>();
            TempStorage.Add(new CellInfo(clandescriptor.ClanName, TextJustification.Left));
            TempStorage.Add(new CellInfo("", TextJustification.Centre));
            container.AddRow_callAFterSettingUpColumns(TempStorage, "HEADING", true, pixelRect);

            //clan count
            string ClanNumber = Spring.UI.Localization.TextDB.GetText(Spring.UI.Localization.StringID.MemberCount);

            TempStorage.Clear();
            TempStorage.Add(new CellInfo(ClanNumber, TextJustification.Left));
            // The limit uses the static SpringUI_Main.partytype rather than a type taken from
            // partylist. For example, a memberCount of 8 with a limit of 50 shows "8/50".
            TempStorage.Add(new CellInfo(memberCount.ToString() + "/" + PartyTypes.GetDefaultPartyLimit(SpringUI_Main.partytype).ToString(), TextJustification.Left));
            container.AddRow_callAFterSettingUpColumns(TempStorage, "CLANMEMBERCOUNT", true, pixelRect);

            //clan UID
            string ClanUIDString = Spring.UI.Localization.TextDB.GetText(Spring.UI.Localization.StringID.ClanButton)  + " ID";
            TempStorage.Clear();
            TempStorage.Add(new CellInfo(ClanUIDString, TextJustification.Left));
            TempStorage.Add(new CellInfo(clandescriptor.ClanID, TextJustification.Left));
            container.AddRow_callAFterSettingUpColumns(TempStorage, "CLANUID", true, pixelRect);            

            container.SetPositionsOnRotate();

            return container;
        }


        /// <summary>
        /// Lists the user's party invites of the given type. Each row has the party name and an
        /// unchecked checkbox, keyed by the invite's partyId. With no invites, only the heading is
        /// shown.
        /// </summary>
        public static DisplayContainer MakeViewClanInvites(float tableWidth, UserData userData, PartyType typeToShow, TableColourData colourData, Rectangle rect, Vector2 topLeft, Vector2 zone)
        {
            DisplayContainer table = new DisplayContainer(tableWidth, colourData, topLeft, zone, true,Spring.UI.Localization.PixFont.UIAndroid);
            // The name column is given 100, and the -1 column added next takes whatever width
            // remains for the checkbox.
            table.AddColoumn(100);
            table.AddColoumn(-1, true);

            List<PartyInvite> tempclans = userData.partyInvites.GetAllPartyInvitesOfThisType(typeToShow);

            List<CellInfo> tempstorage = new List<CellInfo>();
            tempstorage.Add(new CellInfo("Party name", TextJustification.Left));
            tempstorage.Add(new CellInfo("", TextJustification.Centre));
            table.AddRow_callAFterSettingUpColumns(tempstorage, "HEADING", true, rect);

            for (int i = 0; i < tempclans.Count; i++)
            {
                tempstorage.Clear();
                tempstorage.Add(new CellInfo(tempclans[i].partyName, TextJustification.Left));
                tempstorage.Add(new CellInfo(false, CellType.CheckBox));
                // The key is the party ID rather than the name, so two invites with the same party
                // name still get different keys.
                table.AddRow_callAFterSettingUpColumns(tempstorage, tempclans[i].partyId,false, rect);
            }


            table.SetPositionsOnRotate();
            return table;
        }

        /// <summary>
        /// Lists pending join requests for the party of the given type, each with an unchecked
        /// checkbox and keyed by the requester's PIX UID. If the party isn't found, the table is
        /// returned after its heading without SetPositionsOnRotate being called.
        /// </summary>
        public static DisplayContainer MakeViewClanRequests(float tableWidth, TableColourData colourData, Rectangle rect, Vector2 topLeft, Vector2 zone, UserData user, PartyType partyType)
        {
            DisplayContainer tempclans = new DisplayContainer(tableWidth, colourData, topLeft, zone, true,Spring.UI.Localization.PixFont.UIAndroid);
            tempclans.AddColoumn(100);
            tempclans.AddColoumn(-1, true);
            List<CellInfo> tempstorage = new List<CellInfo>();
            tempstorage.Add(new CellInfo("Display Name", TextJustification.Left));
            tempstorage.Add(new CellInfo("", TextJustification.Centre));
            tempclans.AddRow_callAFterSettingUpColumns(tempstorage, "HEADING", true, rect);


            bool success = false;
            PartyList partyList = user.Partylists.GetThisParty(partyType, out success);
            if (!success)
            {
                return tempclans;
            }

            ClanDescriptor clandescriptor = partyList.GetClanDescriptor();

            for (int i = 0; i < clandescriptor.PixUIDS_OfPending.Count; i++)
            {
                tempstorage.Clear();
                bool success3 = false;
                // Pending UIDs with no connected-player entry are skipped, so the rows shown can
                // be fewer than PixUIDS_OfPending.Count.
                ConnectedPlayer cp = user.connectedPlayers.GetConnectedPlayerByID(SocialType.PIX, clandescriptor.PixUIDS_OfPending[i], out success3);
                if (success3)
                {
                    tempstorage.Add(new CellInfo(cp.socialdata.PrimaryDisplayName, TextJustification.Left));
                    tempstorage.Add(new CellInfo(false, CellType.CheckBox));
                    tempclans.AddRow_callAFterSettingUpColumns(tempstorage, clandescriptor.PixUIDS_OfPending[i], false, rect);                    
                }
            }

            // Laid out only on the path where the party was found, after all request rows are in
            // place.
            tempclans.SetPositionsOnRotate();
            return tempclans;
        }
        
    }
}
