// Namespaces that the first commit's files import and use nothing from.
namespace MellaRex.Model
{
}

namespace ImageProcessing.Objects
{
}

namespace MellaRex.DatabaseSimpleQueueService
{
}

namespace CsXmpToolkit
{
}

// Outside libraries' namespaces (not served) that FacebookApiHelper imports and uses nothing from.
namespace Tweetinvi
{
}

namespace Tweetinvi.Models
{
}

namespace Google.Apis.Urlshortener.v1
{
}
