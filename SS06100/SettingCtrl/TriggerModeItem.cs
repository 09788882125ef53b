/*
 * Wraps a TriggerMode with its display text, so a selectable entry shows a label and still gives
 * back the mode it stands for.
 */
using CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS06100.SettingCtrl
{
    public class TriggerModeItem
    {
        // 객체 생성.
        private TriggerMode						propValue;
        private string							propDisplay;

        /// <summary>
        /// Both arguments are stored as given, with no null check, and never change afterwards.
        /// </summary>
        public TriggerModeItem(TriggerMode value, string display)
        {
            propValue	= value;
            propDisplay	= display;
        }

        #region Public Property ============================
		public TriggerMode				Value
        {
            get	{ return propValue;		}
        }

        public string Display
        {
            get { return propDisplay;		}
        }
		#endregion
    }
}
