/// <summary>
/// Finger-count input states 0 to 2; declared without modifier, so internal.
/// </summary>
enum InputMode
{
    InputMode_NoFinger,
    InputMode_OneFinger,
    InputMode_TwoFinger,
}
