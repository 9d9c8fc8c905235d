/*
 * Plain settable container for type, code, description, unit, price and cumulative values, with no
 * logic of its own.
 */
namespace App
{
    internal sealed class VtInfo
    {
        public string MainVtType { get; set; }

        public string VtkCode { get; set; }

        public string VtkDescription { get; set; }

        public string MainVtCode { get; set; }

        public string MainVtDesc { get; set; }

        public double MainVtCummulative { get; set; }

        public string MainVtUnit { get; set; }

        public string MainVtPrice { get; set; }
    }
}
