/*
 * Forwards one queued PBU license counter to the remote service. The license code, type and count
 * go into one IncreasePbuLicenseCount call with the current auth token, through a client disposed
 * after the call.
 */
using MellaRex.DbEntities;
using MellaRex.ServicePrep;
using LogAPI;
namespace MellaRex.Uploaders
{
    /// <summary>
    /// Processes the PBU counter uploads from local database
    /// </summary>
    internal sealed class PbuCounterProcessor : DatabaseQueueProcessor<PbuCounterUpload>
    {
        public PbuCounterProcessor(Logger errorLogger)
            : base(errorLogger, Logger.ErrorType.PbuCounter)
        { }

        protected override void ProcessInternal(PbuCounterUpload item)
        {
           
            using (var service = new AuthenticateServicePackClientPrep())
            {
                service.IncreasePbuLicenseCount(
                    Program.AuthToken.Value,
                    item.LicenseCode,
                    item.Type,
                    item.Count);
            }
        }
    }
}
