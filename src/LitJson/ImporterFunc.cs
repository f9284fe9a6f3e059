/*
 * Delegates that convert an input to another value, untyped and generic.
 */
namespace LitJson {
    internal delegate object ImporterFunc (object input);
    public delegate TValue ImporterFunc<TJson, TValue> (TJson input);
}
