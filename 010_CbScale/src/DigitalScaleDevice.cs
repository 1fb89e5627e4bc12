using CbWeightViewer;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ScaleDefinition;

namespace CbScale
{
    /// <summary>
    /// Questa classe permette con i metodi specifici di accedere alle informazioni delle celle nelle bilance di tipo digitale.
    /// </summary>
    public class DigitalScaleDevice
    {
        /// <summary>
        /// Restituisce l'oggetto che contiene le informazioni sullo stato della bilancia digitale.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Le informazioni sullo stato della bilancia digitale.</returns>
        public static DigitalScaleStatus GetDigitalScaleStatus(String ScaleName)
        {
            // Pass-through to Scale. The scale name is handed on unchecked, so an unknown name is
            // handled by Scale.GetDigitalScaleStatus.
            return Scale.GetDigitalScaleStatus(ScaleName);
        }

        #region "methods"
        /// <summary>
        /// Metodo che permette di ottenere il numero delle celle del dispositivo digitale.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da interrogare.</param>
        /// <returns>Il numero delle celle del dispositivo collegato con la scala con il nome passato per parametro.</returns>
        public static int GetCellNo(String ScaleName)
        {
            // The cell count returned here gives the valid range of cell indexes for
            // GetCellDiagnostic and the expected length of the per-cell lists below.
            return DigitalScale.GetCellNo(ScaleName);
        }

        /// <summary>
        /// Metodo che permette di ottenere le diagnostiche sulle performance della cella nelle bilance di tipo digitale.
        /// </summary>
        /// <param name="scale">Nome della scala da interrogare.</param>
        /// <param name="cellno">Indice della cella di cui bisogna leggere la diagnostica</param>
        /// <returns>Lo stato della cella.</returns>
        public static IDCellStatus GetCellDiagnostic(string scale, int cellno)
        {
            // cellno is forwarded as is. No range check is done here against GetCellNo, so
            // out-of-range indexes are handled by DigitalScale.
            return DigitalScale.GetCellDiagnostic(scale, cellno);
        }

        /// <summary>
        /// Metodo che permette di ottenere il peso delle singole celle del dispositivo digitale.
        /// </summary>
        /// <param name="scale">Nome della scala da interrogare.</param>
        /// <returns>Il peso delle singole celle del dispositivo collegato con la scala con il nome passato per parametro.</returns>
        public static List<string> GetCellsWeight(String scale)
        {
            // Weights come back as strings, one entry per cell, in the device's own formatting.
            // Callers that need numbers must parse them.
            return DigitalScale.GetCellsWeight(scale);
        }

        /// <summary>
        /// Metodo che permette di ottenere lo stato delle singole celle del dispositivo digitale.
        /// </summary>
        /// <param name="scale">Nome della scala da interrogare.</param>
        /// <returns>I dati di status delle celle del dispositivo collegato con la scala con il nome passato per parametro.</returns>
        public static List<CellStatusWord8> GetCellStatus(String scale)
        {
            // Returns one status word per cell, in the same order as the other per-cell lists.
            return DigitalScale.GetCellStatus(scale);
        }

        /// <summary>
        /// Metodo che permette di ottenere il conteggio interno delle singole celle del dispositivo digitale.
        /// </summary>
        /// <param name="scale">Nome della scala da interrogare.</param>
        /// <returns>Il conteggio interno delle singole celle del dispositivo collegato con la scala con il nome passato per parametro.</returns>
        public static List<string> GetCellsInternalCount(String scale)
        {
            // Internal counts are raw strings, one per cell. They are not converted to weight
            // units here.
            return DigitalScale.GetCellsInternalCount(scale);
        }
        #endregion
    }
}
