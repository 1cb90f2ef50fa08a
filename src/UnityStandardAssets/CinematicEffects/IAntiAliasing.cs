/*
 * Callbacks an anti-aliasing technique implements. OnEnable receives the AntiAliasing owner, and
 * the others take the camera for the culling and rendering stages.
 */
using UnityEngine;

namespace UnityStandardAssets.CinematicEffects
{
    public interface IAntiAliasing
    {
        void OnEnable(AntiAliasing owner);
        void OnDisable();
        void OnPreCull(Camera camera);
        void OnPostRender(Camera camera);
        void OnRenderImage(Camera camera, RenderTexture source, RenderTexture destination);
    }
}
