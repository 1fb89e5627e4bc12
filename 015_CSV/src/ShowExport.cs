/*
 * Flags every item for export and not import, then shows an Export form over the same list modally
 * and disposes it.
 */
using System.Collections.Generic;

namespace CSV
{
    public class ShowExport
    {
        public void Execute(List<ItemType> items)
        {
            // A null list throws here, before any form opens.
            foreach (ItemType i in items)
            {
                i.Import = false;
                i.Export = true;
            }

            Export form = new Export(items);
            form.ShowDialog();
            form.Dispose();
        }
    }
}
