namespace FtpClient.Localization {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FtpClient.Localization.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguire utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Connessione non riuscita.
        /// </summary>
        internal static string txt_ConnectionFailed {
            get {
                return ResourceManager.GetString("txt_ConnectionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Problema nella cancellazione del file.
        /// </summary>
        internal static string txt_DeleteFailed {
            get {
                return ResourceManager.GetString("txt_DeleteFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Richiesta di abilitazione alla modifica dell&apos;host.
        ///Sei sicuro di voler rendere modificabile questo parametro ? Le modifiche sono a rischio utente, le impostazioni di base sono raccomandate.
        ///Clicca su Si per abilitare, No per mantenere la modifica disabilitata.
        /// </summary>
        internal static string txt_HostInputRequest {
            get {
                return ResourceManager.GetString("txt_HostInputRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Percorso non valido.
        /// </summary>
        internal static string txt_InvalidPath {
            get {
                return ResourceManager.GetString("txt_InvalidPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Test completato.
        /// </summary>
        internal static string txt_TestCompleted {
            get {
                return ResourceManager.GetString("txt_TestCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Test completato &lt;{replaceMe}&gt;.
        /// </summary>
        internal static string txt_TestCompletedFile {
            get {
                return ResourceManager.GetString("txt_TestCompletedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il test non è andato a buon fine.
        ///Controlla i valori nella pagina.
        /// </summary>
        internal static string txt_TestFailed {
            get {
                return ResourceManager.GetString("txt_TestFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserire un valore per l&apos;host.
        /// </summary>
        internal static string txt_ValidHostname {
            get {
                return ResourceManager.GetString("txt_ValidHostname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserire un valore intero per la porta.
        /// </summary>
        internal static string txt_ValidPort {
            get {
                return ResourceManager.GetString("txt_ValidPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserire un valore per il protocollo.
        /// </summary>
        internal static string txt_ValidProtocol {
            get {
                return ResourceManager.GetString("txt_ValidProtocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserire un valore per il nome utente.
        /// </summary>
        internal static string txt_ValidUsername {
            get {
                return ResourceManager.GetString("txt_ValidUsername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chiudi.
        /// </summary>
        internal static string uiButtonClose {
            get {
                return ResourceManager.GetString("uiButtonClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salva.
        /// </summary>
        internal static string uiButtonSaveAndExit {
            get {
                return ResourceManager.GetString("uiButtonSaveAndExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Test.
        /// </summary>
        internal static string uiButtonTest {
            get {
                return ResourceManager.GetString("uiButtonTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impostazioni host.
        /// </summary>
        internal static string uiLabelCaption {
            get {
                return ResourceManager.GetString("uiLabelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Host.
        /// </summary>
        internal static string uiLabelHost {
            get {
                return ResourceManager.GetString("uiLabelHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Password.
        /// </summary>
        internal static string uiLabelPassword {
            get {
                return ResourceManager.GetString("uiLabelPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Porta.
        /// </summary>
        internal static string uiLabelPort {
            get {
                return ResourceManager.GetString("uiLabelPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Protocollo.
        /// </summary>
        internal static string uiLabelProtocol {
            get {
                return ResourceManager.GetString("uiLabelProtocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Utente.
        /// </summary>
        internal static string uiLabelUserName {
            get {
                return ResourceManager.GetString("uiLabelUserName", resourceCulture);
            }
        }
    }
}
