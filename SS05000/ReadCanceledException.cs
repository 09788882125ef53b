/*
 * Exception signalling that data reading was cancelled manually; it carries only a message.
 */
using System;
using CalvaVik.SetupSystem.SS00001;
namespace CalvaVik.SetupSystem.SS05000
{
    /// <summary>
    /// 手工终止读取数据的异常
    /// </summary>
    public class ReadCanceledException : SetupApplicationException
    {
        /// <summary>
        /// The message goes unchanged to the base constructor.
        /// </summary>
        public ReadCanceledException(String message) : 
            base(message)
        {

        }
    }
}
