/*
 * Declares a class whose constructor takes no arguments and does nothing.
 */
namespace BrasaVel.ServerQuery.Requests.PromoCode
{
    class DoConsumePromoCode
    {

  
        
        public
        DoConsumePromoCode()
        {
        }



    }
}
