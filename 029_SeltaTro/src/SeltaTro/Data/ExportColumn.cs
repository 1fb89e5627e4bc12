using System;
using System.Reflection;

namespace SeltaTro.Data
{
    /// <summary>
    /// Relazione tra le colonne delle tabelle in db e tra le proprietà degli oggetti da stampare.
    /// Se la relazione non prevede il mapping o la rinomina degli oggetti esiste una classe base 
    /// che permette la generazione dinamica delle colonne in base al mapping inverso per i campi
    /// </summary>
    public class ExportColumn
    {
        private PropertyInfo _pi;
        private string _Caption;
        /// <summary>
        /// Left unset, this stays 0, so every unassigned column shares index 0.
        /// </summary>
        private int _ColumnIndex;
        private string _DataFormat;
        /// <summary>
        /// Starts at -1 rather than 0, so a FormatId that was never assigned can be told apart from
        /// one set to 0.
        /// </summary>
        private int _FormatId = -1;
        private string _ValueMember;

        /// <summary>
        /// Riferimento ad un oggetto di tipo System.Reflection.PropertyInfo. Necessario 
        /// per accedere ai valori della proprietà per la costruzione dei campi da esportare
        /// </summary>
        public PropertyInfo pi
        {
            get { return _pi; }
            set { _pi = value; }
        }

        /// <summary>
        /// Caption per i campi della riga delle intestazioni
        /// </summary>
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        /// <summary>
        /// Indice della colonna su cui esportare il valore della proprietà nella cella del foglio excel
        /// </summary>
        public int ColumnIndex
        {
            get { return _ColumnIndex; }
            set { _ColumnIndex = value; }
        }

        /// <summary>
        /// Stringa di formattazione da passare al metodo 
        /// System.Object.ToString(this.grdReportData.Columns(index).DataFormat)
        /// </summary>
        public string DataFormat
        {
            get { return _DataFormat; }
            set { _DataFormat = value; }
        }

        public int FormatId
        {
            get { return _FormatId; }
            set { _FormatId = value; }
        }

        /// <summary>
        /// Stored as given. Nothing here checks it against pi or requires it to match a property
        /// name.
        /// </summary>
        public string ValueMember
        {
            get { return _ValueMember; }
            set { _ValueMember = value; }
        }

    }

}
