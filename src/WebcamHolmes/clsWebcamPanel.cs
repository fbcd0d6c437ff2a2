using System.Collections;

//
//-- This class holds the webcams frmPanel shows and their layout.
//

namespace WebcamHolmes
{
    // ===========================================================================================
    // clsWebcamPanel CLASS
    // ===========================================================================================

    public class clsWebcamPanel
    {
        public enuLayouts enuLayout = enuLayouts.Layout1x1;
        /// <summary>
        /// clsWebcamData items, at most GlobalVars.intMaxWebcams.
        /// </summary>
        public ArrayList arrWebcams = new ArrayList();
    }
    // ===========================================================================================
}
