/*
 * Pairs an arbitrary identifier with display text and hands those pairs to an Android
 * ArrayAdapter. The adapter keeps its own reference to the array so it can look entries up by
 * position, read the identifier at a position, or find an entry by exact text.
 */
using Android.Content;
using Android.Runtime;
using Android.Widget;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace migapp
{
    public class ListItem
    {
        public ListItem(object iD, string text)
        {
            ID = iD;
            Text = text;
        }

        public object ID { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// ArrayAdapter renders a row from the item's ToString by default, so rows show Text.
        /// </summary>
        override public string ToString()
        {
            return Text;
        }
    }
    public class ListItemAdapter : ArrayAdapter<ListItem>
    {
        private IList<ListItem> objects;

        public ListItemAdapter(Context context, int textViewResourceId, ListItem[] objects) : base(context, textViewResourceId, objects)
        {
            this.objects = objects;
        }

        public override int Count => objects.Count;

        /// <summary>
        /// Declared with new, so this hides the base method only for callers that hold a
        /// ListItemAdapter reference.
        /// </summary>
        new public ListItem GetItem(int position)
        {
            return objects[position];
        }
        public object GetItemId(int position)
        {
            return objects[position].ID;
        }
        /// <summary>
        /// Exact, case-sensitive match that returns the first match when texts repeat. First throws
        /// InvalidOperationException when no item matches.
        /// </summary>
        public ListItem GetItem(string Text)
        {
            return objects.First(x => x.Text == Text);
        }
    }
}
