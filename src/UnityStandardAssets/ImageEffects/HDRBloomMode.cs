/*
 * Three-way HDR bloom setting, with implicit values numbered from zero upward.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum HDRBloomMode
    {
        Auto,
        On,
        Off,
    }
}
