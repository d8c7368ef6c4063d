using UnityEngine;

using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
}
