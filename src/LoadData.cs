using UnityEngine;

/// <summary>
/// What LoadManager hands to its callback: the name asked for and the finished request.
/// </summary>
public class LoadData
{
    public string Name;
    public WWW www;
}
