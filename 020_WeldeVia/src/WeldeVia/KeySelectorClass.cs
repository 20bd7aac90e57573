/*
 * Returns the key of a string key/value pair, for use as a grouping key selector.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace weldevia
{
	internal class KeySelectorClass
	{
		public string GroupByKey(KeyValuePair<string, string> item)
		{
			string key = item.Key;
			GC.KeepAlive(this);
			return key;
		}
	}
}
