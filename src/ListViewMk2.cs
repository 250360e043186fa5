using System;
using System.Windows.Forms;

namespace KMLCreator
{
    /// <summary>
    /// A ListView that can select every row, virtual rows included.
    /// </summary>
    public class ListViewMk2 : ListView
    {
        /// <summary>
        /// Selects every row of the list; in virtual mode, every index up to VirtualListSize.
        /// </summary>
        public void SelectAll()
        {
            int count = VirtualMode ? VirtualListSize : Items.Count;
            BeginUpdate();
            for (int i = 0; i < count; i++)
                SelectedIndices.Add(i);
            EndUpdate();
        }
    }
}
