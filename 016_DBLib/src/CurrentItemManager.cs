using System;
using System.Data;

namespace DBLib
{
	/// <summary>
	/// Holds the current item and its position. CurrentChanged fires only when Current changes by
	/// Equals.
	/// </summary>
	public class CurrentItemManager<T>
	{
        #region Members & Properties
		private int? pPosition = null;
		/// <summary>
		/// Posizione dell'item corrente nel Database
		/// </summary>
		public int? Position
		{
			get { return pPosition; }
			set { pPosition = value; }
		}
	
		private T pCurrent = default(T);
		/// <summary>
		/// Attributo inerente all'item corrente
		/// (viene notificato un evento se il valore viene cambiato)
		/// </summary>
		public virtual T Current
		{
			get { return pCurrent; }
			set { setCurrent(value); }
		}
		#endregion
		
		#region Methods
        protected void setCurrent(T item)
        {
            // Null to null is no change, so no event is raised.
            if (pCurrent == null && item == null) return;

            // Clearing the item also clears Position, while a new non-null item leaves Position as
            // it was.
            if (pCurrent == null || !pCurrent.Equals(item))
            {
                if (item == null)
                {
                    pPosition = null;
                    item = default(T);
                }
                
                pCurrent = item;
                // Through the property the event gets a null command. SetCurrent passes one so
                // handlers can use the caller's command.
                onCurrentChanged(null);
            }
        }

        /// <summary>
        /// Imposta l'attributo Current in modo corretto per le manager con aux tables
        /// </summary>
        /// <param name="item"></param>
        public virtual void SetCurrent(T item, IDbCommand command)
        {
            if (pCurrent == null && item == null) return;

            if (pCurrent == null || !pCurrent.Equals(item))
            {
                if (item == null)
                {
                    pPosition = null;
                    item = default(T);
                }

                pCurrent = item;
                onCurrentChanged(command);
            }
        }
        #endregion

        #region CurrentChanged Event
		public delegate void CurrentChangedHandler(IDbCommand command);

		/// <summary>
		/// Evento di notifica cambiamento dell'attributo Current
		/// </summary>
		public event CurrentChangedHandler CurrentChanged;
		
		private void onCurrentChanged(IDbCommand command)
		{
			if (CurrentChanged != null)
				CurrentChanged(command);
		}
		#endregion
    }
}
