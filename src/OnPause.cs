/// <summary>
/// Void callback that receives the pause state as a bool.
/// </summary>
public delegate void OnPause(bool pause);
