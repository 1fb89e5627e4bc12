/*
 * Creates a new RangeListForm on every call and opens it with Show.
 */
using System;

namespace ManagedFramework.Device.Range
{
    public static class RangeList
    {
        public static void Show()
        {
            RangeListForm form = new RangeListForm();
            form.Show();
        }
    }
}
