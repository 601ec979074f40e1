using Spring.DataBinding.Data;

namespace BrasaVel.ServerQuery.Requests.PromoCode
{
    /// <summary>
    /// Receives the answer to a promo code upload (or the failure made into one).
    /// </summary>
    public delegate void Del_UploadedPromoCodesToServer(UploadPromoCodeResponse response);
}
