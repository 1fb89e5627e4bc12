/*
 * LookUpValue stores a Catalog plus KeyName, KeyValue and KeyCatalog strings, and tags itself with
 * Name "LookUpValue". LookUpValueBarcode adds a DecimalSeparator to those settings.
 */
namespace ManagedFramework.Device.Printer.Field {
    public class LookUpValue : AField {
        private string catalog;
        private string keyName;
        private string keyValue;
        private string keyCatalog;

        public LookUpValue() {
            this.Name = "LookUpValue";
        }

        public string Catalog {
            get { return this.catalog; }
            set { this.catalog = value; }
        }

        public string KeyName {
            get { return this.keyName; }
            set { this.keyName = value; }
        }

        public string KeyValue {
            get { return this.keyValue; }
            set { this.keyValue = value; }
        }

        public string KeyCatalog {
            get { return this.keyCatalog; }
            set { this.keyCatalog = value; }
        }
    }

  public class LookUpValueBarcode : LookUpValue
  {
    private DecimalSeparatorType separator;
    /// <summary>
    /// The base constructor runs first and sets Name to "LookUpValue". This body then overwrites
    /// it, so a new LookUpValueBarcode reports "LookUpValueBarcode".
    /// </summary>
    public LookUpValueBarcode()
    {
      this.Name = "LookUpValueBarcode";
    }

    public DecimalSeparatorType DecimalSeparator
    {
      get { return separator; }
      set { separator = value; }
    }
  }
}
