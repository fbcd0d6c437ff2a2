using System.Windows.Forms;

//
//-- This file holds the global enumerations.
//

namespace WebcamHolmes
{
    /// <summary>
    /// Screen layouts. The 1x2 and 2x1 names are taken here as rows by columns.
    /// </summary>
    public enum enuLayouts : int
    {
        Layout1x1,
        Layout1x2,
        Layout2x1,
        Layout2x2,
        LayoutFullScreen
    }
}
