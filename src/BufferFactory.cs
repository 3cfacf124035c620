using System;
using UnityEngine;

/// <summary>
/// Creates the buffer for a BufferType: the BufferBase class of the same name.
/// </summary>
public static class BufferFactory
{
    /// <summary>
    /// Returns null when no buffer class carries the type's name.
    /// </summary>
    public static BufferBase CreateBuffer(int srcTeamId, int desTeamId, BufferType type, BufferParam bufferParam, int bufferId, float duringTime, Vector3 centerPos, bool canClear)
    {
        Type bufferClass = Type.GetType(type.ToString());
        if (bufferClass == null || !typeof(BufferBase).IsAssignableFrom(bufferClass))
        {
            return null;
        }
        BufferBase buffer = (BufferBase)Activator.CreateInstance(bufferClass);
        buffer.SetBase(bufferId, type, duringTime, centerPos, canClear);
        buffer.Init(srcTeamId, desTeamId, bufferParam);
        return buffer;
    }
}
