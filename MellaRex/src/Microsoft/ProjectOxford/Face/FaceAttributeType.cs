/*
 * Lists face attributes that can be requested, numbered in declaration order from Age at zero.
 */
namespace Microsoft.ProjectOxford.Face
{
    public enum FaceAttributeType
    {
        Age,
        Gender,
        FacialHair,
        Smile,
        HeadPose,
        Glasses
    }
}
