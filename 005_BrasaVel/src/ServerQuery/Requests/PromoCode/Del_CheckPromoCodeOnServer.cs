using Spring.DataBinding.Data;

namespace BrasaVel.ServerQuery.Requests.PromoCode
{
    /// <summary>
    /// Receives the answer to a promo code check (or the failure made into one).
    /// </summary>
    public delegate void Del_CheckPromoCodeOnServer(RemptionCodeVallidResponse response);
}
