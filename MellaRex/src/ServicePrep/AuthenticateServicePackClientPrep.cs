namespace MellaRex.ServicePrep
{
    /// <summary>The remote service's client on the endpoint that app.config sets for its contract.</summary>
    public class AuthenticateServicePackClientPrep : AuthenticateService.AuthenticateServicePackClient
    {
        public AuthenticateServicePackClientPrep()
        {
            KeepAlive.Disable(Endpoint);
        }
    }
}
