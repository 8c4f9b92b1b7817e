/*
 * Declares a callback type that hands a single string value to its subscribers.
 */
namespace VelnoTix.DialogForms
{
    public delegate void BarCodeControlCodeHandler(string value);
}
