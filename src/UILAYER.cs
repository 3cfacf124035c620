/// <summary>
/// Render layers set on effects placed in screens; NGUI_ONLY is the layer the UI camera draws, the
/// 9 that the card and soul screens also set by number.
/// </summary>
public enum UILAYER
{
    NGUI_ONLY = 9,
}
