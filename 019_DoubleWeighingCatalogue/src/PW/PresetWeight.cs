namespace DoubleWeighingCatalogue.PW
{
    /// <summary>
    /// A preset weight order: the weight the operator typed, which stands as the first weight.
    /// </summary>
    public class PresetWeight : DesignPatterns.EditableObject
    {
        private string _InputWeight;
        public string InputWeight
        {
            get { return _InputWeight; }
            set { CheckPropertyChanged("InputWeight", ref _InputWeight, ref value); }
        }
    }
}
