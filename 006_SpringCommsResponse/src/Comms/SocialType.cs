namespace Spring.Comms
{
    /// <summary>
    /// A network or service a player's id comes from; sent to the server as an int. COUNT stays
    /// last and also stands for "none picked".
    /// </summary>
    public enum SocialType
    {
        None,
        PIX,
        Facebook,
        Twitter,
        Google,
        IOS_GAMECENTER,
        Steam,
        XBOX,
        OK,
        DISCORD,
        AldeZo,
        HybridAldeZo,
        FriendCode,
        TrueMoney,
        SpringAccount,
        UDID,
        PUBLIC,
        FACEBOOK_ENGLISH,
        FACEBOOK_SPAIN,
        GOOGLE_PLUS_MYDIGI,
        GOOGLE_PLUS_MYDIGO_SPAIN,
        SELVANEX,
        VIKINGS,
        CAMPAIGNCLICKER_CAMPAIGN,
        CAMPAIGNCLICKER_FISHING,
        TINYDICE_DONJON,
        REVELARE,
        TRCTest,
        COUNT
    }
}
