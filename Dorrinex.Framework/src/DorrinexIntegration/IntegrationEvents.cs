using System;

namespace Dorrinex.DorrinexIntegration
{
    /// <summary>Progress of a native integration run (text and percent).</summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(string text, int progress)
        {
            Text = text;
            Progress = progress;
        }

        public string Text { get; private set; }
        public int Progress { get; private set; }
    }

    /// <summary>Events the native integrations raise for the managed side.</summary>
    public static class IntegrationEvents
    {
        public static event EventHandler<ProgressEventArgs> Progress;

        public static void RaiseProgress(object sender, ProgressEventArgs e)
        {
            EventHandler<ProgressEventArgs> handler = Progress;
            if (handler != null)
                handler(sender, e);
        }
    }
}
