/// <summary>
/// The sign-in tab of the reward screen. The login reply carries no sign-in state, so the tab
/// comes in fully (its SignInItem rows and the claim) with its own issue.
/// </summary>
public class SignInUIManager : CMonoBehaviour
{
    public void Init(RewardUIManager obj)
    {
    }
}
