/*
 * Writes a promo code check's answer as the RedeemErrorType result cast to int, then ClaimPixID
 * and PayLoad, and reads them back into a new RemptionCodeVallidResponse.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Social.Workers
{
    /// <summary>
    /// The result as an int, then ClaimPixID and PayLoad; neither string may be null.
    /// </summary>
    internal class RemptionCodeVallidResponse_SerializerWork : BaseSerializerWorker<RemptionCodeVallidResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, RemptionCodeVallidResponse inData)
        {
            inBWriter.Write((int)inData.RequestResult);
            inBWriter.Write(inData.ClaimPixID);
            inBWriter.Write(inData.PayLoad);
        }

        public override RemptionCodeVallidResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            RemptionCodeVallidResponse _res = new RemptionCodeVallidResponse();
            // The int is cast back unchecked, so both sides must share the enum order:
            // Server_Timeout 0, Server_Timed_Out 1, SUCCESS 2, TAKEN 3.
            _res.RequestResult = (RedeemErrorType)inReader.ReadInt32();
            _res.ClaimPixID = inReader.ReadString();
            _res.PayLoad = inReader.ReadString();
            return _res;
        }
    }
}
