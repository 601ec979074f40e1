/*
 * Status codes held in the responseType or responsetype field of each response class in this
 * namespace.
 */
namespace DecksAndDungeons.DataBinding.GameData
{
	public enum DecksServerResponseType
	{
		/// <summary>
		/// Type_None comes first, so it is the value 0 and what a response holds when built without
		/// a status.
		/// </summary>
		Type_None,
		ServerTimeOut,
		Success,
		EntryNotFound,
		TableNotFound,
		Wait_MakingTable,
		Error,
		NotRecieved,
		ResponseWasEmpty,
		Type_Cheater,
		Type_InvalidMonsters,
		DeviceAlreadyUploaded,
		DataMissmatchCantPlayPVPRightNow,
		BattleExpired,
		BattleNotFound,
		EventEndFailWin,
		EventEndFailLoss,
		NotFoundInBoard,
		PlayerDoesNotQualify,
		RecruitedYouToAClanAlready,
		EventNotFound,
		NoEventActive,
		WeRecievedRewardAlready,
		ThisclanUsersClanDataIsdifferentFromExpected
	}
}
