/*
 * Flags every item for import and not export, then shows an Import form over the same list modally
 * and disposes it.
 */
using System.Collections.Generic;

namespace CSV
{
    public class ShowImport
    {
        public void Execute(List<ItemType> items)
        {
            // A null list throws here, before any form opens.
            foreach (ItemType i in items)
            {
                i.Import = true;
                i.Export = false;
            }

            Import form = new Import(items);
            form.ShowDialog();
            form.Dispose();
        }
    }
}
