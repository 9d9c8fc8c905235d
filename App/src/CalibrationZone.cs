using System;

namespace App
{
    /// <summary>
    /// A calibrated part of a drawing: its own offset and scale over a value range, set from a
    /// measured length (Long) against its true length (Fore), an angle and a displacement.
    /// Index and level 0 mean the drawing itself.
    /// </summary>
    public partial class CalibrationZone
    {
        public CalibrationZone()
        {
            ScaleX = 1.0;
            ScaleY = 1.0;
            CreatedDate = DateTime.Now;
            ModifiedDate = CreatedDate;
        }

        public int Id { get; set; }

        public int Index { get; set; }

        public int Level { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Number of items measured in the zone.
        /// </summary>
        public int Count { get; set; }

        public double OffsetX { get; set; }

        public double OffsetY { get; set; }

        public double ScaleX { get; set; }

        public double ScaleY { get; set; }

        public double Minimum { get; set; }

        public double Maximum { get; set; }

        public double SourceFirst { get; set; }

        public double SourceSecond { get; set; }

        public double LongValue { get; set; }

        public double ForeValue { get; set; }

        public double AngleValue { get; set; }

        public double DisplacementValue { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime ModifiedDate { get; set; }

        public CalibrationZone Clone()
        {
            return (CalibrationZone)MemberwiseClone();
        }

        /// <summary>
        /// Compares with an earlier copy. A new name changes the layout of the zone list; any other
        /// difference changes the values. Flags already set stay set.
        /// </summary>
        public bool HasChangesFrom(CalibrationZone other, ref bool layoutChanged, ref bool valuesChanged)
        {
            if (Name != other.Name)
            {
                layoutChanged = true;
            }
            if (OffsetX != other.OffsetX || OffsetY != other.OffsetY || ScaleX != other.ScaleX || ScaleY != other.ScaleY
                || Minimum != other.Minimum || Maximum != other.Maximum
                || LongValue != other.LongValue || ForeValue != other.ForeValue
                || AngleValue != other.AngleValue || DisplacementValue != other.DisplacementValue)
            {
                valuesChanged = true;
            }
            return layoutChanged || valuesChanged;
        }

        public override string ToString()
        {
            return Name ?? string.Empty;
        }
    }
}
