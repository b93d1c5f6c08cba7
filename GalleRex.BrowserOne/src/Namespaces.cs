// Namespaces that files of this part import without using any type of them.
namespace GalleRex.Browsers.MultiDRXCompatibilityLayer
{
}

namespace GalleRex.Browsers.Wizards
{
}
