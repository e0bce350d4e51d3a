// Stand-in for the host's bound list that raises its change events on the UI thread of its owner control.
using System.Collections.Generic;
using System.ComponentModel;

namespace TORLATIX.Core.UI
{
    public class BindingListInvoked<T> : BindingList<T>
    {
        private ISynchronizeInvoke owner;

        public BindingListInvoked(List<T> items) : base(items) { }

        /// <summary>The control on whose thread list changes are raised.</summary>
        public void SetInvokedItem(ISynchronizeInvoke owner) => this.owner = owner;

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (owner != null && owner.InvokeRequired) owner.Invoke((System.Action)(() => base.OnListChanged(e)), null);
            else base.OnListChanged(e);
        }
    }
}
