using System;
using System.Drawing;
using System.Globalization;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// A text label placed on a drawing: its text, font and colours, the two values it shows and
    /// the stamps of who made and last changed it.
    /// </summary>
    public partial class ItemRecord
    {
        private string created;
        private string modified;

        public ItemRecord()
        {
            Id = Guid.NewGuid().ToString("N");
            ForeColor = Color.Black;
            BackColor = Color.Transparent;
        }

        public string Id { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        public string FontName { get; set; }

        public double TextHeight { get; set; }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        /// <summary>
        /// Position of the label in drawing coordinates.
        /// </summary>
        public double X { get; set; }

        public double Y { get; set; }

        public string Code { get; set; }

        public int PageCount { get; set; }

        public int Number { get; set; }

        /// <summary>
        /// The two values a label shows, from and to.
        /// </summary>
        public double FirstValue { get; set; }

        public double SecondValue { get; set; }

        [JsonIgnore]
        public double StartValue
        {
            get { return FirstValue; }
        }

        [JsonIgnore]
        public double EndValue
        {
            get { return SecondValue; }
        }

        /// <summary>
        /// Stamp of who made the label; setting it dates the label.
        /// </summary>
        public string Created
        {
            get { return created; }
            set
            {
                created = value;
                StartTime = DateTime.Now;
            }
        }

        public string Modified
        {
            get { return modified; }
            set
            {
                modified = value;
                EndTime = DateTime.Now;
            }
        }

        /// <summary>
        /// When the label was made and last changed; kept after the stamps so that reading a saved
        /// label restores them.
        /// </summary>
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// A value for display; an end value equal to the start value is left blank.
        /// </summary>
        public string FormatValue(double value, bool isEnd)
        {
            if (isEnd && value == FirstValue)
            {
                return string.Empty;
            }
            return value.ToString("0.###", CultureInfo.CurrentCulture);
        }

        public ItemRecord Clone()
        {
            return (ItemRecord)MemberwiseClone();
        }

        public override string ToString()
        {
            return Name ?? Text ?? string.Empty;
        }
    }
}
