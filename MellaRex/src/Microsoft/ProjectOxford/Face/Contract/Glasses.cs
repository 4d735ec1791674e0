/*
 * Enumerates the kinds of eyewear a face can be classified with, numbered from zero.
 */
namespace Microsoft.ProjectOxford.Face.Contract
{
    public enum Glasses
    {
        NoGlasses = 0,

        Sunglasses = 1,

        ReadingGlasses = 2,

        SwimmingGoggles = 3
    }
}
