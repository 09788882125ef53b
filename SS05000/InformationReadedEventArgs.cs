using System;
namespace CalvaVik.SetupSystem.SS05000
{
    /// <summary>
    /// 数据读取完毕，UI层可以立即呈现的数据
    /// </summary>
    public class InformationReadedEventArgs : EventArgs
    {
        /// <summary>
        /// 如果赋值为True，则终止数据的读取
        /// </summary>
        public Boolean Cancel { get; set; }
        /// <summary>
        /// 取消信息
        /// </summary>
        public String CancelMessage { get; set; }

    }
}
