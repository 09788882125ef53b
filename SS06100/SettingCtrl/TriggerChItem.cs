/*
 * Wraps a Channel with the text to show for it, so a list entry can display a label and still give
 * back the Channel it stands for.
 */
using CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS06100.SettingCtrl
{
    public class TriggerChItem
    {
        // 객체 생성.
        private Channel							propValue;
        private string							propDisplay;

        /// <summary>
        /// Both arguments are stored as given, with no null check, and never change afterwards.
        /// </summary>
        public TriggerChItem(Channel value, string display)
        {
            propValue	= value;
            propDisplay = display;
        }

        #region Public Property ============================
        public Channel Value
        {
            get { return propValue;		}
        }

        public string Display
        {
            get	{ return propDisplay;	}
        }
		#endregion
    }
}
