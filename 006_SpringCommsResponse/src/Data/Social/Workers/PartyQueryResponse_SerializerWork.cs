/*
 * Writes a party query answer as Result, PartyID and PartyName, then a member count and one PIX
 * id, name and role per member, and reads it back into three new lists filled in step.
 */
using System.Collections.Generic;
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Social.Workers
{
    /// <summary>
    /// Result, PartyID and PartyName, then the member count and each member's PIX id, name and
    /// role; the three member lists must be as long as each other.
    /// </summary>
    internal class PartyQueryResponse_SerializerWork : BaseSerializerWorker<PartyQueryResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, PartyQueryResponse inData)
        {
            inBWriter.Write(inData.Result);
            inBWriter.Write(inData.PartyID);
            inBWriter.Write(inData.PartyName);
            // The count comes from MemberPIXIDs alone: a shorter MemberNames or MemberRoles makes
            // the indexing below throw, and extra entries in them are never sent.
            inBWriter.Write(inData.MemberPIXIDs.Count);
            for (int i = 0; i < inData.MemberPIXIDs.Count; i++)
            {
                inBWriter.Write(inData.MemberPIXIDs[i]);
                inBWriter.Write(inData.MemberNames[i]);
                inBWriter.Write(inData.MemberRoles[i]);
            }
        }

        public override PartyQueryResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            PartyQueryResponse _res = new PartyQueryResponse();
            _res.Result = inReader.ReadInt32();
            _res.PartyID = inReader.ReadString();
            _res.PartyName = inReader.ReadString();
            // With a count of 2 the loop reads id, name, role twice, so each list ends with two
            // entries at matching indexes; zero leaves all three empty.
            int _count = inReader.ReadInt32();
            _res.MemberPIXIDs = new List<string>();
            _res.MemberNames = new List<string>();
            _res.MemberRoles = new List<int>();
            for (int i = 0; i < _count; i++)
            {
                _res.MemberPIXIDs.Add(inReader.ReadString());
                _res.MemberNames.Add(inReader.ReadString());
                _res.MemberRoles.Add(inReader.ReadInt32());
            }
            return _res;
        }
    }
}
