using System.Collections.Generic;

namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Promo codes to store on the server; Codes[i] gives Payloads[i].
    /// </summary>
    [SerializableClass]
    public class UploadPromoCodeRequest : BaseSerializableData
    {
        public List<string> Codes;
        public List<string> Payloads;
        public int SocialType;

        public UploadPromoCodeRequest()
        {
            Codes = new List<string>();
            Payloads = new List<string>();
        }
    }
}
