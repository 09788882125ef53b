/*
 * Maps two-character service codes to handler objects and splits raw command strings into their
 * parts. The static constructor builds one shared instance of each listed service and keys it by
 * its ServiceCode; GetService and IsSafetyService look codes up in that table. The string helpers
 * treat the first two characters of a command as the code and the rest as the data. The
 * Is...Service checks compare that code with the code of a freshly built Connect, Disconnect or
 * Nop instance.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace CalvaVik.SetupSystem.SS00051
{
    public static class Service
    {
        #region readonly...

        //コマンド識別単位でObjectを管理するディクショナリ
        private static readonly Dictionary<string, IService> dictService = new Dictionary<string, IService>();

        #endregion

        #region static コンストラクタ…

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so two services sharing a ServiceCode would
        /// make this static constructor fail and leave the whole Service class unusable. The
        /// instance created here is the one GetService returns every time for its code.
        /// </summary>
        static Service()
        {
            foreach (IService service in new IService[] {
					new Services.ErrorResponseService()
                    , new Services.NopService()
					, new Services.ConnectService()
					, new Services.DisconnectService()
					, new Services.ServoOnService()
					, new Services.AlarmClearService()
					, new Services.EncoderClearService()
					, new Services.AddressParameterWriteService()
					, new Services.AddressParameterReadService()
					, new Services.TraceExecuteService()
					, new Services.TraceExecutedService()
					, new Services.ScrollExecuteService()
					, new Services.ScrollDataReadService()
					, new Services.AlarmHistoryClearService()
					, new Services.AlarmHistoryClearStatusService()
					, new Services.SupportFunctionReferenceService()
					, new Services.TestOperationTuningService()
					, new Services.PasswordCheckService()
					, new Services.GetAxisService()
					, new Services.GetAmpModelService()
					, new Services.GetMotorModelService()
					, new Services.DriveRecorderService()
					, new Services.SoftResetService()
                    , new Services.PointdataWriteOneItemService()
                    , new Services.PointdataReadOneItemService()
				    , new Services.StatusHistoryClearService()
                    , new Services.OriginSettingService()
                    , new Services.ForceOutputSignalService()
					, new Services.DataUploadService()
					, new Services.SafetySetupVersionNotifyService()
					, new Services.SafetyParameterProtectService()
					, new Services.SafetyParameterInitService()
					, new Services.SafetyMemoryReadService()
					, new Services.SafetyMemoryWriteService()
					, new Services.SafetyMemoryWriteDecisionService()
				})
                dictService.Add(service.ServiceCode, service);
        }

        #endregion

        #region プロパティ…

        /// <summary>
        /// Unlike GetService, each get builds a new instance instead of returning the one kept in
        /// the table.
        /// </summary>
        public static IService NopService
        {
            get { return new Services.NopService(); }
        }

        public static IService ConnectService
        {
            get { return new Services.ConnectService(); }
        }

        public static IService DisconnectService
        {
            get { return new Services.DisconnectService(); }
        }

        public static IService ErrorResponseService
        {
            get { return new Services.ErrorResponseService(); }
        }

        #endregion

        #region メソッド…

        public static string MakeNopServiceString()
        {
            return NopService.ServiceCode;
        }

        public static string MakeConnectServiceString()
        {
            // Appends the fixed data "01" to the code, giving "0201"; MakeDisconnectServiceString
            // likewise gives "0301".
            return ConnectService.ServiceCode + "01";
        }

        public static string MakeDisconnectServiceString()
        {
            return DisconnectService.ServiceCode + "01";
        }

        public static IService GetService(string serviceCode)
        {
            IService service;
            // An unknown code yields null instead of an exception, but a null code makes
            // TryGetValue throw ArgumentNullException.
            if (!dictService.TryGetValue(serviceCode, out service)) return null;
            return service;
        }

        //安全コマンドの解析可否情報
        public static bool IsSafetyService(string serviceCode)
        {
            // True only when the registered handler implements ISafetyService; an unknown code
            // gives false because null matches no type.
            return (GetService(serviceCode) is ISafetyService);
        }

        public static string GetServiseCodeString(string service)
        {
            if (service == null) return string.Empty;
            // Strings shorter than two characters give an empty code instead of throwing; "A401"
            // gives "A4".
            if (service.Length < 2) return string.Empty;
            return service.Substring(0, 2);
        }

        public static byte[] GetServiseCode(string service)
        {
            // Each character becomes one byte, and Encoding.ASCII turns characters outside ASCII
            // into '?'.
            return Encoding.ASCII.GetBytes(GetServiseCodeString(service));
        }

        public static string GetServiseDataString(string service)
        {
            if (service == null) return string.Empty;
            // A string of exactly two characters has no data part, so "A4" gives an empty string
            // while "A401" gives "01".
            if (service.Length <= 2) return string.Empty;
            return service.Substring(2);
        }

        public static byte[] GetServiseData(string service)
        {
            return Encoding.ASCII.GetBytes(GetServiseDataString(service));
        }

        public static bool IsConnectService(string command)
        {
            if (command == null) return false;
            if (command.Length < 2) return false;
            // The code part must match exactly, so "0201" passes while shorter input fails; the
            // Disconnect and Nop checks below follow the same steps.
            if (!GetServiseCodeString(command).Equals(ConnectService.ServiceCode)) return false;
            return true;
        }

        public static bool IsDisconnectService(string command)
        {
            if (command == null) return false;
            if (command.Length < 2) return false;
            if (!GetServiseCodeString(command).Equals(DisconnectService.ServiceCode)) return false;
            return true;
        }

        public static bool IsNopService(string command)
        {
            if (command == null) return false;
            if (command.Length < 2) return false;
            if (!GetServiseCodeString(command).Equals(NopService.ServiceCode)) return false;
            return true;
        }

        #endregion
    }
}
