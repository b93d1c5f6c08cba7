/*
 * Declares the handler signature for events that carry a SyntRequestAddressEventArgs.
 */
namespace GalleRex.Browsers.VoiceSynthesisLeda
{
	public delegate void WriteSyntRequestAddressDelegate(object sender,SyntRequestAddressEventArgs args);
}
