namespace Galtebex
{
    public partial class Search
    {
    }
}
