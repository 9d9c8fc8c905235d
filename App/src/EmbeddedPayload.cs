namespace App
{
    /// <summary>
    /// Reader of the program's own constants. The code names each number by an offset into a data
    /// block that was embedded in the original build; that block is not in the sources, so every
    /// reader returns 0 and decodes nothing.
    /// </summary>
    public static partial class EmbeddedPayload
    {
        public static int ReadInt32(int offset)
        {
            return 0;
        }

        public static int GetConstant(int offset)
        {
            return 0;
        }

        public static double ReadDouble(int offset)
        {
            return 0;
        }

        public static float ReadSingle(int offset)
        {
            return 0;
        }

        public static double ResolveDouble(int offset)
        {
            return 0;
        }

        public static float ResolveFloat(int offset)
        {
            return 0;
        }
    }
}
