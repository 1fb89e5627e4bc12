/*
 * Holds the option labels of one option section and keeps their links current. Each label that is
 * added gets this collection as its parent and is reported to the owning UIOptionView. Each label
 * that is removed is reported and then unparented. Replacing and clearing run through the same two
 * hooks. The owner chain runs from the section to its section collection to the view, and a
 * missing link anywhere in it turns the notifications off.
 */
namespace Renvaren.UIElements
{
using System.Collections;
    public class UIOptionItemEventArgs
    {
        #region Constructors

        public UIOptionItemEventArgs(OptionLabel element, OptionSectionCollection section)
        {
            m_item = element;
            m_section = section;
        }

        #endregion

        #region Properties

        public OptionLabel Item { get { return m_item; } }
        public OptionSectionCollection Section { get { return m_section; } }

        #endregion

        #region Fields

        OptionSectionCollection m_section;
        OptionLabel m_item;

        #endregion
    }

    public class OptionItemCollection : CollectionBase, IUISerializable
    {
        #region Fields

        internal OptionSection m_section;

        #endregion

        #region Constructors

        public OptionItemCollection(OptionSection owner)
        {
            this.m_section = owner;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sections is null when the collection has no section. Owner is also null when the section
        /// has no section collection.
        /// </summary>
        public OptionSectionCollection Sections { get { return (this.m_section != null) ? this.m_section.Owner : null; } }
        public UIOptionView Owner { get { return (this.m_section != null && this.m_section.Owner != null) ? this.m_section.Owner.m_owner : null; } }

        #endregion

        #region Methods

        public int Add(OptionLabel value)
        {
            return List.Add((object)value);
        }

        public void Insert(int index, OptionLabel value)
        {
            List.Insert(index, (object)value);
        }

        public void Remove(OptionLabel value)
        {
            List.Remove((object)value);
        }

        public bool Contains(OptionLabel value)
        {
            return List.Contains((object)value);
        }

        public int IndexOf(OptionLabel value)
        {
            return List.IndexOf((object)value);
        }

        /// <summary>
        /// Out-of-range reads return OptionLabel.Empty instead of throwing, and out-of-range writes
        /// are ignored.
        /// </summary>
        public OptionLabel this[int index]
        {
            get
            {
                if (index >= 0 && index < List.Count)
                    return (OptionLabel)InnerList[index];
                return OptionLabel.Empty;
            }
            set
            {
                if (index >= 0 && index < List.Count)
                    List[index] = (object)value;
            }
        }

        /// <summary>
        /// Matches the first label whose Name equals name under ordinal, case-sensitive comparison.
        /// The getter returns null when nothing matches, and the setter then adds nothing.
        /// </summary>
        public OptionLabel this[string name]
        {
            get
            {
                for (int i = 0; i < Count; i++)
                {
                    OptionLabel item = InnerList[i] as OptionLabel;
                    if (item != null && string.Equals(item.Name, name))
                        return item;
                }
                return null;
            }
            set
            {
                for (int i = 0; i < Count; i++)
                {
                    OptionLabel item = InnerList[i] as OptionLabel;
                    if (item != null && string.Equals(item.Name, name))
                    {
                        List[i] = (object)value;
                        return;
                    }
                }
            }
        }
        #endregion

        #region CollectionBase overrides

        protected override void OnInsertComplete(int index, object value)
        {
            // A null value stays null after the cast, so it is neither parented nor reported.
            OptionLabel item = (OptionLabel)value;
            if (item != null)
            {
                item.SetParentCollection(this);

                if (this.Owner != null)
                    this.Owner.OnItemAdded(new UIOptionItemEventArgs(item, this.Sections));
            }
            base.OnInsertComplete(index, value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            OptionLabel item = (OptionLabel)value;
            if (item != null)
            {
                // The view is notified while the item still has its parent link; the link is
                // cleared afterwards.
                if (this.Owner != null)
                    this.Owner.OnItemRemoved(new UIOptionItemEventArgs(item, this.Sections));

                item.SetParentCollection(null);
            }

            base.OnRemoveComplete(index, value);
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            // Replacing an item unparents and reports the old one, then parents and reports the new one.
            OnRemoveComplete(index, oldValue);
            OnInsertComplete(index, newValue);
            base.OnSetComplete(index, oldValue, newValue);
        }

        protected override void OnClear()
        {
            // CollectionBase.Clear does not call OnRemoveComplete per item, so each label is
            // reported and unparented here before the base class empties the list.
            for (int i = 0; i < Count; i++)
                OnRemoveComplete(i, this[i]);
            base.OnClear();
        }

        #endregion

        #region IUISerializable Members

        /// <summary>
        /// Child elements are named OptionItem. Writing passes false for the type flag, so the
        /// collection element gets no Type attribute, and an empty collection writes nothing at
        /// all.
        /// </summary>
        public void ReadXml(UIReader reader)
        {
            reader.ReadCollection(this, "OptionItem", null);
        }
        public void WriteXml(UIWriter writer, string name)
        {
            writer.WriteCollection(this, name, "OptionItem", false);
        }

        #endregion
    }
}
