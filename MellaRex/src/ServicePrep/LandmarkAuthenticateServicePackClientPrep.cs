namespace MellaRex.ServicePrep
{
    /// <summary>The Landmark service's client on the endpoint that app.config sets for its contract.</summary>
    public class LandmarkAuthenticateServicePackClientPrep : LandmarkAuthenticateService.AuthenticateServicePackClient
    {
        public LandmarkAuthenticateServicePackClientPrep()
        {
            KeepAlive.Disable(Endpoint);
        }
    }
}
