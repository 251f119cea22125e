/*
 * Water quality levels whose numbers rise with quality, Low being zero.
 */
using UnityEngine;


namespace UnityStandardAssets.Water
{
    public enum WaterQuality
    {
        High = 2,
        Medium = 1,
        Low = 0
    }
}
