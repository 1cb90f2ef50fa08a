/*
 * Enums for choosing a mobile or standard quality level and a tonemapping mode.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace AmplifyColor
{
    public enum Quality
    {
        Mobile,
        Standard
    }

    public enum Tonemapping
    {
        Disabled,
        Photographic,
        FilmicHable,
        FilmicACES
    }
}
