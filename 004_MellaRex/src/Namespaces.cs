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
