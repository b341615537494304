// Stand-in for the UnityScript runtime library, not the library itself: the list and number
// parsing the game's scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items;

        public Array(object[] items) => this.items = new List<object>(items);

        public int length => items.Count;

        public object this[int index] => items[index];

        /// <summary>A new list: these items, then the given ones.</summary>
        public Array concat(IEnumerable more) => new Array(items.Concat(more.Cast<object>()).ToArray());
    }

    public static class UnityBuiltins
    {
        /// <summary>The whole number the text starts with, or 0 where it starts with none.</summary>
        public static int parseInt(string value)
        {
            var m = Regex.Match(value ?? "", @"^\s*[-+]?\d+");
            return m.Success ? int.Parse(m.Value) : 0;
        }
    }
}
