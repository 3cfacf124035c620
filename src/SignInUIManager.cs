/// <summary>
/// The sign-in tab of the reward screen. The login reply carries no sign-in state, so the tab
/// comes in fully (its SignInItem rows and the claim) with its own issue.
/// </summary>
public class SignInUIManager : CMonoBehaviour
{
    public void Init(RewardUIManager obj)
    {
    }

    /// <summary>
    /// A day's Get button claims through here. The project names the claim's reply (11054, whose
    /// handler shows and applies the reward) but not the command that asks for it, so nothing is
    /// sent yet and the item keeps its state.
    /// </summary>
    public void SignIn(SignInItem item)
    {
        UnityEngine.Debug.LogWarning("SignInUIManager.SignIn: the sign-in claim command is not known, nothing sent");
    }
}
