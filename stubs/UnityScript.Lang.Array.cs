// Replacement for UnityScript's runtime Array (UnityScript.Lang.Array), which no registry serves: a list of
// objects that grows when an index past its end is set.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		private readonly List<object> items;

		public Array(params object[] items)
		{
			this.items = new List<object>(items);
		}

		public object this[int index]
		{
			get
			{
				return this.items[index];
			}
			set
			{
				while (this.items.Count <= index)
				{
					this.items.Add(null);
				}
				this.items[index] = value;
			}
		}
	}
}
