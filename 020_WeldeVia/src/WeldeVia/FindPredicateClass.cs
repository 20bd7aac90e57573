/*
 * Holds a key and tests string key/value pairs against it, so the instance method can serve as a
 * match predicate.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

namespace weldevia
{
	internal class FindPredicateClass
	{
		private string _key;

		public FindPredicateClass(string key)
		{
			_key = key;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool KeyString(KeyValuePair<string, string> kvp)
		{
			// String == compares ordinally and case-sensitively; a null key matches only a null
			// key.
			bool result = kvp.Key == _key;
			GC.KeepAlive(this);
			return result;
		}
	}
}
