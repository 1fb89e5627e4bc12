/*
 * Orders AdminPageItem entries by GroupName and then by Caption, and places a null item before any
 * non-null one; two references to the same item count as equal.
 */
using System;
using System.Collections.Generic;
using SeltaTro.Forms;


namespace SeltaTro.Controls.Forms
{
    class AdminItemComparer : IComparer<AdminPageItem>
    {

        #region IComparer<AdminPageItem> Members

        public int Compare(AdminPageItem first, AdminPageItem second)
        {
            if (Object.ReferenceEquals(first, second)) return 0;
            if (first == null) return -1;
            if (second == null) return 1;
            // The group comparison is reduced to -1 or 1, while the caption comparison is returned
            // unchanged; for example, group "A" against "B" gives -1 whatever the captions are.
            int result = first.GroupName.CompareTo(second.GroupName);
            if (result < 0) return -1;
            if (result > 0) return 1;
            return first.Caption.CompareTo(second.Caption);
        }

        #endregion
    }
}
