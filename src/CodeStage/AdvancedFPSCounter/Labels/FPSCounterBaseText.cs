using UnityEngine;

using CodeStage.AdvancedFPSCounter.Labels;

namespace CodeStage.AdvancedFPSCounter.Labels
{
}
