using Spring.DataBinding.Data;
using BrasaVel.ServerQuery;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BrasaVel.User.PromoCodes
{
    /// <summary>
    /// Every code ever checked lives in promocodes; UnusedPromoCodes and UconsumedPromoCodes hold
    /// references to the same objects, so a change to a flag shows in every list.
    /// </summary>
    public class PromoCodeContainer
    {
        List<PromoCode> promocodes;
        public List<PromoCode> UnusedPromoCodes; // these are codes that havent been used
        /// <summary>
        /// Filled only in memory and on load; it is never written out separately, so it is rebuilt
        /// from the flags.
        /// </summary>
        List<PromoCode> UconsumedPromoCodes; // these are codes that are used but havent been marked as used to the server.

        public PromoCodeContainer()
        {
            UnusedPromoCodes = new List<PromoCode>();
            promocodes = new List<PromoCode>();
            UconsumedPromoCodes = new List<PromoCode>();
        }

        /// <summary>
        /// Runs once per server answer. A code already in promocodes is rejected without touching
        /// any list, so each code string is stored once.
        /// </summary>
        public void CodeRedeemption_Response(RemptionCodeVallidResponse rsponse, String Code, UserData user)
        {
            for (int i = 0; i < promocodes.Count; i++)
            {
                if (promocodes[i].Code == Code)
                {
                    ServerRequestPublicStatue.serversresults.Add(new ServerResultsEntry(CurrentServerRequestType.RedeemCode, ServerCommunicationErrorType.NotFound)); // we dont allow client side to test the same code twice
                    return;
                }
            }

            // "n" is treated as no owner, so the result is believed either when the owner is this
            // user or when nobody owns it.
            if (rsponse.ClaimPixID == user.GetPixUID(out _) || rsponse.ClaimPixID == "n")
            {
                // Either, we have logged in ,so we know its us that is owning the code, OR we havent logged in, and its not been CLAIMED BY ANYONE.
                //Therefore we trust rsponse.RequestResult implicitly
                //so. . if it was successful, and we have just got it - add it 
                if (rsponse.RequestResult == RedeemErrorType.SUCCESS)
                {
                    PromoCode newcode = new PromoCode(Code, rsponse.PayLoad);
                    // A successful code goes into both lists: promocodes for the duplicate check
                    // and saving, UnusedPromoCodes so it can be handed out.
                    promocodes.Add(newcode);
                    this.UnusedPromoCodes.Add(newcode);
                    ServerRequestPublicStatue.serversresults.Add(new ServerResultsEntry(CurrentServerRequestType.RedeemCode, ServerCommunicationErrorType.NONE));
                    return;
                }
                else // we were trying to use it ourselves, but it didnt work
                {
                    //we use this code as a marker that its already been used - mark it as used and confirmed
                    PromoCode redeemedcode = new PromoCode(Code, rsponse.PayLoad);
                    // Failed codes get both flags set so that after a reload they land in neither
                    // side list and are never offered or retried.
                    redeemedcode.Used = true;
                    redeemedcode.Consumed = true;
                    redeemedcode.PayLoad = "USED_ALREADY";
                    promocodes.Add(redeemedcode);
                    ServerRequestPublicStatue.serversresults.Add(new ServerResultsEntry(CurrentServerRequestType.RedeemCode, ServerCommunicationErrorType.NotFound));
                    return;
                }
              
            }
            else
            {
                //this code is used BUT not for us. We mark it as used to prevent us calling the server again
                if (rsponse.RequestResult == RedeemErrorType.TAKEN)
                {
                    PromoCode newuserclaimedcode = new PromoCode(Code, rsponse.PayLoad);
                    newuserclaimedcode.Used = true;
                    newuserclaimedcode.Consumed = true;
                    // The payload is replaced with a marker; the original reward payload from the
                    // server is not kept for codes owned by someone else.
                    newuserclaimedcode.PayLoad = "USEDBY" + rsponse.ClaimPixID;
                    promocodes.Add(newuserclaimedcode);
                    ServerRequestPublicStatue.serversresults.Add(new ServerResultsEntry(CurrentServerRequestType.RedeemCode, ServerCommunicationErrorType.NotFound));
                }
                else
                {
                    //This code didnt exist in the database - mark it so that we dont ask the server for - it
                    PromoCode redeemedcode = new PromoCode(Code, rsponse.PayLoad);
                    redeemedcode.Used = true;
                    redeemedcode.Consumed = true;
                    redeemedcode.PayLoad = "DidNotExist";
                    promocodes.Add(redeemedcode);
                    ServerRequestPublicStatue.serversresults.Add(new ServerResultsEntry(CurrentServerRequestType.RedeemCode, ServerCommunicationErrorType.NotFound));
                }
            }
        }


        public bool HasPromoCodesToUse() // there are valid promocodes available
        {
            return UnusedPromoCodes.Count > 0;
        }
        /// <summary>
        /// Caller must check HasPromoCodesToUse first; on an empty list the index access throws.
        /// </summary>
        public PromoCode UsePromoCode()
        {

            // Takes the oldest code first. It leaves the unused list even when null is returned,
            // so a code whose Used flag is already set is dropped, not retried.
            PromoCode toreturn = UnusedPromoCodes[0];
            UnusedPromoCodes.RemoveAt(0);
            if (toreturn.Used == false)
            {
                // we mark as used, in case the server request fails horrible, and we get stuck.. however , until the server confirms we havent claimed this , we aint marking this for saving.
                toreturn.Used = true;
                // Stays in UconsumedPromoCodes until the server confirms; Consumed is still false,
                // so a reload puts it back in that list.
                UconsumedPromoCodes.Add(toreturn);         
                return toreturn;
            }
            else
                return null; // this already has been used. 
        }

        /// <summary>
        /// Sets Used and Consumed on every entry with a matching code and drops it from the
        /// unconsumed list; the unused list is not touched.
        /// </summary>
        public void ServerConsumedPromoCode(String Code)
        {
            // this function is if we know for sure the code has been consumed on the server. We update our local database to mark it as SAFE to please dont ask again
        
            for (int i = 0; i < promocodes.Count; i++)
            {
                if (promocodes[i].Code == Code)
                {
                    promocodes[i].Used = true;
                    promocodes[i].Consumed = true;
                    UconsumedPromoCodes.Remove(promocodes[i]);
                }
            }
        }
       

        public bool HasAlreadytriedThisCode(String Code) // So, we dont spam the server with a previous failed code
        {
            for (int i = 0; i < promocodes.Count; i++)
            {
                if (promocodes[i].Code == Code)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Rebuilds the side lists from the flags: Used false goes to unused, Used true with
        /// Consumed false goes to unconsumed, both true goes to neither.
        /// </summary>
        public PromoCodeContainer(GalvoVio.Reader reader)
        {
            int Count = 0;
            UnusedPromoCodes = new List<PromoCode>();
            // The count comes first in the stream and must match the number of codes that follow.
            reader.ReadInt("p", ref Count);
            promocodes = new List<PromoCode>();
            UconsumedPromoCodes = new List<PromoCode>();
            for (int i = 0; i < Count; i++)
            {
                PromoCode newcode = new PromoCode(reader);
                promocodes.Add(newcode);
                if (newcode.Used == false)
                {
                    UnusedPromoCodes.Add(newcode);
                }else if (newcode.Used == true && newcode.Consumed == false)
                {
                    UconsumedPromoCodes.Add(newcode);
                }
            }
        }
        public PromoCodeContainer(BinaryReader binaryreader)
        {
            int Count = 0;
            UnusedPromoCodes = new List<PromoCode>();
            Count = binaryreader.ReadInt32();
            promocodes = new List<PromoCode>();
            UconsumedPromoCodes = new List<PromoCode>();

            for (int i = 0; i < Count; i++)
            {
                PromoCode newcode = new PromoCode(binaryreader);
                promocodes.Add(newcode);
                if (newcode.Used == false)
                {
                    UnusedPromoCodes.Add(newcode);
                }
                else if (newcode.Used == true && newcode.Consumed == false)
                {
                    UconsumedPromoCodes.Add(newcode);
                }
            }
        }

        public void SavePromoCodeContainer(GalvoVio.Writer writer)
        {
            writer.WriteInt("p", promocodes.Count);
            for (int i = 0 ; i < promocodes.Count; i++)
            {
                promocodes[i].SavePromoCode(writer);
            }
        }

        public void SavePromoCodeContainer(BinaryWriter binarywriter)
        {
            // Count is written as a 32-bit int so the BinaryReader constructor can read it back
            // with ReadInt32.
            binarywriter.Write((Int32)promocodes.Count);
            for (int i = 0; i < promocodes.Count; i++)
            {
                promocodes[i].SavePromoCode(binarywriter);
            }
        }


    }

}
