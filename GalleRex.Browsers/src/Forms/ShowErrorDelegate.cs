/*
 * Declares two callbacks: one shows a message, and the other shows an error and returns a
 * DialogResult.
 */
using MultiDRX;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    public delegate void ShowMessageDelegate(string message);
    public delegate DialogResult ShowErrorDelegate(CommunicationErrors error);
}
