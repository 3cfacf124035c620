/// <summary>
/// Parameterless void callback; the call itself is the only signal.
/// </summary>
public delegate void GetVidCallback();
