using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;

namespace CalvaVik.SetupSystem.SS00090
{
    /// <summary>
    /// リブート機能管理機能を持ちます
    /// </summary>
    public static class RebootManager
    {
        /// <summary>
        /// Returns false when the request fails or the amplifier reports Impossible. Any other
        /// status counts as supported.
        /// </summary>
        public static bool IsSupportSoftwareReset( byte axisNo )
        {
            // リクエストを作成
            string sendCommand = SoftResetService.MakeSendCommand( SoftResetService.RequestCode.Status );
            RequestProcess request = new RequestProcess( axisNo );
            request.SendService.Add( sendCommand );

            // リクエスト送信 
            AxisUtils.LoggedCommandRequest( request );

            if ( request.Result != CommunicationResult.Success )
            {
                return false;
            }

            SoftResetService.StatusCode status = SoftResetService.ParseStatus( request.RecvService[0] );
            return !(status == SoftResetService.StatusCode.Impossible);
        }
    }
}
