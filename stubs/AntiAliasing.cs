// Stand-in for the cinematic anti-aliasing camera component, a renderer that is not rebuilt. It has
// no members, since nothing calls any.
using UnityEngine;

namespace UnityStandardAssets.CinematicEffects
{
    public class AntiAliasing : MonoBehaviour
    {
    }
}
