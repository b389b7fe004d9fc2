/*
 * Declares a parameterless delegate type with no return value.
 */
namespace MC33816DevStudio {
    public delegate void StdOutEventHandler();
}
