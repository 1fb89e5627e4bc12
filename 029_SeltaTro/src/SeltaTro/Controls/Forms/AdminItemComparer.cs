/*
 * Orders admin page items for sorting. The same reference compares equal, and a null item sorts
 * before any other. Otherwise items sort by GroupName, then by Caption within a group.
 */
using System;
using System.Collections;
using SeltaTro.Forms;
using System.Collections.Generic;

namespace SeltaTro.Controls.Forms
{
	class AdminItemComparer : IComparer<AdminPageItem>
	{
		public int Compare(AdminPageItem first, AdminPageItem second)
		{
			if (object.ReferenceEquals(first, second))
				return 0;
			else if (first == null)
				return -1;
			else if (second == null)
				return 1;
			else
			{
				int result = first.GroupName.CompareTo(second.GroupName);
				if (result < 0)
					return -1;
				else if (result > 0)
					return 1;
				else
					return first.Caption.CompareTo(second.Caption);
			}
		}
	}
}
