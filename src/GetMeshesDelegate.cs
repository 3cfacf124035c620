/*
 * Callback delivering a Mesh array together with an untyped param object.
 */
using UnityEngine;

public delegate void GetMeshesDelegate(object param, Mesh[] meshes);
