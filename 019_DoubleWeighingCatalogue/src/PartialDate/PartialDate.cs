/*
 * Holds the row Id and the time the partial total was last reset; only Id goes through
 * CheckPropertyChanged.
 */
using System;
using DesignPatterns;

namespace DoubleWeighingCatalogue.PartialDate
{
    public class PartialDate : EditableObject
    {
        private int? _Id;

        public int? Id
        {
            get { return _Id; }
            set { CheckPropertyChanged("Id", ref _Id, ref value); }
        }
        public DateTime? LastResetPartialTot { get; set; }
        
    }
}
