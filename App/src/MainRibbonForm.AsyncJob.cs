namespace App
{
    public sealed partial class MainRibbonForm
    {
        /// <summary>
        /// Carries a background-task notice to the UI thread: the window shows the wait cursor
        /// while the task runs.
        /// </summary>
        private sealed class AsyncJob
        {
            public bool Flag;
            public MainRibbonForm Owner;
            public object Sender;

            internal void ApplyToggle()
            {
                Owner.UseWaitCursor = Flag;
            }
        }
    }
}
