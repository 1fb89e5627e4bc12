// Stand-in for the missing Renvaren.UIElements.UISegmentedButtons of the Renvaren UI toolkit: a button bar whose
// segments (Items) work as one choice: a tap checks its segment and unchecks the others; every change of an
// item's Check raises ItemCheckChanged. UIBaseButtonBar lays the segments out and paints them (checked = pressed).

namespace Renvaren.UIElements
{
	public class UISegmentedButtons : UIBaseButtonBar
	{
		public event UIBarItemEventHandler ItemCheckChanged;

		protected virtual void OnItemCheckChanged(UIBarItemEventArgs e)
		{
			if (ItemCheckChanged != null)
				ItemCheckChanged(this, e);
		}

		/// <summary>Each segment fills its share of the bar.</summary>
		protected override UIButton OnCreateItemTemplate()
		{
			UIButton b = base.OnCreateItemTemplate();
			b.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
			return b;
		}

		/// <summary>A tap before the first paint still finds the segments laid out.</summary>
		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			if (ResetFlags(ElementInternalFlags.LayoutUpdated))
				ProcessLayoutUpdate();
			base.OnMouseDown(e);
		}

		internal override void OnItemChecked(int itemIndex, CheckAction action)
		{
			if (action != CheckAction.MouseUp || itemIndex < 0)
				return;
			m_selectedIndex = itemIndex;
			for (int i = 0; i < Items.Count; i++)
				if (i != itemIndex)
					Items[i].Check = false;
			Items[itemIndex].Check = true;
		}

		internal override void OnItemPropertyChanged(UIBarItem item, BarItemPropertyName name)
		{
			base.OnItemPropertyChanged(item, name);
			if (name == BarItemPropertyName.Check)
				OnItemCheckChanged(new UIBarItemEventArgs(item));
		}
	}
}
