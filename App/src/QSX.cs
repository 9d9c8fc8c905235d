namespace App
{
    /// <summary>
    /// The module state of the signed-in session. A module the access check did not grant must
    /// be verified again, so column edits that depend on it start out cancelled.
    /// </summary>
    public static class QSX
    {
        public sealed class qsxEntity
        {
            public static qsxEntity Instance { get; } = new qsxEntity();

            public bool IsNewModuleVerify => !SessionFlags.ModuleEnabled;
        }
    }
}
