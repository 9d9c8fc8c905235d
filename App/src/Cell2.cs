using System;

namespace App
{
    /// <summary>
    /// One stored point of a measured item. Items keep their points as Cell2 so that other point
    /// kinds can sit in the same list.
    /// </summary>
    public partial class Cell2
    {
    }

    /// <summary>
    /// A point in drawing coordinates. Used as a size it carries the width in X and the height in
    /// Y; the third component is its value.
    /// </summary>
    public partial class DataPoint : Cell2
    {
        public DataPoint()
        {
        }

        public DataPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double Width
        {
            get { return X; }
            set { X = value; }
        }

        public double Height
        {
            get { return Y; }
            set { Y = value; }
        }

        public double Value
        {
            get { return Z; }
            set { Z = value; }
        }

        /// <summary>
        /// Plane distance between two points; the third component is not used.
        /// </summary>
        public static double Distance(DataPoint a, DataPoint b)
        {
            double dx = a.X - b.X;
            double dy = a.Y - b.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
