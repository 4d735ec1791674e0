using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace MellaRex.ServicePrep
{
    /// <summary>
    /// Mono's HTTP client waits forever on a kept-alive connection that the server has closed, so
    /// the service clients open a connection for each call.
    /// </summary>
    public static class KeepAlive
    {
        public static void Disable(ServiceEndpoint endpoint)
        {
            var binding = new CustomBinding(endpoint.Binding);
            binding.Elements.Find<HttpTransportBindingElement>().KeepAliveEnabled = false;
            endpoint.Binding = binding;
        }
    }
}
