namespace ScaleDefinition
{
    /// <summary>
    /// Information about scale's data
    /// </summary>
    public interface IScaleData
    {
        /// <summary>
        /// Gross value
        /// </summary>
        string Gross { get; }

        /// <summary>
        /// Tare value
        /// </summary>
        string Tare { get; }

        /// <summary>
        /// Tare1 value
        /// </summary>
        string Tare1 { get; }

        /// <summary>
        /// Tare2 value
        /// </summary>
        string Tare2 { get; }

        /// <summary>
        /// Net value
        /// </summary>
        string Net { get; }

        /// <summary>
        /// Tare type info
        /// </summary>
        TareTypeEnum TareSet { get; }

        /// <summary>
        /// Status data string
        /// </summary>
        string StatusWord { get; }

        /// <summary>
        /// Scale status definition
        /// </summary>
        /// <returns></returns>
        IScaleStatus GetScaleStatus();

        bool UnderWeight { get; }
        bool StableWeight { get; }
        bool OverWeight { get; }
        bool MinWeight { get; }
        bool CenterZero { get; }
    }
    
    /// <summary>
    /// Status di una bilancia con 16 flag di stato
    /// </summary>
    public interface IScaleStatus
    {
        /// <summary>
        /// Flag: Bilancia Sigillata
        /// </summary>
        bool SealedScale { get; }
        /// <summary>
        /// Flag: Errore Convertitore
        /// </summary>
        bool ConverterFailure { get; }
        /// <summary>
        /// Flag: Errore di Configurazione Scala
        /// </summary>
        bool ConfigError { get; }
        
        /// <summary>
        /// Flag: Sottopeso
        /// </summary>
        bool UnderWeight { get; }
        /// <summary>
        /// Flag: Tara inserita
        /// </summary>
        bool TareSet { get; }
        /// <summary>
        /// Flag: Tara memorizzata
        /// </summary>
        bool TareStore { get; }
        /// <summary>
        /// Flag: Peso non valido
        /// </summary>
        bool InvalidWeight { get; }
        /// <summary>
        /// Flag: LSB di peso esteso
        /// </summary>
        bool WeightExtLSB { get; }
        /// <summary>
        /// Flag: Peso stabile
        /// </summary>
        bool StableWeight { get; }
        /// <summary>
        /// Flag: Sovrapeso
        /// </summary>
        bool OverWeight { get; }
        /// <summary>
        /// Flag: MSB di peso esteso
        /// </summary>
        bool WeightExtMSB { get; }
        /// <summary>
        /// Flag: Peso minimo
        /// </summary>
        bool MinWeight { get;}
        
        /// <summary>
        /// Flag: Tare Lock
        /// </summary>
        bool TareLock { get; }
        /// <summary>
        /// Flag: Tipo di tara
        /// </summary>
        bool TareType { get; }
        /// <summary>
        /// Flag: Centro zero
        /// </summary>
        bool CenterZero { get; }
        /// <summary>
        /// Validità della stringa di status
        /// </summary>
        bool ValidValue { get; }
        /// <summary>
        /// Ritorna lo status in forma di stringa
        /// </summary>
        string StatusWord { get; } 
        
        
    }

}
