/// <summary>
/// Void callback that receives an int index.
/// </summary>
public delegate void MinngCallBack(int idx);
