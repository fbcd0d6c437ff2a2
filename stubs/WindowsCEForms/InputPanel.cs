//
//-- Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the device's soft keyboard.
//-- A desktop has a real keyboard, so the panel does nothing.
//

namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
	}
}
