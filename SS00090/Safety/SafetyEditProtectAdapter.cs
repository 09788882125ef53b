/*
 * Wraps the safety parameter protection commands for one axis: checking protection, verifying a
 * password, setting a password and setting restriction. Each call builds a service string, sends
 * it through requestAxis and reads the first reply. A communication failure turns into false.
 */
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;


namespace CalvaVik.SetupSystem.SS00090.Safety
{
    public class SafetyEditProtectAdapter
    {
        public SafetyEditProtectAdapter(AxisManager axis)
        {
            Axis = axis;
        }

        public AxisManager Axis { get; private set; }

        public bool Check()
        {
            var service = SafetyParameterProtectService.MakeCheck();
            var retService = requestAxis(service);
            // A failed request returns false, the same as a negative check, so callers can't tell
            // the two apart.
            if (retService == null)
            {
                return false;
            }
            return SafetyParameterProtectService.GetCheckResult(retService);
        }

        public bool Verify(string password)
        {
            var service = SafetyParameterProtectService.MakeVerify(password);
            var retService = requestAxis(service);
            if (retService == null)
            {
                return false;
            }
            return SafetyParameterProtectService.GetVerifyResult(retService);
        }

        public bool SetPassword(string password)
        {
            var service = SafetyParameterProtectService.MakeProtect(password);
            // True means only that the axis replied; the reply content isn't checked.
            return (requestAxis(service) != null);
        }

        public bool SetRestrict()
        {
            var service = SafetyParameterProtectService.MakeRestrict();
            return (requestAxis(service) != null);
        }

        /// <summary>
        /// Sends one service to Axis.AxisNumber and returns the first received service, or null
        /// when the request fails.
        /// </summary>
        private string requestAxis(string service)
        {
            var req = new RequestProcess(Axis.AxisNumber);
            req.SendService.Add(service);
            AxisUtils.LoggedCommandRequest(req);
            if (req.Result != CommunicationResult.Success)
            {
                return null;
            }
            return req.RecvService[0];
        }
    }
}
