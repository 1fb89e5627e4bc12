/*
 * Contract for listing sorted, filtered weighing records and counting distinct field values
 * through a caller-supplied database command.
 */
using System.Collections.Generic;
using System.Data;

namespace DoubleWeighingCatalogue.Total
{
    public interface IWeighingManager
    {
        IEnumerable<Weighing.Weighing> GetWeighingList(string orderby, bool ascending, 
            string where, IDbCommand command);
        
        int CountDistinct(string field, string where, IDbCommand command);
    }
}
