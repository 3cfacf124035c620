using UnityEngine;

/// <summary>
/// The customer-service entry on the main city's service button. Not brought in yet: only the
/// component that the main city adds; the button itself is hidden.
/// </summary>
public class ServiceManager : MonoBehaviour
{
}
