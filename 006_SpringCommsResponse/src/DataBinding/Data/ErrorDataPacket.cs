using System.Collections.Generic;
using Spring.Comms.Errors;

namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Given to a handler instead of its response when a request fails, whether the server
    /// answered with an error or the client lost the connection or timed out.
    /// </summary>
    [SerializableClass]
    public class ErrorDataPacket : BaseSerializableData
    {
        public List<CommsError> MsgHeadStacks;

        public ErrorDataPacket()
        {
            MsgHeadStacks = new List<CommsError>();
        }

        public ErrorDataPacket(CommsError inError)
        {
            MsgHeadStacks = new List<CommsError>();
            MsgHeadStacks.Add(inError);
        }
    }
}
