/// <summary>
/// Parameterless void callback; the call itself carries no data.
/// </summary>
public delegate void MoveEnd();
