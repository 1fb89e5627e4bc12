namespace DoubleWeighingCatalogue.Weighing.Device
{
    /// <summary>
    /// Names of the weighing states and kinds stored in the Weighing table (Status text and
    /// OperationType number of WeighingDbManager).
    /// </summary>
    public abstract class AWeighingDevice
    {
        public enum WeighingStatus
        {
            FirstWeighing
        }

        /// <summary>
        /// FirstSave: the first weighing is saved to be recalled by its code (ADR).
        /// </summary>
        public enum WeighingOperationType
        {
            FirstSave = WeighingDbManager.OperationTypeADR
        }
    }
}
