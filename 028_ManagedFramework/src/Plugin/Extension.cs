/*
 * Holds one plugin extension's data (its extension point name, owning plugin, content and name) as
 * plain properties with no checks.
 */
namespace ManagedFramework.Plugin
{
   internal class Extension : IExtension
   {
      #region IExtension Members
      private IPlugin plugin;
      private string content;

      public string ExtensionPointName
      {
         get
         {
            return extensionPointName;
         }
         set
         {
            extensionPointName = value;
         }
      }

      public IPlugin Plugin
      {
         get
         {
            return plugin;
         }
         set
         {
            plugin = value;
         }
      }

      public string Content
      {
         get
         {
            return content;
         }
         set
         {
            content = value;
         }
      }

      #endregion

      /// <summary>
      /// Backing fields for ExtensionPointName and Name; like the other fields, they stay null
      /// until set.
      /// </summary>
      private string extensionPointName;
      private string name;

      #region IExtension Members are public 
      public string Name
      {
         get
         {
            return name;
         }
         set
         {
            name = value;
         }
      }
      #endregion
   }
}
