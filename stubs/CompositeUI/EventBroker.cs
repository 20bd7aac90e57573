// Stands in for the event broker of the Composite UI Application Block (Microsoft.Practices.CompositeUI.EventBroker):
// the attributes and enums 017 uses, and the topics of one work item, which join each registered
// object's published events to the methods subscribed to the same topic.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>
    /// CAB's PublicationScope also has Global and Descendants; this stub has only WorkItem.
    /// </summary>
    public enum PublicationScope
    {
        WorkItem
    }

    /// <summary>
    /// CAB's ThreadOption also has Background, which this stub lacks.
    /// </summary>
    public enum ThreadOption
    {
        Publisher,
        UserInterface
    }

    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public sealed class EventPublicationAttribute : Attribute
    {
        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            Topic = topic;
            Scope = scope;
        }

        public string Topic { get; private set; }
        public PublicationScope Scope { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic, ThreadOption thread)
        {
            Topic = topic;
            Thread = thread;
        }

        public string Topic { get; private set; }
        public ThreadOption Thread { get; private set; }
    }

    /// <summary>
    /// The event topics of a work item: Register joins an object's [EventPublication] events and
    /// [EventSubscription] methods by topic, Unregister takes them out again. Firing a published
    /// event calls every subscription of its topic; a UserInterface subscription of a control
    /// runs on the control's thread.
    /// </summary>
    public class EventTopics
    {
        private class Eintrag
        {
            public object Item;
            public string Topic;
            public EventInfo Event;
            public Delegate Handler;
            public MethodInfo Method;
            public ThreadOption Thread;
        }

        private class Publikation
        {
            public EventTopics Topics;
            public string Topic;

            public void Fire(object sender, EventArgs e)
            {
                Topics.Fire(Topic, sender, e);
            }
        }

        private readonly List<Eintrag> _eintraege = new List<Eintrag>();

        public void Register(object item)
        {
            foreach (EventInfo ev in item.GetType().GetEvents(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                foreach (EventPublicationAttribute a in ev.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    var publikation = new Publikation { Topics = this, Topic = a.Topic };
                    Delegate handler = Delegate.CreateDelegate(ev.EventHandlerType, publikation, typeof(Publikation).GetMethod("Fire"));
                    ev.GetAddMethod(true).Invoke(item, new object[] { handler });
                    _eintraege.Add(new Eintrag { Item = item, Topic = a.Topic, Event = ev, Handler = handler });
                }
            foreach (MethodInfo method in item.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                foreach (EventSubscriptionAttribute a in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                    _eintraege.Add(new Eintrag { Item = item, Topic = a.Topic, Method = method, Thread = a.Thread });
        }

        public void Unregister(object item)
        {
            foreach (Eintrag eintrag in _eintraege.FindAll(x => x.Item == item))
            {
                if (eintrag.Event != null)
                    eintrag.Event.GetRemoveMethod(true).Invoke(item, new object[] { eintrag.Handler });
                _eintraege.Remove(eintrag);
            }
        }

        public void Fire(string topic, object sender, EventArgs e)
        {
            foreach (Eintrag eintrag in _eintraege.FindAll(x => x.Method != null && x.Topic == topic))
            {
                var control = eintrag.Item as Control;
                if (eintrag.Thread == ThreadOption.UserInterface && control != null && control.InvokeRequired)
                    control.Invoke((Action)(() => Aufrufen(eintrag, sender, e)));
                else
                    Aufrufen(eintrag, sender, e);
            }
        }

        private static void Aufrufen(Eintrag eintrag, object sender, EventArgs e)
        {
            try
            {
                eintrag.Method.Invoke(eintrag.Item, new object[] { sender, e });
            }
            catch (TargetInvocationException ex)
            {
                // The first subscriber exception is rethrown as it is and ends the firing, so
                // later subscriptions of the topic are not called. CAB instead calls every
                // subscriber and then throws an EventTopicException that gathers all their
                // exceptions.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
