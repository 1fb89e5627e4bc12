/*
 * Defines the shared base for weighing logic that the rest of the program works through.
 * Subclasses must supply the command-based queries: input weight, second-weight check, print
 * completion and clearing. The parameterless overloads reuse the shared command if one is set;
 * otherwise they open their own command from DBManager and close it when done. The virtual checks
 * and settings accept everything by default until a subclass overrides them.
 */
using DoubleWeighingCatalogue.Weighing;
using System;
using System.Data;

namespace DoubleWeighing.Logic
{
    abstract class Worker
    {
        /// <summary>
        /// Shared command for the parameterless overloads; when set, they run on it and leave its
        /// connection for the owner to close.
        /// </summary>
        public IDbCommand pCommand { get; set; }

        public void ChangeCommand(IDbCommand command)
        {
            pCommand = command;
        }

        public abstract string Code { get; }
        public abstract string GetInputWeight(IDbCommand command);
        /// <summary>
        /// Returns the subclass result on the shared or a fresh command; any exception is logged
        /// and null is returned instead.
        /// </summary>
        public virtual string GetInputWeight()
        {
            IDbCommand commad = null;
            // Stays true only when this method created the command, so the finally block closes
            // only what it opened.
            bool closeCon = true;
            try
            {
                if (pCommand != null)
                {
                    commad = pCommand;
                    closeCon = false;
                }
                else
                {
                    commad = DBManager.Instance.AppDbConnectionManager.CreateCommand();
                }
                return GetInputWeight(commad);
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
            }
            finally
            {
                if (closeCon)
                    DBManager.Instance.AppDbConnectionManager.Close(commad);
            }
            return null;
        }

        /// <summary>
        /// True when no input weight string exists, either null or empty, for the given command.
        /// </summary>
        public bool IsInputWeighing(IDbCommand command)
        {
            return string.IsNullOrEmpty(GetInputWeight(command));
        }
        public bool IsInputWeighing()
        {
            // Also true when the lookup threw, because GetInputWeight() then returns null.
            return string.IsNullOrEmpty(GetInputWeight());
        }

        public abstract bool EndInputPrint(IDbCommand command);
        public abstract bool EndOutputPrint(IDbCommand command);
        public abstract void ClearCurrent(bool resetData);

        #region WEIGHTING

		#region DATE

		/// <summary>
		/// The default accepts any date; subclasses override it to restrict.
		/// </summary>
		public virtual bool CheckWeighingDate() { return true; }

		#endregion DATE

		#region WEIGHT

		/// <summary>
		/// The default accepts any weight string without parsing it.
		/// </summary>
		public virtual bool CheckMaximumWeight(string weight)
        {
            return true;
        }
        public abstract bool HasSecondWeight(IDbCommand command);

        #endregion WEIGHT
        #endregion

        #region WEIGHING INFO

        #region SIGNAL HOLDING

        public virtual bool InputWeighingEnabled { get; protected set; }

        #endregion SIGNAL HOLDING

        #region PRINT TEMPLATES
        #region PRINTING LAYOUT

        public virtual string MainInputLayout { get; protected set; }
        public virtual string MainOutputLayout { get; protected set; }

        public virtual string SecondaryInputLayout { get; protected set; }
        public virtual string SecondaryOutputLayout { get; protected set; }

        #endregion PRINTING LAYOUT

        #region TICKET COPY NUMBER

        public virtual int? InputTicketCopyNumber { get; protected set; }
        public virtual int? OutputTicketCopyNumber { get; protected set; }
        #endregion

        #endregion PRINT TEMPLATES

        #endregion WEIGHING INFO

		/// <summary>
		/// Negative weighings are allowed unless a subclass returns true.
		/// </summary>
		public virtual bool BlockNegativeWeighings() { return false; }
    }
}
