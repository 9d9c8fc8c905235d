using System;
using System.Drawing;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// A text label placed on a drawing, with its font, colours and the stamps of who created and
    /// last changed it.
    /// </summary>
    public partial class ItemRecord
    {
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

        public int PageCount { get; set; }

        public int Number { get; set; }

        public string Created { get; set; }

        public string Modified { get; set; }

        [JsonIgnore]
        public string StartValue
        {
            get { return Created; }
        }

        [JsonIgnore]
        public string EndValue
        {
            get { return Modified; }
        }

        /// <summary>
        /// A stamp for display. The closing stamp of a label that was never changed after it was
        /// made is left blank.
        /// </summary>
        public string FormatValue(string stamp, bool closing)
        {
            if (string.IsNullOrEmpty(stamp) || (closing && stamp == Created))
            {
                return string.Empty;
            }
            return stamp;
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
