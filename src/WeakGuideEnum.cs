/// <summary>
/// The main-city buttons of the weak guide, numbered as their EWeakBootStep step.
/// </summary>
public enum WeakGuideEnum
{
    PVEButton = EWeakBootStep.enPveBtn,
    LeaderListButtonFirstTime = EWeakBootStep.enLeaderBtn1st,
    CountryWarButton = EWeakBootStep.enCampaignBtn,
    SetFormationButton = EWeakBootStep.enSetFormationBtn,
    LeaderListButton = EWeakBootStep.enLeaderBtn,
    ActivityButton = EWeakBootStep.enActivtyBtn,
    RetinueButton = EWeakBootStep.enFengxingBtn,
}
