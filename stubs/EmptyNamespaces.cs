// Stand-in for DG.Tweening and PixelCrushers.DialogueSystem.Examples: the scripts name these
// namespaces and call nothing in them. A namespace exists only through a type, hence the placeholders.
namespace DG.Tweening
{
	internal class Placeholder { }
}

namespace PixelCrushers.DialogueSystem.Examples
{
	internal class Placeholder { }
}
