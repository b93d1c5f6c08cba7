/*
 * Ties the shared Hercola browser base to the Hercola_v8x version, passing the directory path and
 * language ID through unchanged.
 */
namespace GalleRex.Browsers.Hercola {
    public class BrowserHercola : global::GalleRex.Browsers.GallerexHercola.BrowserGallerexHercola {
        
        public BrowserHercola(string directoryPath, string languageID) : 
                base(directoryPath, languageID, global::GalleRex.Browsers.GallerexHercola.HercolaVersion.Hercola_v8x) {
        }
    }
}
