using System.Windows.Forms;

namespace GalleRex.Browsers.Supervisor.Sections
{
}
