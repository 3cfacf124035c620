using UnityEngine;

/// <summary>
/// The box a camera may move in: the ground area it may look over and its lowest and highest
/// height.
/// </summary>
public class CameraBounds
{
    public float m_minX;
    public float m_maxX;
    public float m_minY;
    public float m_maxY;
    public float m_minZ;
    public float m_maxZ;

    public CameraBounds(float minX, float maxX, float minY, float maxY, float minZ, float maxZ)
    {
        m_minX = minX;
        m_maxX = maxX;
        m_minY = minY;
        m_maxY = maxY;
        m_minZ = minZ;
        m_maxZ = maxZ;
    }

    /// <summary>
    /// Moves pos into the box; returns false when it was outside.
    /// </summary>
    public bool CheckCamraBound(ref Vector3 pos)
    {
        Vector3 inside = new Vector3(Mathf.Clamp(pos.x, m_minX, m_maxX), Mathf.Clamp(pos.y, m_minY, m_maxY), Mathf.Clamp(pos.z, m_minZ, m_maxZ));
        bool isInside = inside == pos;
        pos = inside;
        return isInside;
    }
}
