/// <summary>
/// Void callback that receives a single HeroRecalltype1Item argument.
/// </summary>
public delegate void HeroRecallType1GetReward(HeroRecalltype1Item td);
