/*
 * Event-argument types that carry a source Uri and a Topic beside a changed value, a progress
 * state or a native event's name and data. ChangeEventArgs and UriEventArgs cannot change after
 * construction. ProgressEventArgs lets a handler change Text, Count and MaxCount on the same
 * instance the raiser passed in.
 */
using System;
using System.ComponentModel;

namespace Dorrinex.Framework.Base
{
    public class ChangeEventArgs<T> : EventArgs
    {
        public ChangeEventArgs(string uri, string topic, T value)
        {
            Uri = uri;
            Topic = topic;
            Value = value;
        }

        public string Uri { get; private set; }
        public string Topic { get; private set; }
        public T Value { get; private set; }
    }

    /// <summary>
    /// Derives from CancelEventArgs, so a handler can set Cancel to true; the raiser reads it after
    /// the handlers return and decides whether to go on.
    /// </summary>
    public class UriEventArgs : CancelEventArgs
    {
        public UriEventArgs(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; private set; }
    }

    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(string uri, string topic, string text, int count, int maxCount)
        {
            Uri = uri;
            Topic = topic;
            Text = text;
            Count = count;
            MaxCount = maxCount;
        }

        public string Uri { get; private set; }
        public string Topic { get; private set; }
        public string Text { get; set; }
        public int Count { get; set; }
        public int MaxCount { get; set; }
    }

    /// <summary>An event between a hosted screen and the native host: its name and its data (text).</summary>
    public class CppEventArgs : EventArgs
    {
        public CppEventArgs(string eventName, string eventData)
        {
            EventName = eventName;
            EventData = eventData;
        }

        public string EventName { get; private set; }
        public string EventData { get; private set; }
    }
}
