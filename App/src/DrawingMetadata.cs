/*
 * Plain holder for a serialized hashtag string plus optional serialized group and drawing
 * identifiers.
 */
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Functions;

namespace App
{
	/// <summary>
	/// Структура параметров функции
	/// </summary>
    public sealed class DrawingMetadata
    {
		public string DxGroupId { get; set; }
		public string DxDrawingId { get; set; }
		public string HashTags { get; set; }
        public DrawingMetadata(string serializedHashtags)
		{
			this.HashTags = serializedHashtags;
		}
        /// <summary>
        /// Chains to the one-argument constructor to set HashTags first. When only that constructor
        /// is used, both identifiers stay null.
        /// </summary>
        public DrawingMetadata(string serializedHashtags,
			string serializedDxGroupId, string serializedDxDrawingId)
			: this(serializedHashtags)
		{
			this.DxDrawingId = serializedDxDrawingId;
			this.DxGroupId = serializedDxGroupId;
		}
    }
}
