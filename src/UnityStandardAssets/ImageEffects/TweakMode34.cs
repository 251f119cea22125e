/*
 * Two-level tweak mode selector, with explicit values zero and one.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum TweakMode34
    {
        Basic = 0,
        Complex = 1
    }
}
