using System.Collections.Generic;

namespace ScaleDefinition
{
    /// <summary>
    /// Raccoglie tutti gli errori di una singola Cella (un singolo nodo)
    /// </summary>
    public interface IDCellStatus
    {
        /// <summary>
        /// Firmware della Cella
        /// </summary>
        string Firmware { get; }
        /// <summary>
        /// Indirizzo della cella
        /// </summary>
        int Address { get; }
        /// <summary>
        /// Seriale
        /// </summary>
        string Serial { get; }
        /// <summary>
        /// Seriale On Card
        /// </summary>
        string SerialOnCard { get; }
        /// <summary>
        /// Lista degli status della singola cella
        /// </summary>
        List<DCellStatusError> Status { get; }

        /// <summary>
        /// Valore di compensazione angolo "semplice"
        /// </summary>
        decimal CornerAdjustment { get; }

        /// <summary>
        /// Valore di compensazione angolo su card cella
        /// </summary>
        decimal CornerAdjOnCard { get; }

        /// <summary>
        /// Tensione di alimentazione
        /// </summary>
        decimal PowerSupply { get; }
        /// <summary>
        /// Tensione interna
        /// </summary>
        decimal InternalVoltage { get; }
        /// <summary>
        /// Temperatura cella
        /// </summary>
        decimal Temperature { get; }

        /// <summary>
        /// Ritorna true se ho un errore di id
        /// </summary>
        bool IsIdError {get;}
    }
}
