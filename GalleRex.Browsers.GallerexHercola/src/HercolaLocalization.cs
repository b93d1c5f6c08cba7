using System.IO;
using System.Reflection;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Stringhe del modulo, lette dai file GallerexHercola nella directory del modulo
    /// </summary>
    public class HercolaLocalization
    {
        private const string _baseFileName = "GallerexHercola";

        private static HercolaLocalization _localisation = null;

        private StringManager _stringManager;

        internal static HercolaLocalization getInstance()
        {
            if (_localisation == null)
            {
                _localisation = new HercolaLocalization();
            }
            return _localisation;
        }

        private HercolaLocalization()
        {
            string localizationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            _stringManager = new StringManager(_baseFileName, localizationPath);
        }

        internal StringManager StringManager
        {
            get { return _stringManager; }
        }
    }
}
