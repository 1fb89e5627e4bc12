/*
 * Collects objects passed to Add. On Dispose it disposes each one that is IDisposable and drops
 * the list, so an Add after that starts a new list.
 */
using System;
using System.Collections.Generic;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
	public class UIResources : IDisposable
    {
		public UIResources()
		{
		}

        #region IDisposable Members

        public void Dispose()
        {
			if (m_imageLists != null)
			{
				foreach(Object o in m_imageLists)
				{
					if (o is IDisposable)
						((IDisposable)o).Dispose();
				}
				m_imageLists.Clear();
				m_imageLists = null;
			}
		}

		#endregion

		internal void Add(Object img)
		{
			// The list is created on the first Add.
			if (m_imageLists == null)
				m_imageLists = new List<Object>();
			m_imageLists.Add(img);
		}

		List<Object> m_imageLists = null;
    }
}
