/*
 * Bundles a TriggerSlope with a label and a picture, so one entry can show both text and image and
 * still give back the slope value it stands for.
 */
using CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS06100.SettingCtrl
{
    public class TriggerSlopeItem
    {
        // 객체 생성.
        private TriggerSlope					propValue;
        private string							propDisplay;
        public System.Drawing.Image				propImage;

        /// <summary>
        /// All three arguments are stored as given, with no null check; the getters return them
        /// unchanged.
        /// </summary>
        public TriggerSlopeItem(TriggerSlope value, string display, System.Drawing.Image image)
        {
            propValue	= value;
            propDisplay = display;
            propImage	= image;
        }

        #region Public Property ============================
        public TriggerSlope Value { 	get	{ return propValue;		} }

        public string Display { get { return propDisplay;	} }

        public System.Drawing.Image Image {  get { return propImage;	} }
		#endregion
    }
}
