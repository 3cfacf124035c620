/*
 * Contract for moving a GameObject left or right from an index.
 */
using UnityEngine;

public interface IMove
{
    void MoveLeft(int curIndex, GameObject obj);

    void MoveRight(int curIndex, GameObject obj);
}
