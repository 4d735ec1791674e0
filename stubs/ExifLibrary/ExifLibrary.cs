// Stand-in for the ExifLibrary namespace of ExifLibNet, which is not served:
// ImageResolution.cs imports it and uses nothing from it.
namespace ExifLibrary
{
}
