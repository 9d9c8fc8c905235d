namespace App
{
    /// <summary>
    /// Program-wide export options: whether an export asks before it runs, and what it says.
    /// </summary>
    public sealed class Global
    {
        public static Global Instance { get; } = new Global();

        public bool Mexp { get; set; }

        public string m_expoptips { get; set; } = string.Empty;
    }
}
