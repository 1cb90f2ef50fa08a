/*
 * Options for HDR bloom, and screen blend modes with fixed integer values.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum HDRBloomMode
    {
        Auto,
        On,
        Off,
    }
    public enum BloomScreenBlendMode
    {
        Screen = 0,
        Add = 1,
    }
}
