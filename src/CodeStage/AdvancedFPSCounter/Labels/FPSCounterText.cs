using UnityEngine;
using UnityEngine.UI;

using CodeStage.AdvancedFPSCounter.Labels;

namespace CodeStage.AdvancedFPSCounter.Labels
{
}
