/*
 * Callback delivering a Material together with an untyped param object.
 */
using UnityEngine;

public delegate void GetMaterialDelegate(object param, Material material);
