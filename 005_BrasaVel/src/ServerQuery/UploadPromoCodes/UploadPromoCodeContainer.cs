/*
 * Pairs one promo code with its payload; UploadPromoCodeManager copies both into its upload
 * request.
 */
using System;

namespace BrasaVel.ServerQuery.UploadPromoCodes
{
   public class UploadPromoCodeContainer
    {
        public
        String Code;
        public
        String Payload;
        public
        UploadPromoCodeContainer(String _Code, String _Payload)
        {
            Payload = _Payload;
            Code = _Code;
        }
    }
}
