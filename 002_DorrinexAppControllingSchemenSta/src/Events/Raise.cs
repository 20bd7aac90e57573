/*
 * Invokes a CustomEventHandler.Action with newly built arguments and does nothing when the handler
 * is null. The object initializers assign the same values the constructors already set, so the
 * arguments match what the constructor alone would give.
 */
using System;

namespace Dorrinex.App.Controlling.SchemenStamm.Classes
{
    public static class Raise
    {
        public static void Event(object sender, int button, CustomEventHandler.Action handler)
        {
            if (handler == null)
                return;

            var args = new CustomEventHandler.CustomEventArgsAction(button) {
                Button = button
            };

            // The handler runs synchronously on the caller's thread; a multicast delegate calls
            // each of its targets in turn with the same args object.
            handler(sender, args);
        }

        public static void Event(object sender, int button, object value, CustomEventHandler.Action handler)
        {
            if (handler == null)
                return;

            var args = new CustomEventHandler.CustomEventArgsAction(button, value) {
                Button = button,
                Value = value
            };

            handler(sender, args);
        }
    }
}
