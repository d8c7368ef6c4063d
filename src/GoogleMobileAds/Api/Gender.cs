/*
 * Enum of gender values, with Unknown first and so the default zero.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown, Male, Female
    }
}
