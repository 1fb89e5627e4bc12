/*
 * Data object for one entry of the QUALETROWeighing table: a nullable Id and a recall code, each a
 * plain property over its own backing field.
 */
using Log;


namespace DoubleWeighingCatalogue.QUALETRO
{
	public class QUALETROWeighing
        : DesignPatterns.EditableObject
    {
        private int? _Id;
        public int? Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _RecallCode;
        public string RecallCode
        {
            get { return _RecallCode; }
            set { _RecallCode = value; }
        }

    }
}
