// Namespaces that files of this part import (using directives) but that hold no type here:
// modules of the larger product this code came from. Declared empty so the imports resolve.
namespace ALBEVAN.Common.Droid.Common
{
}

namespace ALBEVAN.Common.Droid.Fragments.Original
{
}
