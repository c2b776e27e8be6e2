/*
 * Selects an FT2232 device or a numbered COM port; values reach native code as integers.
 */
namespace ZenviTro
{
    public enum SerialType
    {
        FT2232 = 0,
        COM = 1
    }
}
