/// <summary>
/// Value struct holding an animation name, interval, loop flag and mesh name.
/// </summary>
public struct MeshAnimationInfo
{
    public string m_name;
    public float m_intervalTime;
    public bool m_loop;
    public string m_meshName;
}
