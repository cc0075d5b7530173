// Part of the Word stand-in (stubs/WordHost): the groups of a tab or the controls of a group; each part
// put in the list is shown in the container, in list order.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace WordHost
{
    internal class HostPartList<T> : Collection<T>
    {
        private readonly Control container;

        public HostPartList(Control container)
        {
            this.container = container;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            var control = ((HostPart)(object)item).Control;
            container.Controls.Add(control);
            container.Controls.SetChildIndex(control, index);
        }
    }
}
