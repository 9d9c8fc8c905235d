// Members of the report entity stand-in that the call proxies of the program need.
namespace DimensionX.Entity.Report
{
    public partial class RptRowDetails
    {
        // Moves the row to another index of the table it is built into.
        public void SetRowIndex(int rowIndex)
        {
            RowIndex = rowIndex;
        }
    }
}
