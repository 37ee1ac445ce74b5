namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
	/// <summary>
	/// Enum containing all popup ids and the prefab name
	/// </summary>
	public enum PopupNames
	{
		/// <summary>
		/// Ids are explicit and skip numbers, so reordering keeps them. An entry without a value
		/// takes the previous one plus one.
		/// </summary>
		PrimeDayPopup = 0,
		PrimeTimePopup = 1,
		MessageBoxPopup = 2,
		PlayerLevelUpPopup = 3,
		RewardPopup = 5,
		RuneEquipmentConfirmationPopup = 6,
		RuneMaxlevelConfirmationPopup = 7,
		RunePowerUpPopup = 8,
		SettingsPopup = 9,
		SelectLanguagePopup = 10,
		ShopBuyConfirmationPopup = 11,
		ShopRedeemConfirmationPopup = 12,
		BattlePauseMenuPopup = 16,
		PvPMatchMakingPopup = 17,
		PvPRankChangePopup = 18,
		ErrorPopup = 19,
		LoadingPrefabsOverlayPopups = 20,
		InGameStoreBuyConfirmationPopup = 21,
		RatingPopup = 22,
		ChestOpeningAnimation = 23,
		ChestRewardAnimation = 24,
		HeroUpgradedAnimationPopup = 25,
		HeroEvolvedAnimationPopup = 26,
		NewsPopup = 27,
		PointEventRulesPopup = 28,
		// Names used by code from other versions; an alias keeps the existing value.
		MessageBox = MessageBoxPopup,
		POPUP_MESSAGEBOX = MessageBoxPopup,
		GenericMessageBox = MessageBoxPopup,
		ConfirmationPopup = MessageBoxPopup,
		Reward = RewardPopup,
		Exception = ErrorPopup,
		PvPMatchmakingStatus = PvPMatchMakingPopup,
		HeroLevelPopup = HeroUpgradedAnimationPopup,
		LimitBreakPopup = HeroEvolvedAnimationPopup,
	}
	
}
