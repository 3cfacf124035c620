/// <summary>
/// Callback given a condition item and its activity classification data.
/// </summary>
public delegate void GetActivityReward(NewServerConditionItem item, Msg.ActivityClassification data);
