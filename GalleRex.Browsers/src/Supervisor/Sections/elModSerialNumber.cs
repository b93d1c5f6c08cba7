using System.Windows.Forms;

using GalleRex.Browsers.Supervisor;

namespace GalleRex.Browsers.Supervisor.Sections
{
}
