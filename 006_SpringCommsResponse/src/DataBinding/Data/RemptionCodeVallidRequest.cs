namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Asks the server whether a promo code is valid for this player.
    /// </summary>
    [SerializableClass]
    public class RemptionCodeVallidRequest : BaseSerializableData
    {
        public string PIXID;
        public string Code;
        public int SocialType;

        public RemptionCodeVallidRequest()
        {
        }

        public RemptionCodeVallidRequest(string inPIXID, string inCode, int inSocialType)
        {
            PIXID = inPIXID;
            Code = inCode;
            SocialType = inSocialType;
        }
    }
}
