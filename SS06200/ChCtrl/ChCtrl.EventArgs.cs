/*
 * Plain data carriers for the channel controls: axis list items, the payload that a
 * ReferenceRamMap subscriber fills in (the address control reads Selected and SelectAddress), and
 * channel-change args, with the axis variant adding the axis numbers before and after.
 */
using System;

using CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS06200.ChCtrl {

    /// <summary>
    /// 軸卡資訊
    /// </summary>
    public class ChAxisItem {
        public byte No { get; set; }
        public string Display { get; set; }
        public string Name { get; set; }
    }

    public class ReferenceRamMapEventArgs : EventArgs {
        public bool Selected { get; set; }
        public string SelectAddress { get; set; }
        public int DataLength { get; set; }
    }
    /// <summary>
    /// ch設定變更事件Eargs
    /// </summary>
    public class ChSettingChangedEventArgs : EventArgs {
        public Channel Channel { get; set; }
    }
    //軸號變更事件Eargs
    public class ChAxisChangedEventArgs : ChSettingChangedEventArgs {
        public byte BeforeAxisNo { get; set; }
        public byte ChangedAxisNo { get; set; }
    }

}
