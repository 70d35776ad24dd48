// Stands in for DotNetBar's item collection (Bar.Items, BaseItem.SubItems, tab strips' Tabs).
// It tells its owner when the list or one of its items changes.
using System;
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar
{
    public class SubItemsCollection : Collection<BaseItem>
    {
        private int updating;

        /// <summary>Items were added or removed.</summary>
        internal event EventHandler ListChanged;

        /// <summary>An item's text, visibility or other shown state changed; the sender is the item.</summary>
        internal event EventHandler ItemChanged;

        public void AddRange(BaseItem[] items)
        {
            updating++;
            try
            {
                foreach (BaseItem item in items)
                {
                    Add(item);
                }
            }
            finally
            {
                updating--;
            }
            RaiseListChanged();
        }

        /// <summary>True when an item with this name is in the collection.</summary>
        public bool Contains(string name)
        {
            foreach (BaseItem item in this)
            {
                if (item.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Changed += OnItemChanged;
            RaiseListChanged();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            this[index].Changed -= OnItemChanged;
            base.SetItem(index, item);
            item.Changed += OnItemChanged;
            RaiseListChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnItemChanged;
            base.RemoveItem(index);
            RaiseListChanged();
        }

        protected override void ClearItems()
        {
            foreach (BaseItem item in this)
            {
                item.Changed -= OnItemChanged;
            }
            base.ClearItems();
            RaiseListChanged();
        }

        private void OnItemChanged(object sender, EventArgs e)
        {
            if (ItemChanged != null)
            {
                ItemChanged(sender, e);
            }
        }

        private void RaiseListChanged()
        {
            if (updating == 0 && ListChanged != null)
            {
                ListChanged(this, EventArgs.Empty);
            }
        }
    }
}
