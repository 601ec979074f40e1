/*
 * Answer to a promo code upload, carrying only its result.
 */
namespace Spring.DataBinding.Data
{
    [SerializableClass]
    public class UploadPromoCodeResponse : BaseSerializableData
    {
        public UploadCodeResult UploadCodeResultresult;
    }
}
