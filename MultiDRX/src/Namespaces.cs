// Namespaces that files of this part import without using any type of them.
namespace MultiDRX.Resources
{
}

namespace MultiDRX.ModemManagement
{
}
