namespace GalleRex.Browsers
{
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un nome di proprietà modificare il file ResX ed eseguire nuovamente ResGen
    // con l'opzione /str o completare nuovamente il progetto di Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ModuleIcons
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public ModuleIcons()
        {
        }

        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache, utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.Browsers.ModuleIcons", typeof(ModuleIcons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap Allarmi
        {
            get
            {
                object obj = ResourceManager.GetObject("Allarmi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap Aree
        {
            get
            {
                object obj = ResourceManager.GetObject("Aree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap Attuatori
        {
            get
            {
                object obj = ResourceManager.GetObject("Attuatori", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap CombinatoreTelefonico
        {
            get
            {
                object obj = ResourceManager.GetObject("CombinatoreTelefonico", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap ControlloDaRemoto
        {
            get
            {
                object obj = ResourceManager.GetObject("ControlloDaRemoto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap Iditeck
        {
            get
            {
                object obj = ResourceManager.GetObject("Iditeck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap IditeckTessere
        {
            get
            {
                object obj = ResourceManager.GetObject("IditeckTessere", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap ImpostazioniSistema
        {
            get
            {
                object obj = ResourceManager.GetObject("ImpostazioniSistema", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap Ingressi
        {
            get
            {
                object obj = ResourceManager.GetObject("Ingressi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap MemoriaStorica
        {
            get
            {
                object obj = ResourceManager.GetObject("MemoriaStorica", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap MFT
        {
            get
            {
                object obj = ResourceManager.GetObject("MFT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap OrganiComando
        {
            get
            {
                object obj = ResourceManager.GetObject("OrganiComando", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap Orologio
        {
            get
            {
                object obj = ResourceManager.GetObject("Orologio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap ProgrammatoreOrarioCondizioni
        {
            get
            {
                object obj = ResourceManager.GetObject("ProgrammatoreOrarioCondizioni", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap ProgrammatoreOrarioDefinizioni
        {
            get
            {
                object obj = ResourceManager.GetObject("ProgrammatoreOrarioDefinizioni", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap ProgrammatoreOrarioEsecuzioneEvento
        {
            get
            {
                object obj = ResourceManager.GetObject("ProgrammatoreOrarioEsecuzioneEvento", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap ProgrammatoreOrarioEvento
        {
            get
            {
                object obj = ResourceManager.GetObject("ProgrammatoreOrarioEvento", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap ProgrammatoreOrarioStraordinario
        {
            get
            {
                object obj = ResourceManager.GetObject("ProgrammatoreOrarioStraordinario", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap Ronda
        {
            get
            {
                object obj = ResourceManager.GetObject("Ronda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap Sirene
        {
            get
            {
                object obj = ResourceManager.GetObject("Sirene", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap Stato
        {
            get
            {
                object obj = ResourceManager.GetObject("Stato", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap Uscite
        {
            get
            {
                object obj = ResourceManager.GetObject("Uscite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap UtentiAree
        {
            get
            {
                object obj = ResourceManager.GetObject("UtentiAree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap UtentiCodiciOpzioni
        {
            get
            {
                object obj = ResourceManager.GetObject("UtentiCodiciOpzioni", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
