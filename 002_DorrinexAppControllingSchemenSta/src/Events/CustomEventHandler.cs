/*
 * Defines the event data passed between the controls: an int button code plus an optional value.
 * Also defines the delegate type for handlers of that data, which Raise builds and invokes.
 */
using System;

namespace Dorrinex.App.Controlling.SchemenStamm.Classes
{
    public class CustomEventHandler
    {
        public class CustomEventArgsAction : EventArgs
        {
            public int Button { get; set; }

            public object Value { get; set; }

            /// <summary>
            /// With this constructor, Value stays null.
            /// </summary>
            public CustomEventArgsAction(int button)
            {
                this.Button = button;
            }

            public CustomEventArgsAction(int button, object value)
            {
                this.Button = button;
                this.Value = value;
            }
        }

        public delegate void Action(object sender, CustomEventArgsAction e);
    }
}
