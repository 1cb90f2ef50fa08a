/*
 * Two choices for a loading effect, rotating or filled, as plain enum values.
 */
using UnityEngine;
using UnityEngine.UI;

public enum LoadingEffectType
{
    Rotate,
    Filled
}
