/*
 * Stored record naming one weighing by nullable id; the batch send reads these and deletes them.
 */
namespace PrintedDataString
{
    public class PrDataStr : DesignPatterns.EditableObject
    {
        private int? pIdWeighing;

        public int? IdWeighing
        {
            get { return this.pIdWeighing; }
            set { this.pIdWeighing = value; }
        }
    }
}
