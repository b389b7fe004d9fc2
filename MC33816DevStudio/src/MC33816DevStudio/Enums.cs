/*
 * Declares the Bin, Hex and Dec notations that the custom text boxes take.
 */
namespace MC33816DevStudio
{
    public class Enums
    {
        public enum Notation
        {
            Bin,
            Hex,
            Dec
        };
    }
}
