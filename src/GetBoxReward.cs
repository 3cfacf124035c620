/// <summary>
/// Void callback that receives a box id as an int.
/// </summary>
public delegate void GetBoxReward(int id);
