// Stand-in for the TextMesh Pro and Cinematic Effects packages (not rebuilt): the scripts only name their
// namespaces in using lines, so each holds just a placeholder.
namespace TMPro
{
    internal class Placeholder { }
}

namespace UnityStandardAssets.CinematicEffects
{
    internal class Placeholder { }
}
