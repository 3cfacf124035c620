using UnityEngine;

/// <summary>
/// The anniversary bingo screen. Not brought in yet: only the component that the main city adds
/// to the ui/AnniversaryActivity/newbingo view; the view is not shipped.
/// </summary>
public class NewBingoUI : MonoBehaviour
{
}
